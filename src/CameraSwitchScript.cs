using System;
using UnityEngine;
[Serializable]
public class CameraSwitchScript : MonoBehaviour
{
	public int view;
	public GameObject cam0;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject mapCam;
	/// <summary>
	/// While the map is on, the active view camera stays off and Q is ignored, so the view is
	/// restored when the map closes.
	/// </summary>
	public bool map;
	public CameraSwitchScript()
	{
	}
	/// <summary>
	/// Only cam0 starts active, which matches the initial view of 0 that SwitchCamera assumes.
	/// </summary>
	public virtual void Start()
	{
		//for hiding cameras
		cam1.active = false;
		cam2.active = false;
		cam3.active = false;
		mapCam.active = false;
	}
	public virtual void Update()
	{
		//map toggle
		if (Input.GetKeyDown(KeyCode.M))
		{
			if (!map)
			{
				map = true;
				//disable current cam
				if (view == 0) { cam0.active = false; }
				else if (view == 1) { cam1.active = false; }
				else if (view == 2) { cam2.active = false; }
				else if (view == 3) { cam3.active = false; }
				Debug.Log("Disabled view = " + view);
				//enable map cam
				mapCam.active = true;
				Debug.Log("Map toggled on");
			}
			else if (map)
			{
				//turn off map
				map = false;
				mapCam.active = false;
				Debug.Log("Map toggled off");
				//enable cur cam
				if (view == 0) { cam0.active = true; }
				else if (view == 1) { cam1.active = true; }
				else if (view == 2) { cam2.active = true; }
				else if (view == 3) { cam3.active = true; }
				Debug.Log("Enabled view = " + view);
			}
		}
		//switch view if map is off
		if (Input.GetKeyDown(KeyCode.Q))
		{
			if (map)
			{
				return;
			}
			if (!map)
			{
				if (view == 3) { view = 0; } else { view++; }
				Debug.Log("Selected view = " + view);
				SwitchCamera();
			}
		}
	}
	/// <summary>
	/// Only the previous view's camera is turned off, so this relies on view advancing by exactly
	/// one per call and on a single camera being active beforehand.
	/// </summary>
	public virtual void SwitchCamera()
	{
		if (view == 0)
		{
			cam0.active = true;
			cam3.active = false;
		}
		else if (view == 1)
		{
			cam1.active = true;
			cam0.active = false;
		}
		else if (view == 2)
		{
			cam2.active = true;
			cam1.active = false;
		}
		else if (view == 3)
		{
			cam3.active = true;
			cam2.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
