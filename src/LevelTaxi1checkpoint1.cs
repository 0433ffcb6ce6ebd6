/*
 * When an object tagged Player enters this trigger, turns on the second checkpoint and turns off
 * the first.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi1checkpoint1 : MonoBehaviour
{
	public Transform check1;
	public Transform check2;
	public LevelTaxi1checkpoint1()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			check2.active = true;
			check1.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
