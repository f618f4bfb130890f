using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts the host anew, with its own PlayerPrefs file, English, and the output kept.</summary>
public abstract class Play : IDisposable
{
	protected readonly StringWriter output = new StringWriter ();
	protected readonly string prefs = Path.GetTempFileName ();

	protected Play ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefs);
		Environment.SetEnvironmentVariable ("LANG", "en_US.UTF-8");
		Environment.SetEnvironmentVariable ("WEBCAM_IMAGE", null);
		Console.SetOut (output);
		Host.Begin ();
	}

	public void Dispose ()
	{
		File.Delete (prefs);
	}

	protected void Run (params string[] steps)
	{
		foreach (string step in steps)
			Host.Do (step);
	}

	protected static T Get<T> (string name) where T : class
	{
		return Host.Find (name).GetComponent<T> ();
	}

	/// <summary>From the splash to the Menu, then that game's button.</summary>
	protected void Launch (string game)
	{
		Run ("wait 4", "press games SetVvvisible", "wait 1", "press " + game + " Launch", "wait 1");
	}
}
