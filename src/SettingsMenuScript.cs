/*
 * Settings button chosen by type: hovering turns it red and sets its z to 27, and leaving sets
 * white and z 28.
 */
using UnityEngine;
using System.Collections;

public class SettingsMenuScript : MonoBehaviour
{
	public Transform button;
	public Transform cam;
	public string type;
	public GUIText load;
	
		
	void OnMouseEnter(){
		renderer.material.color = Color.red;
		Vector3 buttonPos = button.position;
		buttonPos.z = 27;
		button.position = buttonPos;
		}
		void OnMouseExit(){
		renderer.material.color = Color.white;
		Vector3 buttonPos = button.position;
		buttonPos.z = 28;
		button.position = buttonPos;
		}
		
		/// <summary>
		/// Runs as a coroutine so restart can wait; an unknown type does nothing.
		/// </summary>
		IEnumerator OnMouseUp(){
		if (type == "hd_full"){
				Screen.SetResolution(1280,720,true);
			} else if (type == "back"){
				Vector3 camPos = cam.position;
				camPos.x = -2;
				cam.position = camPos;
				camPos = cam.position;
				camPos.y = 6;
				cam.position = camPos;
				camPos = cam.position;
				camPos.z = -48;
				cam.position = camPos;
			} else if (type == "4_full"){
				Screen.SetResolution (1024,768,true);
			} else if (type == "hd_win"){
				Screen.SetResolution (1280,720,false);
			} else if (type == "4_win"){
				Screen.SetResolution(800,600,false);
			} else if (type == "restart"){
			// Deleting every key also clears money and every level and freeRide flag, then the
			// game shows two messages two seconds apart and quits.
			PlayerPrefs.DeleteAll();
			load.text = "Spusti hru znovu. Hra sa automaticky ukončí.";
			yield return new WaitForSeconds (2);
			load.text = "Koniec.";
			Application.Quit();
	}	
	}
}
