/*
 * On scene start, turns on the first checkpoint, shows the level task text, hides the cursor and
 * hides the menu until the level is finished.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelTaxi1checkpoint0 : MonoBehaviour
{
	public Transform check1;
	public GUIText quest;
	public GUIText menu;
	public LevelTaxi1checkpoint0()
	{
	}
	public virtual void Start()
	{
		check1.active = true;
		quest.text = "Jazdi cez žlté pologule a zastav na zelených pologuliach.";
		Screen.showCursor = false;
		menu.active = false;
	}
	public virtual void Main()
	{
	}
}
