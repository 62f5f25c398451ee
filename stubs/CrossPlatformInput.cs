/*
 * Stand-in for the cross-platform input package's virtual buttons: the host presses a named
 * button for a frame, and GetButtonDown is true for it during that frame.
 */
using System.Collections.Generic;

public static class CrossPlatformInput
{
	static readonly HashSet<string> down = new HashSet<string>();

	public static bool GetButtonDown(string name)
	{
		return down.Contains(name);
	}

	public static void SetButtonDown(string name)
	{
		down.Add(name);
	}

	public static void SetButtonUp(string name)
	{
		down.Remove(name);
	}
}
