/*
 * Checks the flying level and multiplayer. Flying starts free flight on the island with aircraft
 * 0, and the tests feed it input, then read positions, GUI insets and printed events.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	static Session Flying()
	{
		Session game = new Session();
		game.Setup(0);
		game.Run("tap island");
		return game;
	}

	[Fact]
	public void TheResetButtonDisconnectsAndReturnsToTheHangar()
	{
		// The disconnect is printed before the Warehouse load.
		Assert.StartsWith("network disconnected\nlevel Warehouse\n", Flying().Run("button ResetObject"));
	}

	[Fact]
	public void ADragOrbitsTheCameraAroundTheAircraftKeepingItsDistance()
	{
		Session game = Flying();
		Transform camera = Session.Find("camera").transform;
		Vector3 aircraft = Session.Find("aircraft").transform.position;
		Vector3 before = camera.position;
		// The camera is 10 units from the aircraft. Scaling the offset by 0.1 makes it a unit
		// vector, so the dot product is 1 only when the camera faces the aircraft.
		Assert.Equal(10, (before - aircraft).magnitude, 3);
		game.Run("swipe 10 -4");
		Assert.True((camera.position - before).magnitude > 1);
		Assert.Equal(10, (camera.position - aircraft).magnitude, 3);
		Assert.Equal(1, Vector3.Dot(camera.rotation * new Vector3(0, 0, 1), (aircraft - camera.position) * 0.1f), 3);
	}

	[Fact]
	public void TheResetButtonIsSizedFromItsTextureAndPlacedAtItsScreenFractionAndPulses()
	{
		Session game = Flying();
		// At rest the inset is 96 by 96. After pulsing for 1 s it is 120 by 120, and clearing
		// isPulse restores it within 0.02 s.
		Assert.Equal("resetButton at (0, 0, 0) inset (1124.8, 561.6, 96, 96)\n", game.Run("where resetButton"));
		Session.Find("resetButton").GetComponent<FixAR>().isPulse = true;
		Assert.Equal("resetButton at (0, 0, 0) inset (1102, 540, 120, 120)\n", game.Run("wait 1", "where resetButton"));
		Session.Find("resetButton").GetComponent<FixAR>().isPulse = false;
		Assert.Equal("resetButton at (0, 0, 0) inset (1124.8, 561.6, 96, 96)\n", game.Run("wait 0.02", "where resetButton"));
	}

	[Fact]
	public void TheEffectGoesAfterItsTimeOutLeavingItsChild()
	{
		Session game = Flying();
		Assert.StartsWith("effect at", game.Run("wait 2.9", "where effect"));
		// The effect still exists at 2.9 s and is gone by 3.1 s. Its child stays at (0, 100, 25)
		// with no parent.
		Assert.Equal("none\neffectChild at (0, 100, 25)\n", game.Run("wait 0.2", "where effect", "where effectChild"));
		Assert.Null(Session.Find("effectChild").transform.parent);
	}

	[Fact]
	public void MultiplayerNamesTheNetworkAircraftChosenInTheHangar()
	{
		Session game = new Session(true);
		string output = game.Run("wait 5", "tap leftArrow", "tap leftArrow", "tap multiplayer");
		Assert.Contains("level Multiplayer\nerror: 2\n", output);
		// Two leftArrows choose aircraft 2, whose network name is C130NETWORK.
		Assert.Equal("C130NETWORK", Session.Find("aircraftSelector").GetComponent<AircraftSelectorNetworked>().selectedAircraftString);
	}

	[Fact]
	public void MultiplayersBackButtonReturnsToTheHangar()
	{
		Session game = new Session(true);
		game.Run("wait 5", "tap multiplayer");
		Assert.Contains("level Warehouse", game.Run("tap backButton"));
	}
}
