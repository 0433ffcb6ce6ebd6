/*
 * On Player-tagged entry, activates check4 and deactivates check3, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint3 : MonoBehaviour
{
	public Transform check3;
	public Transform check4;
	
		 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check4.active = true;
		check3.active = false;
		}

	}
}
