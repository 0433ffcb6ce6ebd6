using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new scene, with no input, no saves and no scene loaded.
/// </summary>
public abstract class SceneTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test and undoes whatever
	/// the last test left in the static stubs.
	/// </summary>
	protected SceneTest()
	{
		Engine.LoadScene();
		Input.keys.Clear();
		Input.keysDown.Clear();
		Input.axes.Clear();
		Input.buttons.Clear();
		PlayerPrefs.DeleteAll();
		// -1 and null are the stub Application's values before any LoadLevel call, so a test can
		// assert that no level was loaded.
		Application.loadedLevel = -1;
		Application.loadedLevelName = null;
		Application.quitting = false;
		Screen.showCursor = true;
	}

	/// <summary>
	/// The free ride button with every field its script reads filled, so OnMouseUp and Start find
	/// no null.
	/// </summary>
	protected static freeLevelScript FreeRideButton()
	{
		freeLevelScript button = Engine.Button<freeLevelScript>();
		(button.button, button.cam1, button.mD, button.load) = (button.transform, new GameObject().transform, Engine.Add<GUIText>(), Engine.Add<GUIText>());
		(button.locked, button.unlocked, button.img) = (new Material(), new Material(), new Material());
		return button;
	}

	/// <summary>
	/// 1 where both are the same rotation as unit quaternions, less where they differ.
	/// </summary>
	protected static float Alignment(Quaternion a, Quaternion b)
	{
		// The absolute dot product of two unit quaternions, so q and -q, which are the same
		// rotation, both give 1. For example, identity (0,0,0,1) against a half turn about y
		// (0,1,0,0) gives 0.
		return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
	}

	/// <summary>
	/// Per taxi level: its number, its last checkpoint, the checkpoint after which the task text
	/// changes to taking the passenger, and the money a level pays when the saves start empty.
	/// </summary>
	protected static (int level, int checks, int pickup, int pay)[] TaxiLevels = { (1, 6, 3, 15), (2, 6, 2, 20), (3, 10, 6, 25), (4, 13, 6, 30) };

	/// <summary>
	/// Taxi level N as its scene holds it: the car, the task and menu texts, and checkpoints 0 to the
	/// last, each script's fields filled by name; only checkpoint 0 starts on.
	/// </summary>
	protected static (CarControleScript car, GUIText quest, GUIText menu, MonoBehaviour[] checks) TaxiLevel(int level, int count)
	{
		CarControleScript car = Engine.Car();
		GUIText quest = Engine.Add<GUIText>();
		GUIText menu = Engine.Add<GUIText>();
		// One more than count, because checkpoint 0 comes before checkpoints 1 to count.
		MonoBehaviour[] checks = new MonoBehaviour[count + 1];
		for (int i = 0; i <= count; i++)
		{
			// The checkpoint class is found by name in the scripts' assembly; a missing name gives
			// null and MakeGenericMethod then throws.
			Type type = typeof(CarControleScript).Assembly.GetType("LevelTaxi" + level + "checkpoint" + i);
			// Engine.Add is called by reflection because the type is only known at run time; the
			// argument makes only checkpoint 0 active.
			checks[i] = (MonoBehaviour)typeof(Engine).GetMethod("Add").MakeGenericMethod(type).Invoke(null, new object[] { i == 0 });
		}
		foreach (MonoBehaviour check in checks)
		{
			// DeclaredOnly keeps out the public gameObject field that every script inherits from
			// Component, so only the checkpoint's own fields are filled.
			foreach (FieldInfo field in check.GetType().GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.FieldType == typeof(Transform))
				{
					// A Transform field named checkN gets checkpoint N, so check3 gets
					// checks[3].transform; a Transform field with another name would make
					// int.Parse throw.
					field.SetValue(check, checks[int.Parse(field.Name.Substring("check".Length))].transform);
				}
				else if (field.FieldType != typeof(int))
				{
					// Any field that is neither a Transform nor an int, and is not named quest or
					// menu, is given the car's rear left wheel.
					field.SetValue(check, field.Name == "quest" ? quest : field.Name == "menu" ? menu : car.wheelRL);
				}
			}
		}
		return (car, quest, menu, checks);
	}
}

