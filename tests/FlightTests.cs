/*
 * Drives flights from the hangar's single player setup and checks mission behaviour through
 * printed output, scene objects and saved preferences. Each test taps a mission or the island,
 * then feeds timed waits, trigger entries, exits and crashes to the host. The checks cover which
 * mission container is active, the briefing and countdown texts, the checkpoint marker and arrow,
 * stop zones and barriers, and the per-mission MissionComplete key, which is read as 0 before the
 * finish and 1 after.
 */
using UnityEngine;
using Xunit;

public class FlightTests
{
	/// <summary>
	/// Mission ids in three groups: 01 to 06, 21 to 25 and 41 to 45. The theory below reaches them
	/// with 0, 2 or 3, and 4 aircraft steps.
	/// </summary>
	static readonly string[] containers = { "01", "02", "03", "04", "05", "06", "21", "22", "23", "24", "25", "41", "42", "43", "44", "45" };

	[Fact]
	public void OnlyTheActiveMissionsContainerIsOnAndNoneInFreeFlight()
	{
		Session game = new Session();
		game.Setup(0);
		game.Run("tap mission03");
		foreach (string id in containers)
		{
			// Only the container whose suffix matches the tapped mission is active. With mission03
			// tapped, id 03 is the one case expecting true.
			Assert.Equal(id == "03", Session.Find("missionContainer" + id).active);
		}

		Session free = new Session();
		free.Setup(0);
		free.Run("tap island");
		foreach (string id in containers)
		{
			Assert.False(Session.Find("missionContainer" + id).active);
		}
	}

	[Fact]
	public void TheBriefingHidesAfterItsDelayTheTimerCountsDownAndRunningOutFails()
	{
		Session game = new Session();
		game.Setup(0);
		// The timer reads 02:08 1.5 s after the tap and 01:58 ten seconds later, so it falls one
		// second per second.
		string start = game.Run("tap mission06", "wait 1.5", "show");
		Assert.Contains("MissionsText: Take off and complete the course\\naround the island.", start);
		Assert.Contains("TimingText: 02:08", start);
		string later = game.Run("wait 10", "show");
		Assert.DoesNotContain("MissionsText", later);
		Assert.Contains("TimingText: 01:58", later);
		// There is no failure 127.5 s after the tap and there is one by 129.5 s, so the countdown
		// runs out between those times.
		Assert.DoesNotContain("Mission Failed", game.Run("wait 116", "show"));
		Assert.Contains("MissionsText: Mission Failed", game.Run("wait 2", "show"));

		Session free = new Session();
		free.Setup(0);
		string flying = free.Run("tap island", "wait 1", "show");
		Assert.DoesNotContain("TimingText", flying);
		Assert.DoesNotContain("MissionsText", flying);
	}

	[Fact]
	public void TheMarkerAndArrowFollowTheCurrentCheckpointWhichIsRemovedWithASoundWhenPassed()
	{
		Session game = new Session();
		game.Setup(0);
		game.Run("tap mission01", "wait 1");
		GameObject first = Session.Find("checkpoint01_1");
		GameObject second = Session.Find("checkpoint01_2");
		// Only the current checkpoint's collider is enabled, so a trigger entry can pass
		// checkpoints only in order.
		Assert.True(first.GetComponent<BoxCollider>().enabled);
		Assert.False(second.GetComponent<BoxCollider>().enabled);
		AssertFollowing(first);

		// Passing a checkpoint plays the sound and removes the checkpoint, so Find returns null
		// for it. It also enables the next checkpoint's collider.
		Assert.Contains("sound played: checkpointSound", game.Run("enter Checkpoint"));
		Assert.Null(Session.Find("checkpoint01_1"));
		Assert.True(second.GetComponent<BoxCollider>().enabled);
		AssertFollowing(second);

		Session free = new Session();
		free.Setup(0);
		free.Run("tap island");
		Assert.False(Session.Find("lookAt").active);
	}

	static void AssertFollowing(GameObject checkpoint)
	{
		Vector3 marker = Session.Find("currentCheckpoint(Clone)").transform.position;
		// The marker sits 200 units straight above the checkpoint, within two decimal places.
		Assert.Equal(0, (marker - checkpoint.transform.position - new Vector3(0, 200, 0)).magnitude, 2);
		Transform arrow = Session.Find("lookAt").transform;
		Vector3 towards = checkpoint.transform.position - arrow.position;
		// The arrow's forward vector, its rotation applied to +z, is dotted with the unit vector
		// to the checkpoint. The result is 1 only when the arrow points straight at the
		// checkpoint.
		Assert.Equal(1, Vector3.Dot(arrow.rotation * new Vector3(0, 0, 1), towards * (1 / towards.magnitude)), 3);
	}

