/*
 * Runs the aircraft-selection and mode menu. The player picks an aircraft through ShowTitle, and a
 * single-player terrain or mission, or the multiplayer and unlock scenes, by touch in Update.
 * Choices are handed to later scenes through PlayerPrefs keys ("Terrain", "MissionsActive", one
 * "MissionActiveNN" flag, "ChosenAircraftIndex"). The integer stored under "IAPUnlocked" decides
 * which buttons respond and which padlock overlays are shown. The static currentAircraft is the
 * state shared between selection, the per-frame model toggling and the mission grid used.
 */
using System;

[Serializable]
public class WarehouseGUI : UnityEngine.MonoBehaviour
{

	/// <summary>
	/// Parallel arrays indexed by aircraft slot 0..4. ShowTitle walks aircraftTitles.Length and
	/// uses the same index into aircraftSpecs and aircraftInfos, so those two must be at least as
	/// long.
	/// </summary>
	public UnityEngine.GUIText[] aircraftTitles;

	public UnityEngine.GUITexture[] aircraftSpecs;

	public UnityEngine.GUIText[] aircraftInfos;

	public UnityEngine.Font font;

	[NonSerialized]
	public static UnityEngine.GUITexture menu;

	public UnityEngine.GUIText freeFlight;

	public UnityEngine.GUIText mission;

	/// <summary>
	/// Selected aircraft slot, 0..4. ShowTitle writes it, Update reads it to show one model and
	/// pick a mission grid, and OnDisable saves it. Being static, it is shared by every instance
	/// and outlives this object.
	/// </summary>
	[NonSerialized]
	public static int currentAircraft;

	public UnityEngine.GameObject aircraft0;

	public UnityEngine.GameObject aircraft1;

	public UnityEngine.GameObject aircraft2;

	public UnityEngine.GameObject aircraft3;

	public UnityEngine.GameObject aircraft4;

	public UnityEngine.GUITexture multiplayer;

	public UnityEngine.GUITexture multiplayerA;

	public UnityEngine.GUITexture singleplayer;

	public UnityEngine.GUITexture singleplayerA;

	public UnityEngine.GUITexture titleA;

	public UnityEngine.GUITexture blackTransparent;

	public UnityEngine.GUITexture singleplayerSetup;

	public UnityEngine.Animation singleAnim;

	/// <summary>
	/// True while the single-player setup panel is open. Only then does Update handle the back,
	/// island, canyon and mission touches.
	/// </summary>
	[NonSerialized]
	public static bool singlePlayer;

	public UnityEngine.GUITexture back;

	public UnityEngine.GUITexture backA;

	public UnityEngine.GUIText loading;

	public UnityEngine.GUITexture island;

	public UnityEngine.GUITexture canyon;

	public UnityEngine.GUITexture mission01;

	public UnityEngine.GUITexture mission02;

	public UnityEngine.GUITexture mission03;

	public UnityEngine.GUITexture mission04;

	public UnityEngine.GUITexture mission05;

	public UnityEngine.GUITexture mission06;

	public UnityEngine.GUITexture mission21;

	public UnityEngine.GUITexture mission22;

	public UnityEngine.GUITexture mission23;

	public UnityEngine.GUITexture mission24;

	public UnityEngine.GUITexture mission25;

	public UnityEngine.GUITexture mission26;

	public UnityEngine.GUITexture mission41;

	public UnityEngine.GUITexture mission42;

	public UnityEngine.GUITexture mission43;

	public UnityEngine.GUITexture mission44;

	public UnityEngine.GUITexture mission45;

	public UnityEngine.GUITexture mission46;

	/// <summary>
	/// Padlock overlays drawn over buttons that stay locked while "IAPUnlocked" is 0. Padlock1..6
	/// sit over the six mission slots of whichever grid is showing.
	/// </summary>
	public UnityEngine.GUITexture Padlock1;

	public UnityEngine.GUITexture Padlock2;

	public UnityEngine.GUITexture Padlock3;

	public UnityEngine.GUITexture Padlock4;

	public UnityEngine.GUITexture Padlock5;

	public UnityEngine.GUITexture Padlock6;

	public UnityEngine.GUITexture PadlockCanyon;

	public UnityEngine.GUITexture PadlockIsland;

	public UnityEngine.GUITexture PadlockMulti;

	public UnityEngine.GUITexture unlock;

	public UnityEngine.GUITexture unlockA;

	/// <summary>
	/// Replaces the inspector references with the GUIText of the objects tagged "FreeFlight" and
	/// "Mission". Awake runs before Start, so Start can then hide them.
	/// </summary>
	public virtual void Awake()
	{
		freeFlight = UnityEngine.GameObject.FindGameObjectWithTag("FreeFlight").guiText;
		mission = UnityEngine.GameObject.FindGameObjectWithTag("Mission").guiText;
	}