public class JobTests : SceneTest
{
	[Fact]
	public void DriveTheCar()
	{
		CarControleScript car = Engine.Car();
		car.maxTorque = 200F;
		// Full throttle and full left steering for the first frame.
		Input.axes["Vertical"] = 1F;
		Input.axes["Horizontal"] = -1F;
		Engine.Frame();
		Assert.Equal(200F, car.wheelRL.motorTorque);
		Assert.Equal(200F, car.wheelRR.motorTorque);
		Assert.Equal(-25F, car.wheelFL.steerAngle);
		Assert.Equal(-25F, car.wheelFR.steerAngle);
		// A button held in the stub stays down until it is cleared below, so Jump is down for one
		// frame only.
		Input.buttons.Add("Jump");
		car.rigidbody.velocity = new Vector3(0F, 0F, 5F);
		Engine.Frame();
		Assert.Equal(0F, car.wheelRL.motorTorque);
		Assert.Equal(100F, car.wheelFL.brakeTorque);
		Assert.Equal(0.04F, car.wheelRR.forwardFriction.stiffness);
		Assert.Equal(0.08F, car.wheelRL.sidewaysFriction.stiffness);
		Input.buttons.Clear();
		// With Jump released, this frame shows the brake and friction values going back.
		Engine.Frame();
		Assert.Equal(1F, car.wheelRR.forwardFriction.stiffness);
		Assert.Equal(0F, car.wheelFL.brakeTorque);
	}

	[Fact]
	public void Dashboard()
	{
		CarControleScript car = Engine.Car();
		// 100 rpm on every wheel stands in for the physics; Vertical makes the gear D.
		Engine.SetRpm(car, 100F);
		Input.axes["Vertical"] = 1F;
		Engine.Frame();
		Assert.Equal("14 KM/H", car.speed.text);
		Assert.Equal("D", car.gear.text);
		Assert.Equal(Color.green, car.gear.color);
		Assert.Same(car.idleLightMaterial, car.backLightsObject.renderer.material);
		// 100 rpm is 600 degrees a second, times the 0.02 second frame gives 12 degrees of wheel
		// turn.
		Assert.Equal(12F, car.wheelRLTrans.localEulerAngles.x, 3);
		// The stub's ground lies at y = 0, and 0.4 equals the radius that Engine.Wheel gives each
		// wheel.
		Assert.Equal(0.4F, car.wheelRLTrans.position.y, 3);
		// GUI.drawn is cleared at each frame before OnGUI, so index 1 is the second texture drawn
		// this frame; 14 / 150 * 180 gives 16.8 degrees.
		Assert.Equal(14F / 150F * 180F, GUI.drawn[1].angle, 3);
		Engine.SetRpm(car, 0F);
		// A key in keysDown lasts only this frame, because Frame clears the set at its end.
		Input.keysDown.Add("p");
		Engine.Frame();
		Assert.Equal("P", car.gear.text);
		Assert.Equal(Color.blue, car.gear.color);
	}

