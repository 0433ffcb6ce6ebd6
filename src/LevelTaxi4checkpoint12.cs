/*
 * On Player-tagged entry, deactivates check12 and activates check13, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint12 : MonoBehaviour
{
	public Transform check13;
	public Transform check12;
	
	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check12.active = false;
		check13.active = true;
		}

	}
}
