/*
 * While the Player stays here and wheelRL's rounded speed is zero, completes the level: sets
 * levelTaxi4 to 1, adds 30 to stored money (0 if unset), and shows cursor and menu.
 */
using UnityEngine;

public class LevelTaxi4checkpoint13 : MonoBehaviour
{
	public Transform check13;
	public GUIText quest;
	public GUIText menu;
	public WheelCollider wheelRL;
	public int money;

	 void OnTriggerStay (Collider other) 
{
if(other.gameObject.tag == "Player")
{
float speed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
speed = Mathf.Round(speed);

if (speed==0)
{
check13.active=false;
quest.text="Level dokončený!";
Screen.showCursor=true;
PlayerPrefs.SetInt ("levelTaxi4",1);
money=PlayerPrefs.GetInt ("money");
money += 30;
PlayerPrefs.SetInt ("money",money);
menu.active=true;

}
}
}
}
