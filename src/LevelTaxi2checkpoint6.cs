/*
 * While a Player-tagged collider stays in this trigger and wheelRL's rounded speed is zero,
 * finishes the level: sets levelTaxi2 to 1, adds 20 to stored money, shows cursor and menu.
 */
using UnityEngine;

public class LevelTaxi2checkpoint6 : MonoBehaviour
{
	public Transform check6;
	public GUIText quest;
	public GUIText menu;
	public int money;
	public WheelCollider wheelRL;


		 void OnTriggerStay (Collider other) 
{
if(other.gameObject.tag == "Player")
{
// 6 × radius × rpm × 60 / 1000 is rounded, so small readings count as stopped: radius 0.4, rpm 1
// gives 0.144, which rounds to 0.
float speed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
speed = Mathf.Round(speed);

if (speed==0)
{
check6.active=false;
quest.text="Level dokončený!";
Screen.showCursor=true;
PlayerPrefs.SetInt ("levelTaxi2",1);
money=PlayerPrefs.GetInt ("money");
money += 20;
PlayerPrefs.SetInt ("money",money);
menu.active=true;

}
}
}

}
