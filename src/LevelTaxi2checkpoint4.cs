/*
 * When an object tagged Player enters this trigger, turns on the fifth checkpoint and turns off
 * the fourth.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi2checkpoint4 : MonoBehaviour
{
	public Transform check5;
	public Transform check4;
	public LevelTaxi2checkpoint4()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			check5.active = true;
			check4.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
