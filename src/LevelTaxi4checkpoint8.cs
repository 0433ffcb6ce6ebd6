/*
 * On Player-tagged entry, activates check9 and deactivates check8, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint8 : MonoBehaviour
{
	public Transform check9;
	public Transform check8;
		 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check9.active = true;
		check8.active = false;
		}

	}
}
