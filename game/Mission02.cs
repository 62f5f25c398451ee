/*
 * Runs the second mission while MissionActive02 is 1, with the same marker, guide arrow and
 * collider steps as the first, but different terrain, a 120 allowed time and completion by
 * checkpoint count rather than by the stop zone. CheckpointCollision calls UpdateGUI only on
 * checkpoint hits.
 */
using UnityEngine;

public class Mission02 : MonoBehaviour 
{
	public static GameObject currentCheckpoint;
	public GameObject currentCheckpointActive;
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
		
		if (PlayerPrefs.GetInt("MissionActive02") == 1)
		{
			lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
			// Terrain is placed unrotated here, unlike the 270 degree tilt used by the other
			// missions.
			terrainCurrent = (GameObject)Instantiate (terrain, new Vector3(-5093.0f, 5.0f, 9653.0f), Quaternion.Euler(0, 0, 0));
			currentCheckpoint = GameObject.FindGameObjectWithTag ("currentCheckpoint");
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
			lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			MissionsGUI.AllowedTime = 120;
			currentCheckpointActive = (GameObject)Instantiate (currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y+100, checkpoints[0].transform.position.z),Quaternion.identity);
		}
	}
	
	
	
	// Update is called once per frame
	void Update()
	{
		if (MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive02") == 1)
		{
			if(CheckpointCollision.CheckpointIndex < totalCheckpoints)
			{
				// Everything reads CheckpointCollision.CheckpointIndex fresh each frame.
				activeCheckpointCollider = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<BoxCollider>();
				currentCheckpointActive.transform.position = new Vector3(checkpoints[CheckpointCollision.CheckpointIndex].transform.position.x, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.y + 200, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.z);				
				activeCheckpointTransform = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<Transform>();
				lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			}
			else if(CheckpointCollision.CheckpointIndex == totalCheckpoints && currentCheckpointActive)
			{
				// Removing the marker after the last checkpoint leaves the arrow aimed at the
				// final one.
				Destroy (currentCheckpointActive);
			}
			if (activeCheckpointCollider)
			{
				activeCheckpointCollider.enabled = true;
			}
		}
	}
	public static void UpdateGUI()
	{
		if (PlayerPrefs.GetInt("MissionActive02") == 1)
		{
			// The index is read before the increment, so index 0 shows when the first checkpoint
			// is hit; indices 2 to 4 and 10 add no text.
			if (CheckpointCollision.CheckpointIndex == 0)
			{
				MissionsGUI.DisplayMission ("Prepare for high G maneovres.", 5.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 1)
			{
				MissionsGUI.DisplayMission ("Complete a 3G turn to the left.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 5)
			{
				MissionsGUI.DisplayMission("Excellent!", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 6)
			{
				MissionsGUI.DisplayMission("Climb sharply to 4000 ft.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 7)
			{
				MissionsGUI.DisplayMission("Level off and prepare\nfor stall manoevre.", 3.0f);
			}
			if (CheckpointCollision.CheckpointIndex == 8)
			{
				MissionsGUI.DisplayMission("Decrease engine power and pitch\nthe nose towards the sky.", 4.5f);
			}
			if (CheckpointCollision.CheckpointIndex == 9)
			{
				MissionsGUI.DisplayMission("Nose dive towards the island.\nRecover above 700ft.", 4.0f);
			}

			
			// Index 11 means the twelfth checkpoint was just hit; this marks the GUI complete and
			// saves MissionComplete02 as 1.
			if (CheckpointCollision.CheckpointIndex == 11)
			{
				MissionsGUI.missionComplete = true;
				MissionsGUI.DisplayMission("Mission Complete", 3.0f);
				PlayerPrefs.SetInt("MissionComplete02",1);

			}
		}
	}
}
