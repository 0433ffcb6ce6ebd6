/*
 * On Player-tagged entry, deactivates check10 and activates check11, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint10 : MonoBehaviour
{
	public Transform check10;
	public Transform check11;
	
	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check10.active = false;
		check11.active = true;
		}

	}
	
}
