// Plays the engine's part for LevelComplete: for each build index it loads the level, builds the
// objects the script points at, delivers the car's contact and moves the game clock on seven
// seconds. Every result it prints comes from LevelComplete through the stand-ins in stubs/.
using System;
using MadLevelManager;
using UnityEngine;

if (args.Length < 2)
{
	Console.Error.WriteLine("usage: dotnet run --project example -- CAR INDEX [INDEX ...]");
	return 1;
}
string car = args[0];
for (int i = 1; i < args.Length; i++)
{
	int index = int.Parse(args[i]);
	Application.loadedLevel = index;
	MadLevel.currentLevelName = "Level" + index;

	GameObject finish = new GameObject("Finish");
	LevelComplete script = finish.AddComponent<LevelComplete>();
	GameObject[] objects =
	{
		script.LevelTime = new GameObject("LevelTime"),
		script.CanvasBtns = new GameObject("CanvasBtns"),
		script.Camerarotate1 = new GameObject("Camerarotate1"),
		script.Camerarotate2 = new GameObject("Camerarotate2"),
		script.Camerarotate3 = new GameObject("Camerarotate3"),
		script.levelcompletedpanel = new GameObject("levelcompletedpanel"),
	};
	for (int j = 2; j < objects.Length; j++)
	{
		objects[j].SetActive(false);
	}
	void Show(string when)
	{
		Console.WriteLine("  " + when + ": " + string.Join(", ", Array.ConvertAll(objects, o => o.name + (o.activeSelf ? " on" : " off"))));
	}

	Console.WriteLine(MadLevel.currentLevelName + " (build index " + index + "): " + car + " touches the finish");
	finish.SendMessage("OnCollisionEnter", new Collision(new GameObject(car)));
	Show("at the finish");
	Time.Advance(7f);
	Show("7 s later");
	Console.WriteLine("  NoOfLevelsUnlocked " + PlayerPrefs.GetInt("NoOfLevelsUnlocked")
		+ ", TotalScore " + PlayerPrefs.GetInt("TotalScore")
		+ ", completed " + (PlayerPrefs.GetInt(MadLevel.currentLevelName + "_completed") == 1));
}
return 0;
