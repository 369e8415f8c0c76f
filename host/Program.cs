// Console start: stands in for the Unity player on a phone. Starts the score-server stand-in on loopback
// (unless WWW_HOST names one), loads the splash level and runs one typed command per line until quit.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WWW_HOST")))
		{
			Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + ScoreServer.Server.Start(0));
			// Another phone's start reaches this score server with WWW_HOST set to it.
			Console.WriteLine("score server: WWW_HOST=" + Environment.GetEnvironmentVariable("WWW_HOST"));
		}
		Console.WriteLine(Host.Start(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount, true, false));
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string output = Host.Command(line);
			Console.WriteLine("> " + line.Trim() + (output.Length > 0 ? "\n" + output : ""));
		}
		// Closing the player quits the application: OnApplicationQuit runs and PlayerPrefs are saved.
		if (!Engine.QuitRequested) Application.Quit();
	}
}
