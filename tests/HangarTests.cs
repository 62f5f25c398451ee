/*
 * Checks the hangar through sessions driven by taps, swipes, waits and keys. The tests cover
 * browsing the aircraft lineup within its bounds, the camera, titles and lights that follow the
 * choice, and the mission ticks, padlocks and labels for each aircraft. They also check where the
 * menu buttons lead while locked and unlocked, the level and the preferences that free flight and
 * mission buttons set, and when the chosen aircraft is saved.
 */
using UnityEngine;
using Xunit;

public class HangarTests
{
	[Fact]
	public void ArrowsAndSwipesBrowseTheAircraftWithinTheLineupAndTheHangarFollows()
	{
		Session game = new Session();
		// Five seconds get past the splash. At index 0, rightArrow keeps the index at 0, the lower
		// end.
		game.Run("wait 5", "tap rightArrow", "wait 0.25");
		Assert.Equal(0, WarehouseTouchController.aircraftIndex);
		// leftArrow raises the index. Of the two swipes given with no wait between them, only one
		// counts, so the index ends at 2.
		game.Run("tap leftArrow", "swipe -50 0", "swipe -50 0");
		Assert.Equal(2, WarehouseTouchController.aircraftIndex);
		// Swipes spaced by waits reach 4, and leftArrow there leaves the index at 4, the upper
		// end.
		game.Run("wait 0.25", "swipe -50 0", "wait 0.25", "swipe -50 0", "wait 0.25", "tap leftArrow");
		Assert.Equal(4, WarehouseTouchController.aircraftIndex);
		// A positive swipe steps the index back down, from 4 to 3.
		game.Run("wait 0.25", "swipe 50 0");
		Assert.Equal(3, WarehouseTouchController.aircraftIndex);

		// Right after a change, the left title is off screen to the left. Two seconds later, the
		// titles are back at x 0.25 and 0.75.
		Assert.True(Session.Find("titleLeft").transform.position.x < -1);
		string shown = game.Run("wait 2", "show");
		Assert.Contains("aircraftTitles3: PROPPLANE", shown);
		Assert.DoesNotContain("aircraftTitles4", shown);
		Assert.Contains("aircraftSpecs3", shown);
		// At index 3 the camera reaches x 60 and targets aircraft3. Only the selected aircraft is
		// active.
		Assert.Equal(60, Session.Find("camera").transform.position.x, 0);
		Assert.Same(Session.Find("aircraft3").transform, Session.Find("camera").GetComponent<WarehouseCamera>().cameraTarget);
		Assert.True(Session.Find("aircraft3").active);
		Assert.False(Session.Find("aircraft4").active || Session.Find("aircraft0").active);
		Assert.True(Session.Find("spotLight").active);
		Assert.Equal(0.25f, Session.Find("titleLeft").transform.position.x, 2);
		Assert.Equal(0.75f, Session.Find("titleRight").transform.position.x, 2);
	}

	[Fact]
	public void TicksShowTheSelectedAircraftsCompletedMissionsAndThePadlockItsLock()
	{
		Session game = new Session();
		game.Setup(0);
		// Completes mission 03, then returns to the hangar through the reset button.
		game.Run("tap mission03", "wait 1", "enter CheckpointTimer", "wait 15.1", "button ResetObject");
		string aircraft0 = game.Run("show");
		Assert.Contains("missionTick3", aircraft0);
		Assert.DoesNotContain("padlock", aircraft0);
		// Aircraft 1 shows aircraft 0's tick 3, and it shows the padlock while the game is locked.
		// Aircraft 2 shows no tick 3.
		string aircraft1 = game.Run("tap leftArrow", "show");
		Assert.Contains("missionTick3", aircraft1);
		Assert.Contains("padlock", aircraft1);
		Assert.DoesNotContain("missionTick3", game.Run("tap leftArrow", "show"));

		Session unlocked = new Session(true);
		Assert.DoesNotContain("padlock", unlocked.Run("wait 5", "tap leftArrow", "show"));
	}

	[Fact]
	public void ComingBackToTheHangarShowsAircraft0sTicksWhateverWasChosenBefore()
	{
		Session game = new Session(true);
		game.Setup(4);
		// After flying aircraft 4, the hangar opens on aircraft 0. Mission 41's tick in slot 1
		// appears only after four swipes reach aircraft 4.
		game.Run("tap mission41", "wait 1", "enter CheckpointTimer", "wait 12.1", "button ResetObject");
		Assert.Equal(1, PlayerPrefs.GetInt("MissionComplete41"));
		string shown = game.Run("show");
		Assert.Contains("aircraftTitles0", shown);
		Assert.DoesNotContain("missionTick1", shown);
		Assert.Contains("missionTick1", game.Run("swipe -50 0", "wait 0.25", "swipe -50 0", "wait 0.25", "swipe -50 0", "wait 0.25", "swipe -50 0", "show"));
	}

