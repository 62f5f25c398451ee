/*
 * Tracks progress through a mission by counting checkpoint triggers and timing stays inside a stop
 * zone, then asks the mission scripts to refresh their instructions. OnTriggerEnter advances the
 * count or starts the stay timer, Update measures the stay and completes the mission at the active
 * mission's threshold, and OnTriggerExit cancels the stay. The counters are static so the Mission
 * scripts read them directly, and Start resets them for each scene.
 */
using UnityEngine;

public class CheckpointCollision : MonoBehaviour 
{
	/// <summary>
	/// Counts checkpoints passed since Start.
	/// </summary>
	public static int CheckpointIndex;
	public static int mode;
	public static bool missionComplete;
	public int checkpointOnlyOnce;
	public int missionCompleteOnlyOnce;
	/// <summary>
	/// Time.time when the stop zone was last entered or left; the stay is measured from here.
	/// </summary>
	public float checkpointTimerReset;
	public float checkpointStayTime;
	// Use this for initialization
	
	void Start () 
	{
		missionComplete = false;
		CheckpointIndex = 0; // Checkpoint index reset
		mode = 0; // mode = timer stopped
		checkpointOnlyOnce = 0; // timer allowed
		missionCompleteOnlyOnce = 0; // mission complete allowed
	}
	
	// Update is called once per frame
	void Update () 
	{


		// Each mission has its own stay threshold, and the shared missionCompleteOnlyOnce flag
		// lets only the first match complete, once per scene, since exit never clears it.
		if (mode == 1) // timer mode
		{
			// Example: entering at Time.time 100 and still inside at 106 gives a stay of 6, enough
			// for mission 1.
			checkpointStayTime = Time.time - checkpointTimerReset; // time spent in timer zone
			
			if (PlayerPrefs.GetInt("MissionActive01") == 1) // if mission 1
			{
				if (checkpointStayTime >= 6.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					// missionComplete is set before UpdateGUI so the mission shows its completion
					// message rather than the stop prompt.
					missionComplete = true;
					Mission01.UpdateGUI(); // update mission 1 again
				}
			}
			if (PlayerPrefs.GetInt("MissionActive03") == 1) 
			{
				if (checkpointStayTime >= 15.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission03.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive04") == 1) 
			{
				if (checkpointStayTime >= 8.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission04.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive05") == 1) 
			{
				if (checkpointStayTime >= 6.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission05.UpdateGUI();
				}
			}
			
			if (PlayerPrefs.GetInt("MissionActive21") == 1) 
			{
				if (checkpointStayTime >= 8.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission21.UpdateGUI();
				}
			
			}
			if (PlayerPrefs.GetInt("MissionActive24") == 1) 
			{
				if (checkpointStayTime >= 15.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission24.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive41") == 1) 
			{
				if (checkpointStayTime >= 12.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission41.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive41") == 1) 
			{
				if (checkpointStayTime >= 12.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission42.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive42") == 1) 
			{
				if (checkpointStayTime >= 12.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission42.UpdateGUI();
				}
			}
			if (PlayerPrefs.GetInt("MissionActive43") == 1) 
			{
				if (checkpointStayTime >= 12.0f && missionCompleteOnlyOnce == 0)
				{
					missionCompleteOnlyOnce = 1;
					missionComplete = true;
					Mission43.UpdateGUI();
				}
			}
		}
	}
	


	
	void OnTriggerEnter(Collider other)
	{
		// Barrier checks run before the failure check, so they apply even after a mission has
		// failed.
		if (other.gameObject.tag == "BarrierA")
		{
			MissionsGUI.DisplayMission ("Airspace warning 1.", 4.0f);
			
		}
		if (other.gameObject.tag == "BarrierB")
		{
			Application.LoadLevel("Level1");
		}
		
		if (MissionsGUI.missionFailed != 1)
		{
			if (other.gameObject.tag == "Checkpoint") 
			{	
				// UpdateGUI runs before the increment, so it sees the count of checkpoints already
				// passed: hitting the first checkpoint shows the index 0 instruction, then the
				// index becomes 1.
				Mission01.UpdateGUI ();
				Mission02.UpdateGUI ();
				Mission06.UpdateGUI ();
				Mission05.UpdateGUI ();
				Mission04.UpdateGUI ();
				Mission22.UpdateGUI ();
				Mission23.UpdateGUI ();
				Mission25.UpdateGUI ();
				Mission44.UpdateGUI ();
				Mission45.UpdateGUI();
				CheckpointIndex ++; // increment index because of checkpoint
				// Destroying the checkpoint keeps it from being counted again.
				Destroy (other.gameObject); // destroy object
			}
			if (other.gameObject.tag == "CheckpointTimer" && checkpointOnlyOnce == 0) // on timer, not yet started
			{
				// mode is set first so the UpdateGUI calls below see the stop zone as occupied and
				// show their stop prompts.
				mode = 1;
				Mission01.UpdateGUI ();
				Mission03.UpdateGUI();
				Mission04.UpdateGUI();
				Mission05.UpdateGUI();
				Mission21.UpdateGUI();
				Mission24.UpdateGUI();
				Mission41.UpdateGUI();
				Mission42.UpdateGUI();
				Mission43.UpdateGUI();
				checkpointTimerReset = Time.time; // set reset time
				checkpointOnlyOnce = 1; // once used
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "CheckpointTimer")
		{
			// Leaving the stop zone stops timing and lets a later entry restart it; the checkpoint
			// count stays, as the checkpoints passed are gone.
			checkpointTimerReset = Time.time;
			checkpointOnlyOnce = 0;
			mode = 0;
		}
	}
}
