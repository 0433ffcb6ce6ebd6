/*
 * On scene start, turns on the first checkpoint, sets the task text for this level, hides the
 * cursor and keeps the menu hidden until the level ends.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi2checkpoint0 : MonoBehaviour
{
	public Transform check1;
	public GUIText quest;
	public GUIText menu;
	public LevelTaxi2checkpoint0()
	{
	}
	public virtual void Start()
	{
		check1.active = true;
		quest.text = "Chod po zákazníka v tomto meste. Jazdi cez žlté pologule a zastav na zelených pologuliach.";
		Screen.showCursor = false;
		menu.active = false;
	}
	public virtual void Main()
	{
	}
}
