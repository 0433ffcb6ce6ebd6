/*
 * On scene start, activates check1, sets the task text, and hides the cursor and menu.
 */
using UnityEngine;

public class LevelTaxi3checkpoint0 : MonoBehaviour
{
	public Transform check1;
	public GUIText quest;
	public GUIText menu;


	void  Start (){
		check1.active = true;
		quest.text="Chod po zákazníka do druhého mesta. Jazdi cez žlté pologule a zastav na zelených pologuliach.";
		Screen.showCursor=false;
		menu.active=false;
	}

}
