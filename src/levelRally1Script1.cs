/*
 * Times a rally run and pays out at the finish trigger. Start is a coroutine that adds one to time
 * every second and shows it against target until done is set, then leaves the loop through break.
 * Entering the trigger as Player sets done, saves the level key as 1 and adds base plus a time
 * bonus to the saved money.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class levelRally1Script1 : MonoBehaviour
{
	public bool done;
	public int time;
	public GUIText dTime;
	public bool started;
	public int money;
	public GUIText menu;
	public int target;
	public bool minus;
	public int @base;
	public string level;
	public levelRally1Script1()
	{
		@base = 20;
	}
	public virtual IEnumerator Start()
	{
		menu.active = false;
		int counter = 0;
		while (counter <= 10)
		{
			yield return new WaitForSeconds(1F);
			if (!done)
			{
				time++;
				dTime.text = time + " / " + target + " sekúnd";
				counter = 0;
			}
			else if (done)
			{
				break;
			}
			counter++;
		}
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && !done)
		{
			done = true;
			Screen.showCursor = true;
			PlayerPrefs.SetInt(level, 1);
			money = PlayerPrefs.GetInt("money");
			// With target 60 and base 20, finishing at 45 gives a bonus of 15 and adds 35;
			// finishing at 70 gives -10, which becomes 0 unless minus is set.
			int bonus = target - time;
			if (!minus && bonus < 0)
			{
				bonus = 0;
			}
			Debug.Log(bonus);
			money = money + @base + bonus;
			Debug.Log(money);
			PlayerPrefs.SetInt("money", money);
			menu.active = true;
		}
	}
	public virtual void Main()
	{
	}
}
