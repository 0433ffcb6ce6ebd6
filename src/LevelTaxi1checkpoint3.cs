/*
 * While an object tagged Player stays in this trigger, it reads the rear-left wheel's rounded
 * speed; only when that rounds to 0 does it turn on the fourth checkpoint, turn off the third and
 * change the task text.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi1checkpoint3 : MonoBehaviour
{
	public Transform check3;
	public Transform check4;
	public GUIText quest;
	public WheelCollider wheelRL;
	public LevelTaxi1checkpoint3()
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
				check4.active = true;
				check3.active = false;
				quest.text = "Teraz odvez zákazníka na druhú stranu mesta.";
			}
		}
	}
	public virtual void Main()
	{
	}
}
