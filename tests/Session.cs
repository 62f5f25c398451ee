/*
 * Plays the game through the host in this process, as a player types into it, and gives back what
 * it printed. The purchase is granted here alone, in test code, to reach the unlocked branches.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session
{
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	public Session(bool unlocked = false)
	{
		Console.SetOut(output);
		host = new Host();
		if (unlocked)
		{
			PlayerPrefs.SetInt("IAPUnlocked", 1);
		}
	}

	public string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
		{
			host.Run(command);
		}
		return output.ToString();
	}

	/// <summary>
	/// From the splash to the hangar's single player setup, with the aircraft that many steps on.
	/// </summary>
	public string Setup(int aircraft)
	{
		Run("wait 5");
		for (int i = 0; i < aircraft; i++)
		{
			Run("tap leftArrow");
		}
		return Run("tap singleplayer");
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o && o.name == name);
	}
}