	public virtual void Start()
	{
		// Hides every padlock first, so only the locked-state overlay chosen below remains
		// visible.
		DeactivatePadlocks();
		loading.active = false;
		singlePlayer = false;
		singleplayerSetup.active = false;
		multiplayerA.active = false;
		singleplayerA.active = false;
		backA.active = false;
		freeFlight.active = false;
		mission.active = false;
		currentAircraft = 0;
		unlockA.active = false;
		// In the locked state only the multiplayer padlock is shown at first. The canyon and
		// island padlocks appear once an aircraft grid is drawn in single-player.
		if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0)
		{
			PadlockMulti.active = true;
			PadlockCanyon.active = false;
			PadlockIsland.active = false;
		}
	}

	/// <summary>
	/// Each frame it shows the model for currentAircraft and then handles only the first touch.
	/// Most buttons follow one pattern: on TouchPhase.Began the highlighted "A" texture appears,
	/// and on Ended the action runs. Mission and terrain buttons are the exception and act on
	/// Began.
	/// </summary>
	public virtual void Update()
	{
		// Exactly one of the five models stays active. For example, currentAircraft 3 activates
		// aircraft3 and deactivates the other four. A value outside 0..4 leaves every model as it
		// was.
		if (currentAircraft == 0)
		{
			aircraft0.active = true;
			aircraft1.active = false;
			aircraft2.active = false;
			aircraft3.active = false;
			aircraft4.active = false;
		}
		if (currentAircraft == 1)
		{
			aircraft1.active = true;
			aircraft0.active = false;
			aircraft2.active = false;
			aircraft3.active = false;
			aircraft4.active = false;
		}
		if (currentAircraft == 2)
		{
			aircraft2.active = true;
			aircraft0.active = false;
			aircraft1.active = false;
			aircraft3.active = false;
			aircraft4.active = false;
		}
		if (currentAircraft == 3)
		{
			aircraft3.active = true;
			aircraft0.active = false;
			aircraft1.active = false;
			aircraft2.active = false;
			aircraft4.active = false;
		}
		if (currentAircraft == 4)
		{
			aircraft4.active = true;
			aircraft0.active = false;
			aircraft1.active = false;
			aircraft2.active = false;
			aircraft3.active = false;
		}
		// With no touch the rest of Update is skipped, so padlocks and missions change only while
		// a finger is down.
		UnityEngine.Touch touch = new UnityEngine.Touch();
		if (UnityEngine.Input.touchCount > 0)
		{
			touch = UnityEngine.Input.touches[0];
			// A press shows unlockA, and lifting the finger over the same button loads the
			// "Unlock" scene.
			if (unlock.HitTest(touch.position))
			{
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					unlockA.active = true;
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					unlockA.active = false;
					UnityEngine.Application.LoadLevel("Unlock");
				}
			}
			// The multiplayer button responds only when "IAPUnlocked" is 1. Otherwise touches on
			// it do nothing and PadlockMulti stays visible.
			if (multiplayer.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
			{
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					multiplayerA.active = true;
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					multiplayerA.active = false;
					UnityEngine.Application.LoadLevel("Multiplayer");
				}
			}
			if (singleplayer.HitTest(touch.position))
			{
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					singleplayerA.active = true;
					// Once unlocked, pressing single-player clears the three mode padlocks before
					// the setup panel opens.
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						PadlockMulti.active = false;
						PadlockCanyon.active = false;
						PadlockIsland.active = false;
					}
				}
				// Swaps the main menu for the setup panel: it plays the "Menu" animation, sets
				// singlePlayer and hides the title, the backdrop and both mode buttons.
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					singleAnim.Play("Menu");
					singlePlayer = true;
					singleplayerSetup.active = true;
					singleplayerA.active = false;
					titleA.active = false;
					blackTransparent.active = false;
					singleplayer.active = false;
					singleplayerA.active = false;
					multiplayer.active = false;
					multiplayerA.active = false;
					backA.active = false;
				}
			}
			// An else-if chain in priority order: back, island, canyon, then the grid for the
			// current aircraft. The padlock and mission handling below therefore runs only for
			// touches not claimed by an earlier branch.
			if (singlePlayer == true)
			{
				if (back.HitTest(touch.position))
				{
					if (touch.phase == UnityEngine.TouchPhase.Began)
					{
						backA.active = true;
					}
					// Undoes the single-player switch and restores the title, the backdrop and
					// both mode buttons.
					if (touch.phase == UnityEngine.TouchPhase.Ended)
					{
						singlePlayer = false;
						singleplayerSetup.active = false;
						singleplayerA.active = true;
						titleA.active = true;
						blackTransparent.active = true;
						singleplayer.active = true;
						singleplayerA.active = false;
						multiplayer.active = true;
						multiplayerA.active = false;
						PadlockCanyon.active = false;
						PadlockIsland.active = false;
						// PadlockMulti is enabled after DeactivatePadlocks, so the reset does not
						// leave it hidden.
						DeactivatePadlocks();
						PadlockMulti.active = true;
					}
				}
				else if (island.HitTest(touch.position))
				{
					// Island starts when unlocked, or when locked with aircraft 0. For example,
					// locked with currentAircraft 2, a press here does nothing, and the else-if
					// keeps it from reaching the mission grid.
					if (touch.phase == UnityEngine.TouchPhase.Began && (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0 && currentAircraft == 0 || UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1))
					{
						// Free flight: "MissionsActive" is 0, "Terrain" is 1 for the island, and
						// every mission flag is cleared before "Level1" loads.
						UnityEngine.PlayerPrefs.SetInt("MissionsActive", 0);
						UnityEngine.PlayerPrefs.SetInt("Terrain", 1);
						DeactivateMissions();
						loading.active = true;
						UnityEngine.Application.LoadLevel("Level1");
					}
				}
				else if (canyon.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
				{
					if (touch.phase == UnityEngine.TouchPhase.Began)
					{
						// Same as the island but with "Terrain" 2. When locked, the canyon
						// condition fails, so a touch here falls through to the aircraft branches
						// below.
						UnityEngine.PlayerPrefs.SetInt("MissionsActive", 0);
						UnityEngine.PlayerPrefs.SetInt("Terrain", 2);
						DeactivateMissions();
						loading.active = true;
						UnityEngine.Application.LoadLevel("Level1");
					}
				}
				else if (currentAircraft == 0)
				{
					// Aircraft 0 locked layout: padlocks cover slots 2 and 5 and the canyon. These
					// match the only mission buttons below (02 and 05) that also test
					// "IAPUnlocked".
					DeactivatePadlocks();
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0)
					{
						Padlock1.active = false;
						Padlock2.active = true;
						Padlock3.active = false;
						Padlock4.active = false;
						Padlock5.active = true;
						Padlock6.active = false;
						PadlockCanyon.active = true;
						PadlockIsland.active = false;
					}
					// Slot six is shown for this grid.
					mission06.active = true;
					if (mission01.HitTest(touch.position))
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							// Clearing all flags before setting one leaves exactly one
							// "MissionActiveNN" at 1. In the reverse order the new flag would be
							// wiped.
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive01", 1);
							loading.active = true;
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
					// Requires the unlock, matching Padlock2.
					if (mission02.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive02", 1);
							loading.active = true;
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
					if (mission03.HitTest(touch.position))
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive03", 1);
							loading.active = true;
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
					if (mission04.HitTest(touch.position))
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							loading.active = true;
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive04", 1);
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
					if (mission05.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							loading.active = true;
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive05", 1);
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
					if (mission06.HitTest(touch.position))
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							loading.active = true;
							DeactivateMissions();
							UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
							UnityEngine.PlayerPrefs.SetInt("MissionActive06", 1);
							UnityEngine.Application.LoadLevel("Level1");
						}
					}
				}
				else if (currentAircraft == 1)
				{
					// Aircraft 1 locked layout: every padlock is shown, including the island.
					DeactivatePadlocks();
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0)
					{
						Padlock1.active = true;
						Padlock2.active = true;
						Padlock3.active = true;
						Padlock4.active = true;
						Padlock5.active = true;
						Padlock6.active = true;
						PadlockCanyon.active = true;
						PadlockIsland.active = true;
					}
					mission06.active = true;
					// With this aircraft, no mission starts unless "IAPUnlocked" is 1.
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						if (mission01.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive01", 1);
								loading.active = true;
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission02.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive02", 1);
								loading.active = true;
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission03.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive03", 1);
								loading.active = true;
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission04.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive04", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission05.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive05", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission06.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive06", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
					}
				}
				else if (currentAircraft == 2 || currentAircraft == 3)
				{
					// Aircraft 2 and 3 share the mission21..25 grid and its flags. When locked,
					// Padlock6 is hidden and the rest are shown.
					DeactivatePadlocks();
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0)
					{
						Padlock1.active = true;
						Padlock2.active = true;
						Padlock3.active = true;
						Padlock4.active = true;
						Padlock5.active = true;
						Padlock6.active = false;
						PadlockCanyon.active = true;
						PadlockIsland.active = true;
					}
					// The sixth slot of this grid is hidden, and there is no hit test for
					// mission26.
					mission26.active = false;
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						if (mission21.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								// Sets the keys "MissionActive21".."MissionActive25", distinct
								// from the aircraft 0/1 keys 01..06.
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive21", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission22.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive22", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission23.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive23", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission24.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive24", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission25.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive25", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
					}
				}
				else if (currentAircraft == 4)
				{
					// Aircraft 4 uses its own mission41..46 grid, with the same locked padlock
					// layout as aircraft 2 and 3.
					DeactivatePadlocks();
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 0)
					{
						Padlock1.active = true;
						Padlock2.active = true;
						Padlock3.active = true;
						Padlock4.active = true;
						Padlock5.active = true;
						Padlock6.active = false;
						PadlockCanyon.active = true;
						PadlockIsland.active = true;
					}
					// mission46 is hidden each time this branch runs.
					mission46.active = false;
					if (UnityEngine.PlayerPrefs.GetInt("IAPUnlocked") == 1)
					{
						if (mission41.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive41", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission42.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive42", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission43.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive43", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission44.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive44", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission45.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive45", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
						if (mission46.active && mission46.HitTest(touch.position))
						{
							if (touch.phase == UnityEngine.TouchPhase.Began)
							{
								loading.active = true;
								DeactivateMissions();
								UnityEngine.PlayerPrefs.SetInt("MissionsActive", 1);
								UnityEngine.PlayerPrefs.SetInt("MissionActive46", 1);
								UnityEngine.Application.LoadLevel("Level1");
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets to 0 the same seventeen "MissionActiveNN" keys that the mission buttons set (01..06,
	/// 21..25, 41..46). After this and one SetInt, at most one mission flag is 1.
	/// </summary>
	public virtual void DeactivateMissions()
	{
		UnityEngine.PlayerPrefs.SetInt("MissionActive01", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive02", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive03", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive04", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive05", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive06", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive21", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive22", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive23", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive24", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive25", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive41", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive42", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive43", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive44", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive45", 0);
		UnityEngine.PlayerPrefs.SetInt("MissionActive46", 0);
	}

	/// <summary>
	/// Hides all nine padlock overlays. Callers then re-enable whichever ones the current lock
	/// state needs.
	/// </summary>
	public virtual void DeactivatePadlocks()
	{
		Padlock1.active = false;
		Padlock2.active = false;
		Padlock3.active = false;
		Padlock4.active = false;
		Padlock5.active = false;
		Padlock6.active = false;
		PadlockMulti.active = false;
		PadlockCanyon.active = false;
		PadlockIsland.active = false;
	}

	/// <summary>
	/// Hides every title, spec and info entry, then shows the title and spec for the matching
	/// aircraft and records its slot. Matching uses the Boo runtime equality operator against the
	/// strings "Aircraft1".."Aircraft5".
	/// </summary>
	public virtual void ShowTitle(object aircraftTitle)
	{
		int i = 0;
		while (i < aircraftTitles.Length)
		{
			aircraftTitles[i].active = false;
			aircraftSpecs[i].active = false;
			aircraftInfos[i].active = false;
			UnityEngine.MonoBehaviour.print("i: " + i);
			i++;
		}
		// String number minus one gives the slot: "Aircraft1" gives 0, and "Aircraft5" gives title
		// and spec index 4 and currentAircraft 4. Any other value leaves everything hidden and
		// currentAircraft unchanged.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft1"))
		{
			aircraftTitles[0].active = true;
			aircraftSpecs[0].active = true;
			currentAircraft = 0;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft2"))
		{
			aircraftTitles[1].active = true;
			aircraftSpecs[1].active = true;
			currentAircraft = 1;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft3"))
		{
			aircraftTitles[2].active = true;
			aircraftSpecs[2].active = true;
			currentAircraft = 2;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft4"))
		{
			aircraftTitles[3].active = true;
			aircraftSpecs[3].active = true;
			currentAircraft = 3;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft5"))
		{
			aircraftTitles[4].active = true;
			aircraftSpecs[4].active = true;
			currentAircraft = 4;
		}
	}

	public virtual void ShowSpecs(object aircraftIndex)
	{
	}

	public virtual void ShowInfo(object aircraftIndex)
	{
	}

	/// <summary>
	/// Saves the selected slot under "ChosenAircraftIndex" when the component is disabled, which
	/// also happens as the scene unloads on any LoadLevel above.
	/// </summary>
	public virtual void OnDisable()
	{
		UnityEngine.PlayerPrefs.SetInt("ChosenAircraftIndex", currentAircraft);
	}

}
