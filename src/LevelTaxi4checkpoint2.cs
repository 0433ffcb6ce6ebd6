/*
 * On Player-tagged entry, activates check3 and deactivates check2, moving the route on.
 */
using UnityEngine;

public class LevelTaxi4checkpoint2 : MonoBehaviour
{
	public Transform check3;
	public Transform check2;
    			
	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check3.active = true;
		check2.active = false;
		}

	}
}
