// Plays the engine's part for the scripts in src/, on the stand-in in stubs/UnityEngine: it holds the
// objects of one scene, sends them the engine's messages and steps the coroutines that they start.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Engine
{
	private static readonly List<GameObject> scene = new List<GameObject>();
	private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	private static readonly List<(IEnumerator routine, float wait)> coroutines = new List<(IEnumerator, float)>();

	/// <summary>
	/// A new object of the scene with a component T, as the scene would hold it.
	/// </summary>
	public static T Add<T>(bool active = true) where T : Component, new()
	{
		GameObject gameObject = new GameObject();
		gameObject.active = active;
		scene.Add(gameObject);
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// A button of a menu: a script T on an object that has a renderer.
	/// </summary>
	public static T Button<T>() where T : Component, new()
	{
		T button = Add<T>();
		button.gameObject.AddComponent<Renderer>();
		return button;
	}

	/// <summary>
	/// The car as the levels hold it: tagged Player, with its collider, body, reset script, four
	/// wheels on the ground, wheel meshes, back lights, dashboard texts and speedometer.
	/// </summary>
	public static CarControleScript Car()
	{
		CarControleScript car = Add<CarControleScript>();
		car.gameObject.tag = "Player";
		car.gameObject.AddComponent<Collider>();
		car.gameObject.AddComponent<Rigidbody>();
		car.gameObject.AddComponent<AControleScript>().car = car.transform;
		car.wheelFL = Wheel();
		car.wheelFR = Wheel();
		car.wheelRL = Wheel();
		car.wheelRR = Wheel();
		car.wheelFLTrans = new GameObject().transform;
		car.wheelFRTrans = new GameObject().transform;
		car.wheelRLTrans = new GameObject().transform;
		car.wheelRRTrans = new GameObject().transform;
		car.backLightsObject = new GameObject();
		car.backLightsObject.AddComponent<Renderer>();
		car.idleLightMaterial = new Material();
		car.brakeLightMaterial = new Material();
		car.reverseLightMaterial = new Material();
		car.speed = Add<GUIText>();
		car.gear = Add<GUIText>();
		car.speedOMeterDial = new Texture2D();
		car.speedOMeterPointer = new Texture2D();
		return car;
	}

	/// <summary>
	/// The wheels turning at the given rpm, in place of the physics.
	/// </summary>
	public static void SetRpm(CarControleScript car, float rpm)
	{
		car.wheelFL.rpm = car.wheelFR.rpm = car.wheelRL.rpm = car.wheelRR.rpm = rpm;
	}

	/// <summary>
	/// A button of the level select for the named level, with each state's material.
	/// </summary>
	public static levelMenuScript1 LevelButton(string level)
	{
		levelMenuScript1 button = Button<levelMenuScript1>();
		button.button = button.transform;
		button.level = level;
		button.locked = new Material();
		button.reached = new Material();
		button.unlocked = new Material();
		button.bLocked = new Material();
		button.bReached = new Material();
		button.bUnlocked = new Material();
		button.img1 = new Material();
		button.cam = new GameObject().transform;
		button.load = Add<GUIText>();
		button.mD = Add<GUIText>();
		return button;
	}

	private static WheelCollider Wheel()
	{
		WheelCollider wheel = new GameObject().AddComponent<WheelCollider>();
		wheel.transform.position = new Vector3(0F, 0.5F, 0F);
		wheel.radius = 0.4F;
		wheel.suspensionDistance = 0.2F;
		return wheel;
	}

	/// <summary>
	/// A new scene: the objects of the one before are gone, with their coroutines.
	/// </summary>
	public static void LoadScene()
	{
		scene.Clear();
		started.Clear();
		coroutines.Clear();
	}

	/// <summary>
	/// Calls the message on each script of an active object, private or public, as the engine finds
	/// it; one that returns IEnumerator runs as a coroutine.
	/// </summary>
	public static void Send(GameObject target, string message, params object[] args)
	{
		if (!target.active)
		{
			return;
		}
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
		{
			Call(script, message, args);
		}
	}

	private static void Call(MonoBehaviour script, string message, params object[] args)
	{
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method == null || method.GetParameters().Length != args.Length)
		{
			return;
		}
		IEnumerator routine = method.Invoke(script, args) as IEnumerator;
		if (routine != null)
		{
			Resume(routine);
		}
	}

	/// <summary>
	/// The car touching a trigger: it enters and stays for one physics step.
	/// </summary>
	public static void Touch(GameObject trigger, Collider other)
	{
		Send(trigger, "OnTriggerEnter", other);
		Send(trigger, "OnTriggerStay", other);
	}

	/// <summary>
	/// One frame, the given time after the last: Start where not yet sent, FixedUpdate, Update, the
	/// coroutines started before this frame whose wait is over, then OnGUI. The keys that went down are down for this frame only.
	/// </summary>
	public static void Frame(float seconds = 0.02F)
	{
		Time.deltaTime = seconds;
		var waiting = coroutines.ToArray();
		coroutines.Clear();
		foreach (GameObject gameObject in scene.ToArray())
		{
			foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
			{
				if (gameObject.active && started.Add(script))
				{
					Call(script, "Start");
				}
			}
		}
		Broadcast("FixedUpdate");
		Broadcast("Update");
		foreach (var (routine, wait) in waiting)
		{
			if (wait - seconds > 0)
			{
				coroutines.Add((routine, wait - seconds));
			}
			else
			{
				Resume(routine);
			}
		}
		GUI.drawn.Clear();
		GUIUtility.angle = 0F;
		Broadcast("OnGUI");
		Input.keysDown.Clear();
	}

	private static void Broadcast(string message)
	{
		foreach (GameObject gameObject in scene.ToArray())
		{
			Send(gameObject, message);
		}
	}

	private static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
		{
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			coroutines.Add((routine, wait == null ? 0F : wait.seconds));
		}
	}
}
