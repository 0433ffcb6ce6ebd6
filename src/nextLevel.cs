/*
 * Clicking this object's collider loads the scene named mainMenu.
 */
using UnityEngine;

public class nextLevel : MonoBehaviour
{

void OnMouseUp (){
		Application.LoadLevel("mainMenu");
	}
}