	[Fact]
	public void MissionLabelsNameTheSelectedAircraftsMissionsOrLockedAndEscapeQuits()
	{
		Session game = new Session();
		// Setup's output is joined with the show output so all labels are in one string. For
		// aircraft 0, slots 2 and 5 read LOCKED.
		Assert.Contains("missionText1: Tutorial\nmissionText2: LOCKED\nmissionText3: Landing\nmissionText4: Refuel\nmissionText5: LOCKED\nmissionText6: Manoevers", game.Setup(0) + game.Run("show"));
		// Back and two leftArrows reach aircraft 2, whose missions all read LOCKED while the game
		// is locked.
		Assert.Contains("missionText1: LOCKED\nmissionText2: LOCKED", game.Run("tap back", "tap leftArrow", "tap leftArrow", "tap singleplayer", "show"));
		Assert.Contains("quit", game.Run("key Escape"));

		Session unlocked = new Session(true);
		// Unlocked aircraft 2 has five missions, so slot 6 stays LOCKED.
		Assert.Contains("missionText1: Transport\nmissionText2: Rescue 1\nmissionText3: Rescue 2\nmissionText4: Landing\nmissionText5: Course\nmissionText6: LOCKED", unlocked.Setup(2) + unlocked.Run("show"));
		Assert.Contains("missionText1: Formation 1", unlocked.Run("tap back", "tap leftArrow", "tap leftArrow", "tap singleplayer", "show"));
	}

	[Fact]
	public void MenuOpensSinglePlayerAndGoesBackRefusesMultiplayerWhileLockedAndOpensUnlock()
	{
		Session game = new Session();
		string menu = game.Run("wait 5", "show");
		Assert.Contains("PadlockMulti", menu);
		Assert.DoesNotContain("singleplayerSetup", menu);
		// Entering the setup plays the Menu animation, lists padlocks 2 and 5 and hides the
		// multiplayer entry.
		string setup = game.Run("tap singleplayer") + game.Run("show");
		Assert.Contains("animation played: Menu", setup);
		Assert.Contains("singleplayerSetup", setup);
		Assert.Contains("Padlock2, Padlock5", setup);
		Assert.DoesNotContain("multiplayer,", setup);
		string back = game.Run("tap back", "show");
		Assert.DoesNotContain("singleplayerSetup", back);
		Assert.Contains("multiplayer, ", back);
		Assert.Contains("PadlockMulti", back);
		// While locked, multiplayer loads no level. The unlock button loads the Unlock level
		// without setting IAPUnlocked.
		Assert.DoesNotContain("level", game.Run("tap multiplayer"));
		Assert.Contains("level Unlock", game.Run("tap unlock"));
		Assert.Equal(0, PlayerPrefs.GetInt("IAPUnlocked"));

		Session unlocked = new Session(true);
		Assert.Contains("level Multiplayer", unlocked.Run("wait 5", "tap multiplayer"));
	}

	[Fact]
	public void FreeFlightLoadsLevel1WithTheTerrainAndNoMissionWhereTheAircraftMayFly()
	{
		Session game = new Session();
		game.Setup(1);
		// For aircraft 1 while locked, neither terrain loads a level. For aircraft 0, the canyon
		// still loads nothing.
		Assert.DoesNotContain("level", game.Run("tap island", "tap canyon"));
		game.Run("tap back", "tap rightArrow", "tap singleplayer");
		Assert.DoesNotContain("level", game.Run("tap canyon"));
		// Set beforehand so the test can show that starting free flight clears a pending mission
		// flag.
		PlayerPrefs.SetInt("MissionActive03", 1);
		// The island loads Level1 with Terrain 1, while the canyon for unlocked aircraft 3 sets
		// Terrain 2.
		Assert.Contains("level Level1", game.Run("tap island"));
		Assert.Equal(0, PlayerPrefs.GetInt("MissionsActive"));
		Assert.Equal(1, PlayerPrefs.GetInt("Terrain"));
		Assert.Equal(0, PlayerPrefs.GetInt("MissionActive03"));

		Session unlocked = new Session(true);
		unlocked.Setup(3);
		Assert.Contains("level Level1", unlocked.Run("tap canyon"));
		Assert.Equal(2, PlayerPrefs.GetInt("Terrain"));
	}

	[Fact]
	public void AMissionButtonStartsItsMissionAndALockedOneDoesNothing()
	{
		Session game = new Session();
		game.Setup(0);
		// Locked slots 2 and 5 load nothing. Slot 6 loads Level1 and sets both MissionsActive and
		// MissionActive06.
		Assert.DoesNotContain("level", game.Run("tap mission02", "tap mission05"));
		Assert.Contains("level Level1", game.Run("tap mission06"));
		Assert.Equal(1, PlayerPrefs.GetInt("MissionsActive"));
		Assert.Equal(1, PlayerPrefs.GetInt("MissionActive06"));

		Session unlocked = new Session(true);
		unlocked.Setup(2);
		Assert.Contains("level Level1", unlocked.Run("tap mission24"));
		// The key uses the mission id, 24, not the slot number, 4.
		Assert.Equal(1, PlayerPrefs.GetInt("MissionActive24"));
		Assert.Equal(0, PlayerPrefs.GetInt("MissionActive04"));
	}

	[Fact]
	public void TheChosenAircraftIsSavedWhenTheHangarCloses()
	{
		Session game = new Session();
		game.Run("wait 5", "tap leftArrow", "tap leftArrow");
		// Browsing leaves ChosenAircraftIndex at 0. It becomes 2 only when the hangar is left
		// through unlock.
		Assert.Equal(0, PlayerPrefs.GetInt("ChosenAircraftIndex"));
		game.Run("tap unlock");
		Assert.Equal(2, PlayerPrefs.GetInt("ChosenAircraftIndex"));
	}
}
