/*
 * Shows a red banner for ten seconds; any trigger entry, with no tag check, warns and returns to
 * mainMenu after three seconds.
 */
using UnityEngine;
using System.Collections;

public class levelTaxiBonus : MonoBehaviour
{
	public GUIText quest;

IEnumerator Start (){
		quest.text = "VOLNA JAZDA";
		quest.fontSize = 50;
		quest.color=Color.red;
		yield return new WaitForSeconds (10);
		quest.text = "";
		quest.color=Color.white;
}
		 IEnumerator OnTriggerEnter (Collider other){ 
		quest.text = "Musíte jazdiť po ceste!";
		yield return new WaitForSeconds (3);
    Application.LoadLevel("mainMenu");
	
		
}
}
