/*
 * Hovering swaps the button to img and sets its z to 27; leaving restores dMAt and z 28; clicking
 * loads the scene named by level.
 */
using UnityEngine;

public class freeLevelMenuScript : MonoBehaviour {

	public Transform button;
	public Material dMAt;
	public Material img;
	public string level;
	
	void OnMouseEnter(){
		button.renderer.material = img;
		Vector3 buttonPos = button.transform.position;
		buttonPos.z = 27;
		button.transform.position = buttonPos;
	}
	void OnMouseExit (){
		button.renderer.material = dMAt;
		Vector3 buttonPos = button.transform.position;
		buttonPos.z = 28;
		button.transform.position = buttonPos;
	}
	void OnMouseUp(){
		Application.LoadLevel(level);
	}
}
