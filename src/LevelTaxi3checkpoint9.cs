/*
 * On Player-tagged entry, activates check10 and deactivates check9, moving the route on.
 */
using UnityEngine;

public class LevelTaxi3checkpoint9 : MonoBehaviour
{
	public Transform check10;
	public Transform check9;

	
		 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check10.active = true;
		check9.active = false;
		}

	}
}
