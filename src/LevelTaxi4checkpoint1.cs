/*
 * On Player-tagged entry, activates check2 and deactivates check1, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint1 : MonoBehaviour
{
	public Transform check1;
	public Transform check2;
	
	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check2.active = true;
		check1.active = false;
		}

	}
}
