/*
 * On Player-tagged entry, deactivates check11 and activates check12, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint11 : MonoBehaviour
{
	public Transform check12;
	public Transform check11;
	
	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check11.active = false;
		check12.active = true;
		}

	}
}
