/*
 * On Player-tagged entry, activates check6 and deactivates check5, moving the route on.
 */
using UnityEngine;

public class LevelTaxi3checkpoint5 : MonoBehaviour
{
	public Transform check6;
	public Transform check5;
	
			 void OnTriggerEnter (Collider other){ if(other.gameObject.tag == "Player") {
		check6.active = true;
		check5.active = false;
		}
		}
	}
