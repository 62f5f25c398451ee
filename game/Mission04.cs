/*
 * Runs the fourth mission while MissionActive04 is 1, with the same terrain, marker and guide
 * arrow flow as the first mission and a 200 allowed time. CheckpointCollision calls UpdateGUI on
 * checkpoint hits, on stop-zone entry and after an 8 second stay; only the stay completes it.
 */
using UnityEngine;

public class Mission04 : MonoBehaviour 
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
		
		if (PlayerPrefs.GetInt("MissionActive04") == 1)
		{
			lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
			terrainCurrent = (GameObject)Instantiate (terrain, new Vector3(2326.318f, 1101.328f, 3812.096f), Quaternion.Euler(270, 0, 0));
			currentCheckpoint = GameObject.FindGameObjectWithTag ("currentCheckpoint");
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
			lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			MissionsGUI.AllowedTime = 200;
			currentCheckpointActive = (GameObject)Instantiate (currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y+100, checkpoints[0].transform.position.z),Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		if (MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive04") == 1)
		{
			// The current checkpoint comes from the shared static index, so any script that
			// changes it moves this marker and arrow on the next frame.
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
			if (activeCheckpointCollider)
			{
				activeCheckpointCollider.enabled = true;
			}
		}
	}
	public static void UpdateGUI()
	{
		if (PlayerPrefs.GetInt("MissionActive04") == 1)
		{
					
			// Unlike the third mission there is no crash check, so completion is shown and
			// MissionComplete04 saved as 1 once the stay reaches 8 seconds.
			if (CheckpointCollision.missionComplete)
			{
				MissionsGUI.DisplayMission("Mission Complete", 3.0f);
				MissionsGUI.missionComplete = true;
				PlayerPrefs.SetInt("MissionComplete04",1);
			}
			
			else if(CheckpointCollision.mode == 1 && !CheckpointCollision.missionComplete)
			{
				MissionsGUI.DisplayMission ("Contact. Beginning Refuel.", 3.0f);
				
			}

		}
	}
}