	[Fact]
	public void ResetTheCarOrLeaveTheLevel()
	{
		CarControleScript car = Engine.Car();
		// The car lies on its roof, turned 30 degrees about y.
		car.transform.eulerAngles = new Vector3(0F, 30F, 180F);
		car.transform.position = new Vector3(1F, 2F, 3F);
		Input.keys.Add("r");
		Engine.Frame();
		Engine.Frame();
		// An alignment of 1 means the roll is gone and the 30 degree turn about y is kept.
		Assert.Equal(1F, Alignment(Quaternion.Euler(0F, 30F, 0F), car.transform.rotation), 4);
		// The height has gone from 2 to 4.
		Assert.Equal(4F, car.transform.position.y);
		Screen.showCursor = false;
		Input.keys.Add("escape");
		Engine.Frame();
		Assert.True(Screen.showCursor);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void CameraViewsAndMap()
	{
		CameraSwitchScript cameras = Engine.Add<CameraSwitchScript>();
		GameObject[] cams = { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
		(cameras.cam0, cameras.cam1, cameras.cam2, cameras.cam3, cameras.mapCam) = (cams[0], cams[1], cams[2], cams[3], new GameObject());
		Engine.Frame();
		Assert.Equal(new[] { true, false, false, false, false }, new[] { cams[0].active, cams[1].active, cams[2].active, cams[3].active, cameras.mapCam.active });
		// Each press of q moves one view on; after the fourth press, 4 % 4 brings it back to
		// camera 0.
		for (int view = 1; view <= 4; view++)
		{
			Input.keysDown.Add("q");
			Engine.Frame();
			Assert.Equal(view % 4, cameras.view);
			Assert.True(cams[view % 4].active);
			Assert.False(cams[view - 1].active);
		}
		Input.keysDown.Add("m");
		Engine.Frame();
		Assert.True(cameras.mapCam.active);
		Assert.False(cams[0].active);
	}

	[Fact]
	public void MapIcon()
	{
		MApIconScript map = Engine.Add<MApIconScript>();
		map.car = new GameObject().transform;
		map.icon = new GameObject().transform;
		map.car.position = new Vector3(5F, 2F, 7F);
		map.car.eulerAngles = new Vector3(10F, 60F, 180F);
		Engine.Frame();
		// The icon is the car's position raised from y 2 to y 32.
		Assert.Equal(new Vector3(5F, 32F, 7F), map.icon.position);
		// Only the car's 60 degree turn about y is kept; its tilt and roll do not reach the icon.
		Assert.Equal(1F, Alignment(Quaternion.Euler(0F, 60F, 0F), map.icon.rotation), 4);
	}

	[Fact]
	public void MenuCar()
	{
		CarMenuScript car = Engine.Add<CarMenuScript>();
		car.gameObject.AddComponent<Rigidbody>();
		car.wheelRL = new GameObject().AddComponent<WheelCollider>();
		car.wheelRR = new GameObject().AddComponent<WheelCollider>();
		car.wheelRL.radius = 0.4F;
		Engine.Frame();
		Assert.Equal(500F, car.wheelRL.motorTorque);
		Assert.Equal(500F, car.wheelRR.motorTorque);
		// At 400 rpm the rear wheel torque is cut to 0.
		car.wheelRL.rpm = 400F;
		Engine.Frame();
		Assert.Equal(0F, car.wheelRR.motorTorque);
	}

	[Fact]
	public void MainMenu()
	{
		MenuScript button = Engine.Button<MenuScript>();
		Engine.Frame();
		Assert.Equal(Color.blue, button.renderer.material.color);
		Engine.Send(button.gameObject, "OnMouseEnter");
		Assert.Equal(Color.green, button.renderer.material.color);
		Engine.Send(button.gameObject, "OnMouseExit");
		Assert.Equal(Color.blue, button.renderer.material.color);
		(button.level, button.levelNum) = (true, 3F);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(3, Application.loadedLevel);
		button.isQuit = true;
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void Settings()
	{
		SettingsMenuScript button = Engine.Button<SettingsMenuScript>();
		button.button = button.transform;
		button.load = Engine.Add<GUIText>();
		Engine.Send(button.gameObject, "OnMouseEnter");
		Assert.Equal(Color.red, button.renderer.material.color);
		Assert.Equal(27F, button.transform.position.z);
		Engine.Send(button.gameObject, "OnMouseExit");
		Assert.Equal(28F, button.transform.position.z);
		PlayerPrefs.SetInt("money", 40);
		button.type = "restart";
		// A restart clears the saved money, writes the first message and does not quit yet.
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal("Spusti hru znovu. Hra sa automaticky ukončí.", button.load.text);
		Assert.False(Application.quitting);
		// The click's coroutine waits at most two seconds, so this two second frame resumes it.
		Engine.Frame(2F);
		Assert.Equal("Koniec.", button.load.text);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void LevelSelect()
	{
		// 20 money is the price of levelTaxi2 here; after buying it, none is left.
		PlayerPrefs.SetInt("money", 20);
		levelMenuScript1 button = Engine.LevelButton("levelTaxi2");
		Engine.Frame();
		// The money text begins with a space.
		Assert.Equal(" 20", button.mD.text);
		Assert.Same(button.locked, button.renderer.material);
		// The first click buys the level and saves its state as 2; the second one loads it.
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelTaxi2"));
		Assert.Same(button.unlocked, button.renderer.material);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal("Načítavanie.", button.load.text);
		Assert.Equal("levelTaxi2", Application.loadedLevelName);
	}

	[Fact]
	public void FreeRideUnlock()
	{
		// 250 money buys the free ride and leaves 0.
		PlayerPrefs.SetInt("money", 250);
		freeLevelScript button = FreeRideButton();
		Engine.Frame();
		Assert.Same(button.locked, button.renderer.material);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("freeRide"));
		Assert.Same(button.unlocked, button.renderer.material);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(new Vector3(420F, 17F, 10F), button.cam1.position);
	}

	[Fact]
	public void FreeLevelChoice()
	{
		freeLevelMenuScript button = Engine.Button<freeLevelMenuScript>();
		(button.button, button.img, button.dMAt, button.level) = (button.transform, new Material(), new Material(), "levelTaxiBonus");
		Engine.Send(button.gameObject, "OnMouseEnter");
		Assert.Same(button.img, button.renderer.material);
		Assert.Equal(27F, button.transform.position.z);
		Engine.Send(button.gameObject, "OnMouseExit");
		Assert.Same(button.dMAt, button.renderer.material);
		Assert.Equal(28F, button.transform.position.z);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal("levelTaxiBonus", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialButton()
	{
		tutorialLevelMenuScript2 button = Engine.Button<tutorialLevelMenuScript2>();
		(button.button, button.load) = (button.transform, Engine.Add<GUIText>());
		Engine.Send(button.gameObject, "OnMouseEnter");
		Assert.Equal(Color.red, button.renderer.material.color);
		Assert.Equal(-5F, button.transform.position.z);
		Engine.Send(button.gameObject, "OnMouseExit");
		Assert.Equal(Color.white, button.renderer.material.color);
		Assert.Equal(0F, button.transform.position.z);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal("Loading... Please wait", button.load.text);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Tutorial()
	{
		TutorialLevelScript tutorial = Engine.Add<TutorialLevelScript>();
		tutorial.quest = Engine.Add<GUIText>();
		string[] texts = { tutorial.s_d, tutorial.a_l, tutorial.d_r, tutorial.space, tutorial.r, tutorial.q, tutorial.comp };
		string[] keys = { "w", "s", "a", "d", "space", "r", "q" };
		// The first frame runs Start, which shows the first task text.
		Engine.Frame();
		Assert.Equal(tutorial.w_u, tutorial.quest.text);
		for (int i = 0; i < keys.Length; i++)
		{
			// Each key is held for one frame, then let go, and must bring up the next text.
			Input.keys.Add(keys[i]);
			Engine.Frame();
			Input.keys.Clear();
			Assert.Equal(texts[i], tutorial.quest.text);
		}
		Assert.Equal(25, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void Rally()
	{
		PlayerPrefs.SetInt("money", 5);
		levelRally1Script1 rally = Engine.Add<levelRally1Script1>();
		(rally.dTime, rally.menu, rally.target, rally.level) = (Engine.Add<GUIText>(), Engine.Add<GUIText>(), 60, "levelRally1");
		// The first one second frame runs Start, which hides the menu.
		Engine.Frame(1F);
		Assert.False(rally.menu.active);
		for (int second = 1; second <= 3; second++)
		{
			Engine.Frame(1F);
		}
		// After four one second frames, the time shown is 3 seconds.
		Assert.Equal("3 / 60 sekúnd", rally.dTime.text);
		Screen.showCursor = false;
		Engine.Touch(rally.gameObject, Engine.Car().gameObject.GetComponent<Collider>());
		Assert.Equal(1, PlayerPrefs.GetInt("levelRally1"));
		// 57 is the target of 60 seconds less the 3 taken, added to the 5 held and 20 more.
		Assert.Equal(5 + 20 + 57, PlayerPrefs.GetInt("money"));
		Assert.True(rally.menu.active);
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void TaxiLevelsToTheirLastCheckpoint()
	{
		foreach (var (level, count, pickup, pay) in TaxiLevels)
		{
			// One test plays all four levels, so the scene and saves are cleared here; the
			// constructor runs only once.
			Engine.LoadScene();
			PlayerPrefs.DeleteAll();
			var (car, quest, menu, checks) = TaxiLevel(level, count);
			Engine.Frame();
			Assert.True(checks[1].active);
			Assert.Contains("Jazdi cez žlté pologule", quest.text);
			Assert.False(Screen.showCursor);
			Assert.False(menu.active);
			Collider player = car.gameObject.GetComponent<Collider>();
			for (int i = 1; i <= count; i++)
			{
				// No frame is needed: Touch only reaches a checkpoint once the one before has made
				// it active.
				Engine.Touch(checks[i].gameObject, player);
				Assert.False(checks[i].active);
				Assert.True(i == count || checks[i + 1].active);
				Assert.True(i != pickup || quest.text.StartsWith("Teraz odvez"));
			}
			Assert.Equal("Level dokončený!", quest.text);
			Assert.Equal(1, PlayerPrefs.GetInt("levelTaxi" + level));
			// The saves start empty for each level, so the money equals that level's pay alone.
			Assert.Equal(pay, PlayerPrefs.GetInt("money"));
			Assert.True(Screen.showCursor);
			Assert.True(menu.active);
		}
	}

	[Fact]
	public void FreeDrive()
	{
		levelTaxiBonus level = Engine.Add<levelTaxiBonus>();
		level.quest = Engine.Add<GUIText>();
		Engine.Frame();
		Assert.Equal("VOLNA JAZDA", level.quest.text);
		Assert.Equal(Color.red, level.quest.color);
		Assert.Equal(50, level.quest.fontSize);
		// A ten second frame resumes a coroutine that waits up to ten seconds.
		Engine.Frame(10F);
		Assert.Equal("", level.quest.text);
		Assert.Equal(Color.white, level.quest.color);
		// A collider that is not the car touches the level's trigger.
		Engine.Touch(level.gameObject, Engine.Add<Collider>());
		Assert.Equal("Musíte jazdiť po ceste!", level.quest.text);
		// The return to the menu is not due after two seconds but is after three, so its wait is
		// more than 2 and at most 3 seconds.
		Engine.Frame(2F);
		Assert.Null(Application.loadedLevelName);
		Engine.Frame(1F);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BackToTheMenu()
	{
		nextLevel button = Engine.Add<nextLevel>();
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
