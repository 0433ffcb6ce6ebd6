/*
 * Ends the level: while an object tagged Player stays in this trigger and the rear-left wheel's
 * rounded speed is 0, it turns off the last checkpoint, shows the completion text and cursor,
 * saves levelTaxi1 as 1, adds 15 to the saved money and shows the menu.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi1checkpoint6 : MonoBehaviour
{
	public Transform check6;
	public GUIText quest;
	public GUIText menu;
	public WheelCollider wheelRL;
	public int money;
	public LevelTaxi1checkpoint6()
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
				check6.active = false;
				quest.text = "Level dokončený!";
				Screen.showCursor = true;
				PlayerPrefs.SetInt("levelTaxi1", 1);
				money = PlayerPrefs.GetInt("money");
				money += 15;
				PlayerPrefs.SetInt("money", money);
				menu.active = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
