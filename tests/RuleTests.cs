/*
 * Drives the game's scripts through a simulated scene and checks their rules. These cover car
 * torque cut-offs, handbrake grip, gear label, lights and speedometer, the level, bonus and
 * free-ride buttons that charge money or refuse, the tutorial, rally and taxi payouts, and the
 * camera, settings and main-menu buttons. Each test builds objects through Engine and sets Input
 * and PlayerPrefs. It then advances with Engine.Frame or sends a mouse message with Engine.Send,
 * and asserts on the components' fields.
 */
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void CarTorqueIsCutAtTopAndReverseSpeedAndTheHandbrakeGripsAtWalkingPace()
	{
		CarControleScript car = Engine.Car();
		car.wheelRR.forwardFriction = new WheelFrictionCurve { stiffness = 0.7F };
		car.wheelRR.sidewaysFriction = new WheelFrictionCurve { stiffness = 0.6F };
		Input.axes["Vertical"] = 1F;
		// Each pair sits just either side of a cut-off, with Vertical held at 1: forward 1035
		// still gets torque 1 while 1042 gets 0, and reverse -340 still drives while -348 gets 0.
		foreach (var (rpm, torque) in new[] { (1035F, 1F), (1042F, 0F), (-340F, 1F), (-348F, 0F) })
		{
			Engine.SetRpm(car, rpm);
			Engine.Frame();
			Assert.Equal(torque, car.wheelRL.motorTorque);
		}
		// Handbrake at walking pace: with rpm 0 and a speed of 1 along z, holding Jump must zero
		// the motor torque and raise friction stiffness to 1.
		Engine.SetRpm(car, 0F);
		Input.buttons.Add("Jump");
		car.rigidbody.velocity = new Vector3(0F, 0F, 1F);
		Engine.Frame();
		Assert.Equal(0F, car.wheelRR.motorTorque);
		Assert.Equal(1F, car.wheelRL.forwardFriction.stiffness);
		Assert.Equal(1F, car.wheelRR.sidewaysFriction.stiffness);
		// Releasing Jump must bring back the 0.7 and 0.6 stiffness set at the start, so the
		// handbrake grip is undone rather than left at 1.
		Input.buttons.Clear();
		Engine.Frame();
		Assert.Equal(0.7F, car.wheelRL.forwardFriction.stiffness);
		Assert.Equal(0.6F, car.wheelRR.sidewaysFriction.stiffness);
	}

	[Fact]
	public void GearLabelAndBackLightsFollowTheWheelsTheInputAndTheHandbrake()
	{
		CarControleScript car = Engine.Car();
		// Each row is rpm, Vertical axis, Jump held, expected gear label and back-light material,
		// and the label colour follows the gear: D green, R red, N white. Pushing against the
		// wheel direction shows the brake light, and pulling back while already reversing shows
		// the reverse light. At rpm 3 the handbrake shows N with the idle light.
		foreach (var (rpm, vertical, jump, gear, light) in new[] {
			(100F, 1F, false, "D", car.idleLightMaterial), (100F, -1F, false, "D", car.brakeLightMaterial),
			(-100F, 1F, false, "R", car.brakeLightMaterial), (-100F, -1F, false, "R", car.reverseLightMaterial),
			(100F, 0F, true, "N", car.brakeLightMaterial), (-100F, 0F, true, "N", car.brakeLightMaterial),
			(3F, 0F, true, "N", car.idleLightMaterial), (0F, 0F, false, "N", car.idleLightMaterial) })
		{
			Engine.SetRpm(car, rpm);
			Input.axes["Vertical"] = vertical;
			Input.buttons.Clear();
			if (jump)
			{
				Input.buttons.Add("Jump");
			}
			Engine.Frame();
			Assert.Equal(gear, car.gear.text);
			Assert.Equal(gear == "D" ? Color.green : gear == "R" ? Color.red : Color.white, car.gear.color);
			Assert.Same(light, car.backLightsObject.renderer.material);
			// rpm 0 and 3 both read 0 KM/H, and ±100 both read 14 KM/H, so the sign of the rpm
			// doesn't change the speed text.
			Assert.Equal(rpm == 0F || rpm == 3F ? "0 KM/H" : "14 KM/H", car.speed.text);
		}
		// Pressing p on two frames in a row must leave the label at N.
		Input.keysDown.Add("p");
		Engine.Frame();
		Input.keysDown.Add("p");
		Engine.Frame();
		Assert.Equal("N", car.gear.text);
	}

	[Fact]
	public void SpeedometerPointerIsClampedAndWheelMeshesSteerAndHang()
	{
		CarControleScript car = Engine.Car();
		// The first drawn item must keep angle 0 while the second is the pointer. 1200 rpm must
		// stop at 180, and -500 gives 86.4, compared to three decimals.
		foreach (var (rpm, angle) in new[] { (0F, 0F), (1200F, 180F), (-500F, 86.4F) })
		{
			Engine.SetRpm(car, rpm);
			Engine.Frame();
			Assert.Equal(0F, GUI.drawn[0].angle);
			Assert.Equal(angle, GUI.drawn[1].angle, 3);
		}
		// Full right steering must turn the front-left mesh by 25 degrees. The front-right wheel
		// is lifted to y 2, so its mesh is expected at 1.8, while the front-left mesh sits at 0.4.
		Input.axes["Horizontal"] = 1F;
		car.wheelFR.transform.position = new Vector3(0F, 2F, 0F);
		Engine.Frame();
		Assert.Equal(25F, car.wheelFLTrans.localEulerAngles.y);
		Assert.Equal(0.4F, car.wheelFLTrans.position.y, 3);
		Assert.Equal(1.8F, car.wheelFRTrans.position.y, 3);
	}

	[Fact]
	public void LevelSelectChargesOnlyLockedLevelsAndWaitsOnTooLittleMoney()
	{
		// With 19 money and only levelTaxi3 reached, a click on levelTaxi2 must refuse and show
		// the message in red. The message must clear after 2 seconds, and levelTaxi2 must stay at
		// 0.
		PlayerPrefs.SetInt("money", 19);
		PlayerPrefs.SetInt("levelTaxi3", 1);
		levelMenuScript1 locked = Engine.LevelButton("levelTaxi2");
		levelMenuScript1 reached = Engine.LevelButton("levelTaxi3");
		Engine.Frame();
		Assert.Same(reached.reached, reached.renderer.material);
		Engine.Send(locked.gameObject, "OnMouseUp");
		Assert.Equal("Nemáš dosť peňazí.", locked.load.text);
		Assert.Equal(Color.red, locked.mD.color);
		Engine.Frame(2F);
		Assert.Equal("", locked.load.text);
		Assert.Equal(Color.white, locked.mD.color);
		Assert.Equal(0, PlayerPrefs.GetInt("levelTaxi2"));
		// A reached level loads without touching the balance.
		Engine.Send(reached.gameObject, "OnMouseUp");
		Assert.Equal("levelTaxi3", Application.loadedLevelName);
		Assert.Equal(19, PlayerPrefs.GetInt("money"));
		// Hovering swaps to img1 and moves the button from z 28 to 27; leaving restores the locked
		// material and depth.
		Engine.Send(locked.gameObject, "OnMouseEnter");
		Assert.Same(locked.img1, locked.renderer.material);
		Assert.Equal(27F, locked.transform.position.z);
		Engine.Send(locked.gameObject, "OnMouseExit");
		Assert.Same(locked.locked, locked.renderer.material);
		Assert.Equal(28F, locked.transform.position.z);
		// A button named 0 acts as back and puts the camera at (-2, 6, -48), the same spot the
		// settings back button uses.
		levelMenuScript1 back = Engine.LevelButton("0");
		Engine.Send(back.gameObject, "OnMouseUp");
		Assert.Equal(new Vector3(-2F, 6F, -48F), back.cam.position);
	}

	[Fact]
	public void BonusLevelOpensWithAllTaxiLevelsReachedAndKeepsItsOwnState()
	{
		// With no taxi level reached, the bonus shows bLocked and refuses with a message that
		// clears after 2 seconds.
		levelMenuScript1 bonus = Engine.LevelButton("levelTaxiBonus");
		Engine.Frame();
		Assert.Same(bonus.bLocked, bonus.renderer.material);
		Engine.Send(bonus.gameObject, "OnMouseUp");
		Assert.Equal("You must reach all taxi levels.", bonus.load.text);
		Engine.Frame(2F);
		Assert.Equal("", bonus.load.text);
		for (int level = 1; level <= 4; level++)
		{
			PlayerPrefs.SetInt("levelTaxi" + level, 1);
		}
		// Start is called again so the new PlayerPrefs are read. With levels 1 to 4 reached it
		// must store 2 and show bUnlocked, but a stored 1 must survive and show bReached.
		bonus.Start();
		Assert.Equal(2, PlayerPrefs.GetInt("levelTaxiBonus"));
		Assert.Same(bonus.bUnlocked, bonus.renderer.material);
		PlayerPrefs.SetInt("levelTaxiBonus", 1);
		bonus.Start();
		Assert.Equal(1, PlayerPrefs.GetInt("levelTaxiBonus"));
		Assert.Same(bonus.bReached, bonus.renderer.material);
	}

	[Fact]
	public void FreeRideWithTooLittleMoneyStaysLocked()
	{
		// 249 is one below the 250 named in the message, so the click must fail without charging.
		PlayerPrefs.SetInt("money", 249);
		freeLevelScript button = FreeRideButton();
		Engine.Frame();
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal("Nemáš dosť peňazí. Potrebuješ 250.", button.load.text);
		Assert.Equal(Color.red, button.mD.color);
		Engine.Frame(2F);
		Assert.Equal("", button.load.text);
		Assert.Equal(Color.white, button.mD.color);
		Assert.Equal(249, PlayerPrefs.GetInt("money"));
		Engine.Send(button.gameObject, "OnMouseEnter");
		Assert.Same(button.img, button.renderer.material);
		Engine.Send(button.gameObject, "OnMouseExit");
		Assert.Same(button.locked, button.renderer.material);
		// A refused click must leave cam1 at the origin.
		Assert.Equal(new Vector3(0F, 0F, 0F), button.cam1.position);
	}

	[Fact]
	public void TutorialRemembersKeysOutOfOrderCountsArrowsAndPaysOnce()
	{
		PlayerPrefs.SetInt("money", 10);
		TutorialLevelScript tutorial = Engine.Add<TutorialLevelScript>();
		tutorial.quest = Engine.Add<GUIText>();
		// Each key is held for one frame, in an order that doesn't match the prompts. After these
		// six the quest shows d_r, so earlier presses are remembered.
		foreach (string key in new[] { "q", "r", "space", "up", "down", "left" })
		{
			Input.keys.Add(key);
			Engine.Frame();
			Input.keys.Clear();
		}
		Assert.Equal(tutorial.d_r, tutorial.quest.text);
		// Holding right for three frames must complete the tutorial and pay 25 only once, taking
		// money from 10 to 35.
		Input.keys.Add("right");
		Engine.Frame();
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(tutorial.comp, tutorial.quest.text);
		Assert.Equal(35, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void RallyBonusIsClampedUnlessMinusAndTheClockStopsOnce()
	{
		// Each round reloads the scene and wipes PlayerPrefs, so the asserted money comes only
		// from this run: 20 without minus and 17 with it.
		foreach (var (minus, money) in new[] { (false, 20), (true, 17) })
		{
			Engine.LoadScene();
			PlayerPrefs.DeleteAll();
			levelRally1Script1 rally = Engine.Add<levelRally1Script1>();
			(rally.dTime, rally.menu, rally.target, rally.level, rally.minus) = (Engine.Add<GUIText>(), Engine.Add<GUIText>(), 2, "levelRally1", minus);
			Collider player = Engine.Car().gameObject.GetComponent<Collider>();
			// A touch by a collider that isn't the car must not finish the run.
			Engine.Touch(rally.gameObject, Engine.Add<Collider>());
			for (int second = 0; second <= 5; second++)
			{
				Engine.Frame(1F);
			}
			// The player touches twice and two more seconds pass, yet the text must still read 5
			// against target 2.
			Engine.Touch(rally.gameObject, player);
			Engine.Touch(rally.gameObject, player);
			Engine.Frame(1F);
			Engine.Frame(1F);
			Assert.Equal("5 / 2 sekúnd", rally.dTime.text);
			Assert.Equal(money, PlayerPrefs.GetInt("money"));
		}
	}

	[Fact]
	public void TaxiCheckpointsWaitForThePlayerAndStopsForACarThatStands()
	{
		// Each tuple gives a level name, checkpoint count, pickup index and expected pay.
		foreach (var (level, count, pickup, pay) in TaxiLevels)
		{
			Engine.LoadScene();
			var (car, quest, menu, checks) = TaxiLevel(level, count);
			Engine.Frame();
			// A stranger's collider at checkpoint 1 leaves it active and checkpoint 2 still
			// inactive.
			Engine.Touch(checks[1].gameObject, Engine.Add<Collider>());
			Assert.True(checks[1].active);
			Assert.False(checks[2].active);
			Collider player = car.gameObject.GetComponent<Collider>();
			for (int i = 1; i <= count; i++)
			{
				// Each checkpoint is touched twice. At the pickup and last checkpoints the car
				// first moves at rpm 10, so the checkpoint must stay active until the standing
				// touch. At all others the car stands, so the checkpoint must close on the first
				// touch.
				Engine.SetRpm(car, i == pickup || i == count ? 10F : 0F);
				Engine.Touch(checks[i].gameObject, player);
				Assert.Equal(i == pickup || i == count, checks[i].active);
				Engine.SetRpm(car, 0F);
				Engine.Touch(checks[i].gameObject, player);
			}
			// The balance must equal the level's pay, and PlayerPrefs is cleared before the next
			// level.
			Assert.Equal(pay, PlayerPrefs.GetInt("money"));
			PlayerPrefs.DeleteAll();
		}
	}

	[Fact]
	public void CameraKeepsItsViewWhileTheMapIsOn()
	{
		CameraSwitchScript cameras = Engine.Add<CameraSwitchScript>();
		(cameras.cam0, cameras.cam1, cameras.cam2, cameras.cam3, cameras.mapCam) = (new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject());
		// q twice selects view 2 and m turns the map on. The last q must not change the view or
		// switch cam2 or cam3 on while the map shows.
		foreach (string key in new[] { "q", "q", "m", "q" })
		{
			Input.keysDown.Add(key);
			Engine.Frame();
		}
		Assert.Equal(2, cameras.view);
		Assert.False(cameras.cam2.active);
		Assert.False(cameras.cam3.active);
		// Turning the map off must hide mapCam and bring back cam2 for the kept view.
		Input.keysDown.Add("m");
		Engine.Frame();
		Assert.False(cameras.mapCam.active);
		Assert.True(cameras.cam2.active);
	}

	[Fact]
	public void SettingsSetEachResolutionAndMoveTheCameraBack()
	{
		SettingsMenuScript button = Engine.Button<SettingsMenuScript>();
		button.cam = new GameObject().transform;
		foreach (var (type, width, height, full) in new[] { ("hd_full", 1280, 720, true), ("4_full", 1024, 768, true), ("hd_win", 1280, 720, false), ("4_win", 800, 600, false) })
		{
			button.type = type;
			// Each case first sets 1 by 1 with the opposite full-screen flag, so the assertion
			// proves the button sets width, height and mode itself.
			Screen.SetResolution(1, 1, !full);
			Engine.Send(button.gameObject, "OnMouseUp");
			Assert.Equal((width, height, full), (Screen.width, Screen.height, Screen.fullScreen));
		}
		button.type = "back";
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(new Vector3(-2F, 6F, -48F), button.cam.position);
	}

	[Fact]
	public void MainMenuButtonsMoveTheCameraAndEscapeQuits()
	{
		MenuScript button = Engine.Button<MenuScript>();
		button.cam = new GameObject().transform;
		button.cam.position = new Vector3(50F, 1F, 2F);
		(button.level, button.levelNum) = (true, 0F);
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(new Vector3(0F, 1F, 2F), button.cam.position);
		button.level = false;
		Engine.Send(button.gameObject, "OnMouseUp");
		Assert.Equal(100F, button.cam.position.x);
		Assert.False(Application.quitting);
		// Holding escape for one frame must make the application quit.
		Input.keys.Add("escape");
		Engine.Frame();
		Assert.True(Application.quitting);
	}
}
