/*
 * A tutorial menu button that tints red and moves to z -5 on hover, and returns to white at z 0 on
 * exit. A click shows loading text and loads scene index 1.
 */
using UnityEngine;

[System.Serializable]
public class tutorialLevelMenuScript2 : MonoBehaviour
{
	public Transform button;
	public float levelNum;
	
	
	public Transform cam;
	public GUIText load;
	
	
	
	

	
		
	public void OnMouseEnter() {
		renderer.material.color = Color.red;
		Vector3 position = button.position;
		position.z=-5;
		button.position = position;
	}
	
	
	public void OnMouseExit() {
		
		renderer.material.color = Color.white;
		Vector3 position = button.position;
		position.z=0;
		button.position = position;
	}
	
	
	
	
	public void OnMouseUp() {

		load.text = "Loading... Please wait";
		Application.LoadLevel(1);
	}
}
