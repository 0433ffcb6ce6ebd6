/*
 * When an object tagged Player enters this trigger, turns on the fourth checkpoint and turns off
 * the third.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi2checkpoint3 : MonoBehaviour
{
	public Transform check3;
	public Transform check4;
	public LevelTaxi2checkpoint3()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			check4.active = true;
			check3.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