	[Fact]
	public void LeavingTheStopZoneCancelsTheStayAndBarriersWarnOrRestart()
	{
		Session game = new Session();
		game.Setup(0);
		// Mission 03 has a 15 s stay, so 10 s in the stop zone followed by leaving it does not
		// complete the mission. The unbroken 15.1 s stay on the next line does.
		game.Run("tap mission03", "wait 1", "enter CheckpointTimer", "wait 10", "exit CheckpointTimer", "wait 6");
		Assert.Equal(0, PlayerPrefs.GetInt("MissionComplete03"));
		game.Run("enter CheckpointTimer", "wait 15.1");
		Assert.Equal(1, PlayerPrefs.GetInt("MissionComplete03"));

		// Barrier A prints a numbered warning, and Barrier B reloads Level1.
		Assert.Contains("MissionsText: Airspace warning 1.", game.Run("enter BarrierA", "show"));
		Assert.Contains("level Level1", game.Run("enter BarrierB"));

		Session refuel = new Session();
		refuel.Setup(0);
		// After the first checkpoint, breaking the stay sends the marker and arrow back to stop
		// zone 04.
		refuel.Run("tap mission04", "wait 1", "enter Checkpoint", "enter CheckpointTimer", "exit CheckpointTimer", "wait 1");
		AssertFollowing(Session.Find("stopZone04"));
	}

	[Fact]
	public void AfterACrashALandingNeitherCompletesNorSaves()
	{
		Session game = new Session();
		game.Setup(0);
		string output = game.Run("tap mission03", "wait 1", "crash", "enter CheckpointTimer", "wait 15.1", "show");
		Assert.DoesNotContain("Mission Complete", output);
		Assert.Equal(0, PlayerPrefs.GetInt("MissionComplete03"));
	}

	[Fact]
	public void AFormationHeldToTheEndStopsTheTimer()
	{
		Session game = new Session(true);
		game.Setup(4);
		game.Run("tap mission43", "wait 1", "enter CheckpointTimer", "wait 12.1");
		Assert.Equal(1, PlayerPrefs.GetInt("MissionComplete43"));
		// Another 150 s without a failure shows that completion stops the countdown.
		Assert.DoesNotContain("Mission Failed", game.Run("wait 150", "show"));
	}

	[Theory]
	[InlineData("01", 0, 15, 6, "Press the camera button once.\\nDrag your finger to look around.")]
	[InlineData("02", 0, 12, 0, "Prepare for high G maneovres.")]
	[InlineData("03", 0, 0, 15, "Come to a complete stop.")]
	[InlineData("04", 0, 1, 8, "Contact. Beginning Refuel.")]
	[InlineData("05", 0, 1, 6, "Aircraft Identified. Return to base.")]
	[InlineData("06", 0, 9, 0, "Take off and complete the course\\naround the island.")]
	[InlineData("21", 2, 0, 8, "Captain Edgar requires transport\\nto Airbase for urgent meeting.")]
	[InlineData("22", 2, 2, 0, "Crashed aircraft identified.\\nBegin search for pilot.")]
	[InlineData("23", 3, 2, 0, "Pilot found. Location sent\\nto rescuers.")]
	[InlineData("24", 3, 0, 15, "Complete a challenging\\nrunway landing.")]
	[InlineData("25", 2, 9, 0, "Complete the course.")]
	[InlineData("41", 4, 0, 12, "Take off and fly in a V\\nformation with your team.")]
	[InlineData("42", 4, 0, 12, "Hold formation.")]
	[InlineData("43", 4, 0, 12, "Take off and fly in a Delta\\nformation with your team.")]
	[InlineData("44", 4, 5, 0, "Complete the track before\\ntime runs out.")]
	[InlineData("45", 4, 5, 0, "Complete the track before\\ntime runs out.")]
	public void EachMissionShowsItsMessagesAndSavesItsCompletion(string id, int aircraft, int checkpoints, float stay, string message)
	{
		// The unlocked session lets every aircraft and mission be reached.
		Session game = new Session(true);
		game.Setup(aircraft);
		string output = game.Run("tap mission" + id, "wait 1", "show");
		// Without a stay, the last checkpoint is kept for the final step, so the loop starts at 1.
		// Mission 02 enters 11 checkpoints here and its twelfth at the end. With a stay, every
		// checkpoint is entered first and then the stop zone.
		for (int i = stay > 0 ? 0 : 1; i < checkpoints; i++)
		{
			output += game.Run("enter Checkpoint", "show");
		}
		if (stay > 0)
		{
			// Waiting the stay minus 0.5 s, for example 14.5 s for mission 03, leaves the mission
			// unsaved. The final 0.6 s brings the stay to 15.1 s, past its limit.
			output += game.Run("enter CheckpointTimer", "show", "wait " + (stay - 0.5f));
		}
		Assert.Equal(0, PlayerPrefs.GetInt("MissionComplete" + id));
		string end = game.Run(stay > 0 ? "wait 0.6" : "enter Checkpoint", "show");
		// The message strings hold a backslash followed by n, not a newline, as the printed text
		// does.
		Assert.Contains(message, output + end);
		Assert.Contains("Mission Complete", end);
		Assert.Equal(1, PlayerPrefs.GetInt("MissionComplete" + id));
	}
}
