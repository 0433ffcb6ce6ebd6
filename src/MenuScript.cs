/*
 * Menu button that turns green while hovered and blue otherwise; a click quits, loads scene 1 to 4
 * by levelNum, or moves cam's x.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
	public bool isQuit;
	public bool level;
	public float levelNum;
	public Transform cam;


		
	void Start ()
	{
		renderer.material.color=Color.blue;
	}
	void OnMouseEnter ()
	{
		renderer.material.color=Color.green;
	}
	void OnMouseExit ()
	{
		renderer.material.color=Color.blue;
	}
	void OnMouseUp ()
	{
		if (isQuit) {
			Application.Quit ();
		} else {
			if (level) {
				if (levelNum == 1){
				Application.LoadLevel (1);
				}else if (levelNum == 2){
				Application.LoadLevel (2);
				}else if (levelNum == 3){
				Application.LoadLevel (3);
				}else if (levelNum == 4){
				Application.LoadLevel (4);
				}else if (levelNum == 0){
				Vector3 camPos = cam.position;
				camPos.x = 0;
				cam.position = camPos;
				}
			} else {
				// Buttons with level unset move the camera to x 100, and levelNum 0 moves it back
				// to x 0.
				Vector3 camPos = cam.position;
				camPos.x = 100;
				cam.position = camPos;
			}
		}
	}
	
	/// <summary>
	/// Escape quits from any frame, not only on a click.
	/// </summary>
	void Update(){
	if (Input.GetKey(KeyCode.Escape)) Application.Quit();
	}
}
