using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share static state (PlayerPrefs, DragController.listOfCars, SideBarController.sound,
// AppController), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a user does, on a PlayerPrefs file of the tests' own.</summary>
static class Game
{
	public static readonly string[] Race = { "drag Slot0/0", "move RacePath", "touch Slot0/0 RacePath", "drop" };
	public static StringWriter output;

	/// <summary>No saved prefs: the first launch.</summary>
	public static void Clean()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		PlayerPrefs.DeleteAll();
	}

	/// <summary>A new run of the program on the saved prefs, then the commands.</summary>
	public static void Start(params string[] commands)
	{
		DragController.listOfCars.Clear();
		SideBarController.sound = true;
		AppController.firstCar = null;
		AppController.otherCar = null;
		output = new StringWriter();
		Console.SetOut(output);
		Play.Start();
		Do(commands);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Play.Run(command);
		}
	}

	public static GameObject Find(string name)
	{
		return Play.Find(name);
	}

	public static string Text(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static int Score()
	{
		return PlayerPrefs.GetInt("Score");
	}
}
