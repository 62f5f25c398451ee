/*
 * Runs the first mission while MissionActive01 is 1: it spawns the terrain and a marker over the
 * first checkpoint, then each frame follows CheckpointCollision.CheckpointIndex to move the
 * marker, aim the guide arrow and enable the current checkpoint collider. CheckpointCollision
 * calls UpdateGUI on checkpoint hits, on stop-zone entry and when the stay completes, to show the
 * matching instruction and save completion.
 */
using UnityEngine;

public class Mission01 : MonoBehaviour 
{
	/// <summary>
	/// Static, so it holds the tagged marker template found in the scene, which Start clones into
	/// currentCheckpointActive.
	/// </summary>
	public static GameObject currentCheckpoint;
	public GameObject currentCheckpointActive;
	/// <summary>
	/// Checkpoints in flying order; CheckpointIndex indexes this array, so totalCheckpoints must
	/// not exceed its length.
	/// </summary>
	public GameObject[] checkpoints;
	private BoxCollider activeCheckpointCollider;
	private Transform activeCheckpointTransform;
	public int totalCheckpoints;
	public GameObject terrain;
	private GameObject terrainCurrent;
	public GameObject checkpointPrefabs;
	private GameObject checkpointPrefabCurrent;
	public GameObject lookAt;

	// Use this for initialization
	void Start() 
	{
		
		if (PlayerPrefs.GetInt("MissionActive01") == 1)
		{
			lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
			terrainCurrent = (GameObject)Instantiate (terrain, new Vector3(2326.318f, 1101.328f, 3812.096f), Quaternion.Euler(270, 0, 0));
			currentCheckpoint = GameObject.FindGameObjectWithTag ("currentCheckpoint");
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
			lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			MissionsGUI.AllowedTime = 500;
			// The marker starts 100 units above the first checkpoint; Update raises it to 200
			// above on its first frame.
			currentCheckpointActive = (GameObject)Instantiate (currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y+100, checkpoints[0].transform.position.z),Quaternion.identity);
		}
	}



	// Update is called once per frame
	void Update()
	{
		if (MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive01") == 1)
		{
			// Comparing with totalCheckpoints keeps the index inside the array; once every
			// checkpoint is passed the marker is removed.
			if(CheckpointCollision.CheckpointIndex < totalCheckpoints)
			{
				activeCheckpointCollider = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<BoxCollider>();
				currentCheckpointActive.transform.position = new Vector3(checkpoints[CheckpointCollision.CheckpointIndex].transform.position.x, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.y + 200, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.z);				
				activeCheckpointTransform = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<Transform>();
				lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			}
			else if(CheckpointCollision.CheckpointIndex == totalCheckpoints && currentCheckpointActive)
			{
				Destroy (currentCheckpointActive);
			}
			// Enabled every frame so the current checkpoint can always trigger
			// CheckpointCollision.
			if (activeCheckpointCollider)
			{
				activeCheckpointCollider.enabled = true;
			}
		}
	}
	public static void UpdateGUI()
	{

		if (PlayerPrefs.GetInt("MissionActive01") == 1)
		{
			// The index read here is the count before the hit checkpoint is counted; indices 3 and
			// 6 to 9 have no message, so no new text is shown for them.
			if (CheckpointCollision.CheckpointIndex == 0)
			{
				MissionsGUI.DisplayMission ("Press the camera button once.\nDrag your finger to look around.", 7.0f);
				
			}
			if (CheckpointCollision.CheckpointIndex == 1)
			{
				MissionsGUI.DisplayMission ("Press the camera button until you\nreturn to the original view", 6.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 2)
			{
				MissionsGUI.DisplayMission("Turn right by tilting your device\nand applying right yaw.", 4.0f);
			}
			
			if (CheckpointCollision.CheckpointIndex == 4)
			{
				MissionsGUI.DisplayMission("Excellent. Turn right again\nonto downward leg.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 5)
			{
				MissionsGUI.DisplayMission("Perform a slalem manoever by\ntilting and applying yaw", 5.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 10)
			{
				MissionsGUI.DisplayMission("Excellent! Maintain this heading.", 4.5f);
			}
			if (CheckpointCollision.CheckpointIndex == 11)
			{
				MissionsGUI.DisplayMission("Decrease power to 60% and\nbegin descent.", 6.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 12)
			{
				MissionsGUI.DisplayMission("Decrease engine power to\n20% and turn on to base leg.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 13)
			{
				MissionsGUI.DisplayMission("Turn on to final approach.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 14)
			{
				MissionsGUI.DisplayMission("Use airbrakes by tapping bottom\ncentre of screen.", 3.0f);
			}
			

			
			// Completion also needs AeroplaneCrash.isDed to be false; it sets the shared GUI flag
			// and saves MissionComplete01 as 1.
			if (CheckpointCollision.missionComplete && !AeroplaneCrash.isDed)
			{
				MissionsGUI.DisplayMission("Mission Complete", 3.0f);
				MissionsGUI.missionComplete = true;
				PlayerPrefs.SetInt("MissionComplete01",1);
			}
			
			else if(CheckpointCollision.mode == 1 && !CheckpointCollision.missionComplete)
			{
				MissionsGUI.DisplayMission ("Come to a complete stop.\nDeactivate engines.", 3.0f);
				
			}
		}
	}
}
