/*
 * Runs the third mission while MissionActive03 is 1, using the same terrain placement, marker and
 * guide arrow flow as the first mission with a 150 allowed time. It has no per-checkpoint
 * instructions: CheckpointCollision calls UpdateGUI on stop-zone entry and after a 15 second stay,
 * and only that stay completes it.
 */
using UnityEngine;

public class Mission03 : MonoBehaviour 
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
		
		if (PlayerPrefs.GetInt("MissionActive03") == 1)
		{
			lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
			terrainCurrent = (GameObject)Instantiate (terrain, new Vector3(2326.318f, 1101.328f, 3812.096f), Quaternion.Euler(270, 0, 0));
			currentCheckpoint = GameObject.FindGameObjectWithTag ("currentCheckpoint");
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
			lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			MissionsGUI.AllowedTime = 150;
			currentCheckpointActive = (GameObject)Instantiate (currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y+100, checkpoints[0].transform.position.z),Quaternion.identity);
		}
	}
	
	
	
	// Update is called once per frame
	void Update()
	{
		if (MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive03") == 1)
		{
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

		// Nothing is shown or saved while AeroplaneCrash.isDed is set, so a crash during the stay
		// neither completes nor prompts.
		if (PlayerPrefs.GetInt("MissionActive03") == 1 && !AeroplaneCrash.isDed)
		{


			// CheckpointCollision sets missionComplete before calling here, so the completion
			// branch wins over the stop prompt; it saves MissionComplete03 as 1.
			if (CheckpointCollision.missionComplete)
			{
				MissionsGUI.DisplayMission("Mission Complete", 3.0f);
				MissionsGUI.missionComplete = true;
				PlayerPrefs.SetInt("MissionComplete03",1);
			}
			
			else if(CheckpointCollision.mode == 1 && !CheckpointCollision.missionComplete && !AeroplaneCrash.isDed)
			{
				MissionsGUI.DisplayMission ("Come to a complete stop.", 3.0f);
				
			}

		}

	}
}
