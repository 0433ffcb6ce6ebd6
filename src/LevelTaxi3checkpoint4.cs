/*
 * On Player-tagged entry, activates check5 and deactivates check4, moving the route on.
 */
using UnityEngine;

public class LevelTaxi3checkpoint4 : MonoBehaviour
{
	public Transform  check5;
	public Transform check4;
	
		 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check5.active = true;
		check4.active = false;
		}

	}
}
