/*
 * When an object tagged Player enters this trigger, turns on the sixth checkpoint and turns off
 * the fifth.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi2checkpoint5 : MonoBehaviour
{
	public Transform check6;
	public Transform check5;
	public LevelTaxi2checkpoint5()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			check6.active = true;
			check5.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
