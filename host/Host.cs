/*
 * The start: does the engine's part for the game's scripts. It builds each scene (Scenes), runs the
 * frames of 0.02 s of game time, and reads a player's commands, one a line, from standard input,
 * starting at build level 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Host
{
	public static void Main()
	{
		Host host = new Host();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			host.Run(line);
		}
	}

	public Host()
	{
		Engine.Start(Scenes.levels, Scenes.Build);
	}

	public void Run(string line)
	{
		// Split on spaces with RemoveEmptyEntries treats runs of spaces as one separator, and a
		// line of only spaces gives no words, so it is ignored.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// Commands that take no argument, or are given none, get an empty name. Find, Contact and
		// SetButtonDown then simply see an empty string.
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				// InvariantCulture makes the decimal point a dot on any machine. With a frame time
				// of 0.02 s, "wait 1.5" runs Math.Round(75) = 75 frames.
				if (float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				{
					Frames((int)Math.Round(seconds / Engine.frameTime));
				}
				else
				{
					Console.WriteLine("wait takes a number of seconds");
				}
				break;
			case "tap":
				// Find also matches inactive objects, so a hidden element can still be tapped.
				GameObject element = Find(name);
				if (element && element.GetComponent<GUIElement>() != null)
				{
					Vector2 centre = element.GetComponent<GUIElement>().GetScreenRect().center;
					// The press lasts two frames, Began and then Ended. The warehouse arrows react
					// only to Began, so one tap moves the selection one step.
					Touch(centre, new Vector2(0, 0), TouchPhase.Began);
					Touch(centre, new Vector2(0, 0), TouchPhase.Ended);
				}
				else
				{
					Console.WriteLine("no such element: " + name);
				}
				break;
			case "swipe":
				if (words.Length > 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float dx) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float dy))
				{
					// The touch is placed where no GUI element is hit, so no arrow HitTest fires
					// and only the swipe test sees it. The delta must pass 1 percent of the
					// screen: on a screen 1080 pixels wide, "swipe -20 0" gives -1.85 and selects
					// the next aircraft.
					Touch(FreePoint(), new Vector2(dx, dy), TouchPhase.Moved);
				}
				else
				{
					Console.WriteLine("swipe takes DX DY in pixels");
				}
				break;
			case "key":
				if (Enum.TryParse(name, out KeyCode key))
				{
					// The key is down for exactly one frame and is cleared before the next
					// command.
					Input.keysDown.Add(key);
					Frames(1);
					Input.keysDown.Clear();
				}
				else
				{
					Console.WriteLine("no such key: " + name);
				}
				break;
			case "button":
				// The button is held for one frame. Any name is passed on without a check.
				CrossPlatformInput.SetButtonDown(name);
				Frames(1);
				CrossPlatformInput.SetButtonUp(name);
				break;
			case "enter":
			case "exit":
				// Only active objects with an enabled collider qualify, so checkpoints whose
				// colliders are still disabled are skipped. The first match in Engine.objects
				// wins.
				GameObject trigger = Engine.objects.Find(o => o && o.active && o.tag == name && o.GetComponent<Collider>() && o.GetComponent<Collider>().enabled);
				Contact(words[0], trigger, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				break;
			case "crash":
				// Crash always uses the object named ground; only Level1 builds one.
				Contact(words[0], Find("ground"), "OnCollisionEnter");
				break;
			case "show":
				Show();
				break;
			case "where":
				GameObject found = Find(name);
				if (!found)
				{
					Console.WriteLine("none");
				}
				else if (found.guiTexture != null)
				{
					Console.WriteLine(name + " at " + found.transform.position + " inset " + found.guiTexture.pixelInset);
				}
				else
				{
					Console.WriteLine(name + " at " + found.transform.position);
				}
				break;
			case "prefs":
				foreach (KeyValuePair<string, int> pref in PlayerPrefs.all)
				{
					Console.WriteLine(pref.Key + " = " + pref.Value);
				}
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	static void Frames(int count)
	{
		// Stops early once a frame sets Engine.quit, so a scene that quits does not run the
		// remaining frames.
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Engine.Frame();
		}
	}

	static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o && o.name == name);
	}

	/// <summary>
	/// One frame with a single touch.
	/// </summary>
	static void Touch(Vector2 position, Vector2 delta, TouchPhase phase)
	{
		// Only this one frame sees the touch. The empty array afterwards leaves later frames with
		// no touch.
		Input.touches = new[] { new Touch { position = position, deltaPosition = delta, phase = phase } };
		Frames(1);
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// The first point of the screen, from the bottom left, that no GUI element covers.
	/// </summary>
	static Vector2 FreePoint()
	{
		// Scans a 10-pixel grid row by row, starting at the bottom left. If every grid point is
		// covered, it falls back to (0, 0).
		for (int y = 0; y < Screen.height; y += 10)
		{
			for (int x = 0; x < Screen.width; x += 10)
			{
				Vector2 point = new Vector2(x, y);
				if (!Engine.objects.Exists(o => o && o.GetComponent<GUIElement>() != null && o.GetComponent<GUIElement>().HitTest(point)))
				{
					return point;
				}
			}
		}
		return new Vector2(0, 0);
	}

	/// <summary>
	/// The aircraft tagged Player touches the other object, then a frame runs.
	/// </summary>
	static void Contact(string command, GameObject other, string message)
	{
		// Only Level1 has an object tagged Player, so in other scenes enter, exit and crash print
		// the message and run no frame.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (!player || !other)
		{
			Console.WriteLine("nothing to " + command + " here");
			return;
		}
		Engine.Contact(player, other, message);
		Frames(1);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.loadedLevel);
		List<string> textures = new List<string>();
		foreach (GameObject o in Engine.objects)
		{
			if (o && o.active && o.guiText != null)
			{
				// Newlines are escaped so each text stays on one output line.
				Console.WriteLine(o.name + ": " + o.guiText.text.Replace("\n", "\\n"));
			}
			if (o && o.active && o.guiTexture != null)
			{
				textures.Add(o.name);
			}
		}
		Console.WriteLine("textures: " + string.Join(", ", textures));
	}
}
