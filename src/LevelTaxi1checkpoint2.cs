/*
 * When an object tagged Player enters this trigger, turns on the third checkpoint and turns off
 * the second.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi1checkpoint2 : MonoBehaviour
{
	public Transform check3;
	public Transform check2;
	public LevelTaxi1checkpoint2()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			check3.active = true;
			check2.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
