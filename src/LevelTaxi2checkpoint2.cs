/*
 * While an object tagged Player stays in this trigger, it checks the rear-left wheel's rounded
 * speed; only a speed that rounds to 0 changes the task text, turns on the third checkpoint and
 * turns off the second.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi2checkpoint2 : MonoBehaviour
{
	public Transform check3;
	public Transform check2;
	public GUIText quest;
	public WheelCollider wheelRL;
	public LevelTaxi2checkpoint2()
	{
	}
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			float kmh = (6 * wheelRL.radius) * wheelRL.rpm * 60 / 1000;
			kmh = Mathf.Round(kmh);
			if (kmh == 0)
			{
				quest.text = "Teraz odvez zákazníka do druheho mesta.";
				check3.active = true;
				check2.active = false;
			}
		}
	}
	public virtual void Main()
	{
	}
}
