/*
 * On Player-tagged entry, activates check8 and deactivates check7, moving the route on.
 */
using UnityEngine;

public class LevelTaxi3checkpoint7 : MonoBehaviour
{
public Transform check8;
public Transform check7;

	 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check8.active = true;
		check7.active = false;
		}

	}
}
