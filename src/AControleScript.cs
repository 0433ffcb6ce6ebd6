/*
 * Handles two global keys for the car: holding R clears its roll and lifts it one unit every
 * frame, and Escape shows the cursor and loads the mainMenu scene.
 */
using System;
using UnityEngine;
[Serializable]
public class AControleScript : MonoBehaviour
{
	public Transform car;
	public AControleScript()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void  Update()
	{
		if (Input.GetKey("r"))
		{
			Vector3 rotation = car.eulerAngles;
			rotation.z = 0;
			car.eulerAngles = rotation;
			Vector3 position = car.position;
			position.y += 1;
			car.position = position;
		}
		if (Input.GetKey("escape"))
		{
			Screen.showCursor = true;
			Application.LoadLevel("mainMenu");
		}
	}
	public virtual void Main()
	{
	}
}
