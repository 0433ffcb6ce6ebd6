// One short run of the game on the stand-in of the engine (stubs/UnityEngine): this program plays the
// engine's part, creating the objects that the scenes would hold and sending them the engine's
// messages, and prints what the player sees on one path through the game.
using System;
using UnityEngine;

// The first visit to the level select, with no money yet; the level's state is read from its
// button's material.
levelMenuScript1 taxi1 = LevelSelect();
Console.WriteLine("Level select: money" + taxi1.mD.text + ", levelTaxi1 is " + State(taxi1));
// The click starts a coroutine at once, which sets the loading text.
Engine.Send(taxi1.gameObject, "OnMouseUp");
Console.WriteLine("Click on levelTaxi1: \"" + taxi1.load.text + "\"");
// A two second frame resumes the click's coroutine when its wait is two seconds or less.
Engine.Frame(2F);
Console.WriteLine("Two seconds later: \"" + taxi1.load.text + "\"");

Engine.LoadScene();
// LoadScene clears the objects but not PlayerPrefs, so money earned in the tutorial lasts to the
// next visit to the level select.
TutorialLevelScript tutorial = Engine.Add<TutorialLevelScript>();
tutorial.quest = Engine.Add<GUIText>();
Engine.Frame();
Console.WriteLine("Tutorial: " + tutorial.quest.text);
foreach (string key in new[] { "w", "s", "a", "d", "space", "r", "q" })
{
	// Each key is held for exactly one frame and then released, and the task text is printed after
	// each.
	Input.keys.Add(key);
	Engine.Frame();
	Input.keys.Clear();
	Console.WriteLine("  " + key + ": " + tutorial.quest.text);
}
Console.WriteLine("Money: " + PlayerPrefs.GetInt("money"));

taxi1 = LevelSelect();
// The first click buys the level with the tutorial's money; the second one loads it.
Engine.Send(taxi1.gameObject, "OnMouseUp");
Console.WriteLine("Level select: levelTaxi1 bought, money" + taxi1.mD.text + ", levelTaxi1 is " + State(taxi1));
Engine.Send(taxi1.gameObject, "OnMouseUp");
Console.WriteLine("Click on levelTaxi1: \"" + taxi1.load.text + "\", loads " + Application.loadedLevelName);

Engine.LoadScene();
CarControleScript car = Engine.Car();
GUIText quest = Engine.Add<GUIText>();
GUIText menu = Engine.Add<GUIText>();
LevelTaxi1checkpoint0 check0 = Engine.Add<LevelTaxi1checkpoint0>();
// The checkpoints after 0 start inactive, so they get no Start or other messages until the one
// before turns them on.
LevelTaxi1checkpoint1 check1 = Engine.Add<LevelTaxi1checkpoint1>(false);
LevelTaxi1checkpoint2 check2 = Engine.Add<LevelTaxi1checkpoint2>(false);
LevelTaxi1checkpoint3 check3 = Engine.Add<LevelTaxi1checkpoint3>(false);
LevelTaxi1checkpoint4 check4 = Engine.Add<LevelTaxi1checkpoint4>(false);
LevelTaxi1checkpoint5 check5 = Engine.Add<LevelTaxi1checkpoint5>(false);
LevelTaxi1checkpoint6 check6 = Engine.Add<LevelTaxi1checkpoint6>(false);
// Each checkpoint holds its own transform and the next one's under the same name, as the level's
// scene has them.
check0.check1 = check1.check1 = check1.transform;
check1.check2 = check2.check2 = check2.transform;
check2.check3 = check3.check3 = check3.transform;
check3.check4 = check4.check4 = check4.transform;
check4.check5 = check5.check5 = check5.transform;
check5.check6 = check6.check6 = check6.transform;
check0.quest = check3.quest = check6.quest = quest;
check0.menu = check6.menu = menu;
// Only checkpoints 3 and 6 get the rear wheel, and the run below stops the car before touching
// them.
check3.wheelRL = check6.wheelRL = car.wheelRL;
Engine.Frame();
Console.WriteLine("Taxi level 1: " + quest.text + " (cursor shown: " + Screen.showCursor + ", menu shown: " + menu.active + ")");
Input.axes["Vertical"] = 1F;
Engine.SetRpm(car, 200F);
Engine.Frame();
Engine.Frame();
Console.WriteLine("Driving: " + car.speed.text + ", gear " + car.gear.text);
Collider player = car.gameObject.GetComponent<Collider>();
Transform[] checks = { check1.transform, check2.transform, check3.transform, check4.transform, check5.transform, check6.transform };
for (int i = 0; i < checks.Length; i++)
{
	// Indices 2 and 5 are checkpoints 3 and 6: throttle and rpm drop to 0 for them and are back at
	// 200 for the others.
	bool stop = i == 2 || i == 5;
	Input.axes["Vertical"] = stop ? 0F : 1F;
	Engine.SetRpm(car, stop ? 0F : 200F);
	// A frame before each touch updates the speed text, which is printed for the stopped
	// checkpoints.
	Engine.Frame();
	Engine.Touch(checks[i].gameObject, player);
	Console.WriteLine("Checkpoint " + (i + 1) + (stop ? " (stopped, " + car.speed.text + ")" : "") + ": " + quest.text);
}
Console.WriteLine("Money: " + PlayerPrefs.GetInt("money") + ", menu shown: " + menu.active);

Engine.LoadScene();
nextLevel next = Engine.Add<nextLevel>();
Engine.Send(next.gameObject, "OnMouseUp");
Console.WriteLine("Next level clicked: loads " + Application.loadedLevelName);

// Each visit starts a new scene with one button, and one frame sends it Start.
levelMenuScript1 LevelSelect()
{
	Engine.LoadScene();
	levelMenuScript1 button = Engine.LevelButton("levelTaxi1");
	Engine.Frame();
	return button;
}

string State(levelMenuScript1 button)
{
	// Material is a class that does not override equality, so the comparisons below are by
	// reference against the button's own materials.
	Material material = button.button.renderer.material;
	return material == button.locked ? "locked" : material == button.reached ? "reached" : material == button.unlocked ? "unlocked" : "unknown";
}
