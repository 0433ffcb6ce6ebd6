/*
 * While the Player stays here and wheelRL's rounded speed is zero, completes the level: sets
 * levelTaxi3 to 1, adds 25 to stored money (0 if unset), and shows cursor and menu.
 */
using UnityEngine;

public class LevelTaxi3checkpoint10 : MonoBehaviour
{
	public Transform check10;
	public GUIText quest;
	public GUIText menu;
	public int money;
	public WheelCollider wheelRL;


	 void OnTriggerStay (Collider other) 
{
if(other.gameObject.tag == "Player")
{
float speed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
speed = Mathf.Round(speed);

if (speed==0)
{
check10.active=false;
quest.text="Level dokončený!";
Screen.showCursor=true;
PlayerPrefs.SetInt ("levelTaxi3",1);
money=PlayerPrefs.GetInt ("money");
money += 25;
PlayerPrefs.SetInt ("money",money);
menu.active=true;

}
}
}
}
