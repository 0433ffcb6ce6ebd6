/*
 * A stop point: while the Player stays here and wheelRL's rounded speed is zero, swaps check6 for
 * check7 and sets the next task text.
 */
using UnityEngine;

public class LevelTaxi3checkpoint6 : MonoBehaviour
{
	public Transform check6;
	public GUIText quest;
	public Transform check7;
	public WheelCollider wheelRL;



	 void OnTriggerStay (Collider other) 
{
if(other.gameObject.tag == "Player")
{
float speed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
speed = Mathf.Round(speed);

if (speed==0)
{
check6.active=false;
check7.active=true;
quest.text="Teraz odvez zákazníka do tretieho mesta.";
}
}
}

}
