/*
 * The game's scenes, built in code from the least data as the engine would load them: each object
 * that the scripts use, with every public field that a script reads set. A GUI element is named
 * after the field that holds it and has its own cell on the screen; there is no art, and the
 * splash image is a blank placeholder texture.
 */
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// An entry's position is its build index, and Host starts at index 0, Splash. Unlock has no
	/// case in Build, so it prints its line but creates no objects.
	/// </summary>
	public static readonly string[] levels = { "Splash", "Loading", "Warehouse", "Level1", "Multiplayer", "Unlock" };
	const int cellWidth = 160;
	const int cellHeight = 40;
	/// <summary>
	/// Cell n sits at column n % 8 and row n / 8, both counted from the bottom left. Example: cell
	/// 10 is column 2, row 1, so its pixel corner is (2*160+5, 1*40+5) = (325, 45).
	/// </summary>
	const int columns = 8;
	/// <summary>
	/// Next free cell. Build resets it, so every scene lays out from cell 0.
	/// </summary>
	static int cells;

	/// <summary>
	/// Index i here matches aircraftLineup, WarehouseGUI's arrays and the aircraft fields, which
	/// need these five entries.
	/// </summary>
	static readonly string[] aircraftNames = { "SU27", "JETPLANE", "C130", "PROPPLANE", "EXTRA300L" };

	// Each mission's number, its checkpoints, and whether a stop zone comes after them.
	static readonly (string id, int checkpoints, bool stopZone)[] missions =
	{
		("01", 15, true), ("02", 12, false), ("03", 0, true), ("04", 1, true), ("05", 1, true), ("06", 9, false),
		("21", 0, true), ("22", 2, false), ("23", 2, false), ("24", 0, true), ("25", 9, false),
		("41", 0, true), ("42", 0, true), ("43", 0, true), ("44", 5, false), ("45", 5, false),
	};

	public static void Build(string level)
	{
		Console.WriteLine("level " + level);
		cells = 0;
		switch (level)
		{
			case "Splash":
				Splash();
				break;
			case "Loading":
				Make("loading").AddComponent<Loading>();
				break;
			case "Warehouse":
				Warehouse();
				break;
			case "Level1":
				Level1();
				break;
			case "Multiplayer":
				Multiplayer();
				break;
		}
	}

	static void Splash()
	{
		GUITexture splash = Gui<GUITexture>("splash");
		splash.texture = new Texture(1024, 512);
		GUIStretch stretch = splash.gameObject.AddComponent<GUIStretch>();
		stretch.changeRatio = 1;
		stretch.positionY = -0.5f;
		splash.gameObject.AddComponent<SplashLevelChange>();
	}

	static void Warehouse()
	{
		GameObject root = Make("warehouse");
		GameObject[] lineup = new GameObject[aircraftNames.Length];
		for (int i = 0; i < lineup.Length; i++)
		{
			// Aircraft i is tagged Aircraft(i+1): index 0 carries Aircraft1.
			// WarehouseTouchController broadcasts this tag as ShowTitle.
			lineup[i] = Make("aircraft" + i, null, "Aircraft" + (i + 1));
			lineup[i].transform.position = new Vector3(i * 20, 0, 0);
		}
		WarehouseTouchController touch = root.AddComponent<WarehouseTouchController>();
		touch.aircraftLineup = lineup;
		// These ten take cells 0 to 9 in the order listed.
		Fields(touch, null, "padlock", "leftArrow", "rightArrow", "missionTick1", "missionTick2", "missionTick3", "missionTick4", "missionTick5", "missionTick6");
		// MenuMissions gets its missionText fields only further down, in the slot loop.
		MenuMissions menu = root.AddComponent<MenuMissions>();

		GameObject camera = Make("camera", root.transform);
		camera.transform.position = new Vector3(0, 2, -10);
		camera.AddComponent<WarehouseCamera>().aircraftLineup = lineup;
		GameObject spotLight = Make("spotLight", root.transform);
		spotLight.active = false;
		Make("warehouseLight", root.transform).AddComponent<WarehouseLight>().spotLight = spotLight;
		GameObject titleLeft = Make("titleLeft", root.transform);
		titleLeft.transform.position = new Vector3(0.25f, 0.9f, 0);
		titleLeft.AddComponent<SlideInLeft>();
		GameObject titleRight = Make("titleRight", root.transform);
		titleRight.transform.position = new Vector3(0.75f, 0.9f, 0);
		titleRight.AddComponent<SlideInRight>();

		WarehouseGUI gui = Make("warehouseGUI", root.transform).AddComponent<WarehouseGUI>();
		gui.aircraft0 = lineup[0];
		gui.aircraft1 = lineup[1];
		gui.aircraft2 = lineup[2];
		gui.aircraft3 = lineup[3];
		gui.aircraft4 = lineup[4];
		gui.aircraftTitles = new GUIText[lineup.Length];
		gui.aircraftSpecs = new GUITexture[lineup.Length];
		gui.aircraftInfos = new GUIText[lineup.Length];
		for (int i = 0; i < lineup.Length; i++)
		{
			gui.aircraftTitles[i] = Text("aircraftTitles" + i, aircraftNames[i]);
			gui.aircraftSpecs[i] = Gui<GUITexture>("aircraftSpecs" + i);
			gui.aircraftInfos[i] = Text("aircraftInfos" + i, aircraftNames[i]);
		}
		Fields(gui, null, "multiplayer", "multiplayerA", "singleplayer", "singleplayerA", "titleA", "blackTransparent", "unlock", "unlockA", "PadlockMulti", "singleplayerSetup");
		gui.loading = Text("loading", "Loading...");

		// The single player setup holds what it shows: free flight, the missions and their padlocks.
		Transform setup = gui.singleplayerSetup.transform;
		gui.singleAnim = setup.gameObject.AddComponent<Animation>();
		Fields(gui, setup, "back", "backA", "island", "canyon", "PadlockIsland", "PadlockCanyon", "Padlock1", "Padlock2", "Padlock3", "Padlock4", "Padlock5", "Padlock6");
		Text("freeFlight", "Free Flight", setup).tag = "FreeFlight";
		Text("mission", "Missions", setup).tag = "Mission";
		// Cells 0 to 49 are used by then, so slots is 50. Adding 6 keeps later elements out of the
		// six slot cells.
		int slots = cells;
		cells += 6;
		for (int slot = 0; slot < 6; slot++)
		{
			// Slot 0 uses cell 50, which is column 2, row 6, at pixel corner (325, 245). That
			// slot's text and its three mission textures share this one cell.
			Field(menu, "missionText" + (slot + 1), Text("missionText" + (slot + 1), "", setup, slots + slot));
			foreach (string row in new[] { "0", "2", "4" })
			{
				// Row and slot give the field names: slot 1 fills mission01, mission21 and
				// mission41, and slot 6 fills mission06, mission26 and mission46.
				string name = "mission" + row + (slot + 1);
				Field(gui, name, Gui<GUITexture>(name, setup, slots + slot));
			}
		}
	}

	static void Level1()
	{
		// The Player tag is how Host's Contact finds the aircraft, and the collider lets contacts
		// reach its scripts.
		GameObject aircraft = Make("aircraft", null, "Player");
		aircraft.transform.position = new Vector3(0, 100, 0);
		aircraft.AddComponent<BoxCollider>();
		aircraft.AddComponent<CheckpointCollision>();
		aircraft.AddComponent<AeroplaneCrash>();
		Make("ground").AddComponent<BoxCollider>();
		Make("camera").AddComponent<TouchRotate>();

		// MissionsGUI is created before the four tagged objects below. Its Start can only find
		// them if they already exist when Start runs.
		Make("missionsGUI").AddComponent<MissionsGUI>();
		Gui<GUITexture>("MissionsBar").tag = "MissionsBar";
		Text("MissionsText", "").tag = "MissionsText";
		Gui<GUITexture>("TimingBar").tag = "TimingBar";
		Text("TimingText", "").tag = "TimingText";
		Make("lookAt", null, "LookAtCheckpoint").AddComponent<LookAtCheckpoint>();
		Make("currentCheckpoint", null, "currentCheckpoint");
		Make("checkpointSound", null, "CheckpointAudio").AddComponent<AudioSource>();
		Make("barrierA", null, "BarrierA").AddComponent<BoxCollider>();
		Make("barrierB", null, "BarrierB").AddComponent<BoxCollider>();

		MissionControl control = Make("missionControl").AddComponent<MissionControl>();
		for (int m = 0; m < missions.Length; m++)
		{
			string id = missions[m].id;
			GameObject container = Make("missionContainer" + id, control.transform);
			Field(control, "missionContainer" + id, container);
			// A type named Mission plus the id, such as Mission01, must exist in the assembly that
			// defines MissionControl.
			Component mission = container.AddComponent(typeof(MissionControl).Assembly.GetType("Mission" + id));
			Field(mission, "terrain", Make("terrain" + id, container.transform));
			// Mission 01 gives 15 + 1 = 16 entries, the last being stopZone01. Mission 03 gives a
			// single entry, stopZone03.
			int count = missions[m].checkpoints + (missions[m].stopZone ? 1 : 0);
			GameObject[] checkpoints = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				// The stop zone is the entry at the index equal to the checkpoint count, that is,
				// the last one. Missions without a stop zone never reach that index.
				bool stopZone = i == missions[m].checkpoints;
				checkpoints[i] = Make(stopZone ? "stopZone" + id : "checkpoint" + id + "_" + (i + 1), container.transform, stopZone ? "CheckpointTimer" : "Checkpoint");
				// Checkpoints are 500 apart along x, and each mission has its own row along z.
				// Mission 21 is entry 6, so its first checkpoint is at (500, 200, 6000).
				checkpoints[i].transform.position = new Vector3(500 * (i + 1), 200, 1000 * m);
				// All colliders start disabled, so Host's enter and exit commands skip them until
				// something enables them.
				checkpoints[i].AddComponent<BoxCollider>().enabled = false;
				if (!stopZone)
				{
					checkpoints[i].AddComponent<CheckpointAudio>();
				}
			}
			Field(mission, "checkpoints", checkpoints);
			// totalCheckpoints counts the stop zone too.
			Field(mission, "totalCheckpoints", count);
		}

		GUITexture reset = Gui<GUITexture>("resetButton");
		reset.texture = new Texture(64, 64);
		reset.gameObject.AddComponent<ForcedReset>();
		FixAR fix = reset.gameObject.AddComponent<FixAR>();
		fix.texturePixelWidth = 64;
		fix.texturePixelHeight = 64;
		fix.uniformScale = 1.5f;
		fix.positionONScreenX = 0.95f;
		fix.positionONScreenY = 0.9f;
		fix.lowPassFilter = 0.2f;
		fix.pulseAmount = 1.25f;

		GameObject effect = Make("effect");
		effect.transform.position = new Vector3(0, 100, 20);
		Make("effectChild", effect.transform).transform.position = new Vector3(0, 100, 25);
		TimedObjectDestructor destructor = effect.AddComponent<TimedObjectDestructor>();
		destructor.timeOut = 3;
		destructor.detachChildren = true;
	}

	static void Multiplayer()
	{
		Make("aircraftSelector").AddComponent<AircraftSelectorNetworked>();
		Make("multiplayerGUI").AddComponent<MutiplayerGUI>().backButton = Text("backButton", "Back");
		Gui<GUITexture>("resetButton").gameObject.AddComponent<ForcedReset>();
	}

	static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.parent = parent;
		return o;
	}

	/// <summary>
	/// A GUI element in the next free cell of the screen, or in the given one.
	/// </summary>
	static T Gui<T>(string name, Transform parent = null, int cell = -1) where T : GUIElement, new()
	{
		if (cell < 0)
		{
			cell = cells++;
		}
		GameObject o = Make(name, parent);
		// With zero scale, a GUITexture's size comes from its pixelInset alone.
		o.transform.localScale = Vector3.zero;
		T element = o.AddComponent<T>();
		float x = cell % columns * cellWidth + 5;
		float y = cell / columns * cellHeight + 5;
		if (element is GUITexture texture)
		{
			texture.pixelInset = new Rect(x, y, cellWidth - 10, cellHeight - 10);
		}
		else
		{
			// A GUIText is placed by screen fractions at the top left of its cell. Example: cell
			// 35 gives x 485 and y 165, so its position is (485 / width, 195 / height).
			o.transform.position = new Vector3(x / Screen.width, (y + cellHeight - 10) / Screen.height, 0);
		}
		return element;
	}

	static GUIText Text(string name, string text, Transform parent = null, int cell = -1)
	{
		GUIText element = Gui<GUIText>(name, parent, cell);
		element.text = text;
		return element;
	}

	/// <summary>
	/// A GUI texture for each named field of the script, named after it.
	/// </summary>
	static void Fields(Component script, Transform parent, params string[] names)
	{
		foreach (string name in names)
		{
			Field(script, name, Gui<GUITexture>(name, parent));
		}
	}

	static void Field(Component script, string name, object value)
	{
		// GetField(name) finds only public fields, so a wrong or non-public name leaves it null
		// and the call throws. A value of the wrong type makes SetValue throw.
		script.GetType().GetField(name).SetValue(script, value);
	}
}
