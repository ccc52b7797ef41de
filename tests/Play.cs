using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from cleared settings and plays the example's scenes as a player does.
public abstract class Play
{
	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Constant.IsGameStarted = Constant.IsBurnoutStatus = false;
		Constant.AutoTargetGear = Constant.CurrentTargetGear = 2;
		Scenes.Register ();
	}

	// Loads the scene and plays its first frames.
	protected static void Open (string scene)
	{
		Application.LoadLevel (scene);
		Wait (0.1f);
	}

	protected static void Wait (float seconds)
	{
		PlayerLoop.Run (seconds);
	}

	protected static GameObject Find (string path)
	{
		return GameObject.Find (path);
	}

	protected static void Send (string path, string message, object value = null)
	{
		Find (path).SendMessage (message, value);
	}

	protected static string Text (string path)
	{
		return Find (path).GetComponent<UILabel> ().text;
	}

	protected static string Paint (string path)
	{
		return Find (path).GetComponent<Renderer> ().material.mainTexture.name;
	}

	protected static string Logged (Action play)
	{
		TextWriter console = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		try {
			play ();
		} finally {
			Console.SetError (console);
		}
		return log.ToString ();
	}

	// Opens the race, waits out the intro and the countdown, and drives until a car crosses the
	// line, shifting at the red line when asked to.
	protected static void Race (bool shift)
	{
		Open ("0");
		Wait (8);
		Drivetrain player = Find ("Car1").GetComponent<Drivetrain> ();
		while (Constant.IsGameStarted) {
			if (shift && player.rpm >= player.maxRPM * 0.95f)
				Send ("DB/Shift", "OnClick");
			Wait (PlayerLoop.step);
		}
	}
}
