/*
 * Runs a 600 second search mission when MissionActive22 is 1, tracking progress through the shared
 * static CheckpointCollision.CheckpointIndex. Start spawns the terrain and a cloned checkpoint
 * marker, and it hides both that marker and the lookAt pointer. Update keeps the hidden marker 200
 * units above the current checkpoint and enables that checkpoint's collider. UpdateGUI turns the
 * index into two story messages and a saved completion flag.
 */
using UnityEngine;



public class Mission22 : MonoBehaviour {
	public static GameObject currentCheckpoint;
	public GameObject currentCheckpointActive; //checkpoint prefab
	
	public GameObject[] checkpoints; // checkpoints to be placed in array
	
	private BoxCollider activeCheckpointCollider;
	
	private Transform activeCheckpointTransform; // transform
	
	public int totalCheckpoints;
	
	public GameObject terrain;
	private GameObject terrainCurrent;
	
	public GameObject checkpointPrefabs;
	private GameObject checkpointPrefabCurrent;

	public GameObject lookAt;
	
	
	void Start () {

		if(PlayerPrefs.GetInt("MissionActive22") == 1){
			lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
			// Hidden here and never aimed in Update, so this mission shows no pointer toward the
			// target.
			lookAt.active = false;
			terrainCurrent = Instantiate (terrain, new Vector3(-5093, 5, 9653), Quaternion.Euler(0, 0, 0))as GameObject;
			
			currentCheckpoint = GameObject.FindGameObjectWithTag("currentCheckpoint");
			
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
			
			MissionsGUI.AllowedTime = 600;
			
			currentCheckpointActive = Instantiate (currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y + 100, checkpoints[0].transform.position.z), Quaternion.identity)as GameObject;
			// The marker stays inactive, yet Update still moves it and destroys it after the last
			// checkpoint.
			currentCheckpointActive.active = false;
		}
	}

	void Update () {
		
		if (MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive22") == 1) {
		
			
			// Reading checkpoints by the shared index requires the array to hold at least
			// totalCheckpoints entries.
			if(CheckpointCollision.CheckpointIndex<totalCheckpoints) {
				
				activeCheckpointCollider = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<BoxCollider>();
				
				currentCheckpointActive.transform.position = new Vector3 (checkpoints[CheckpointCollision.CheckpointIndex].transform.position.x, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.y + 200, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.z);
				
				activeCheckpointTransform = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<Transform>();

				
			}else if(CheckpointCollision.CheckpointIndex == totalCheckpoints){
				
				if(currentCheckpointActive)
					Destroy(currentCheckpointActive);
				
				
			}			
			// Enabled every frame for whichever checkpoint was last targeted; earlier colliders
			// are not switched off.
			if(activeCheckpointCollider)
				activeCheckpointCollider.enabled = true;
		}
	}
	
	public static void UpdateGUI() {
		
		if(PlayerPrefs.GetInt("MissionActive22")==1){

			// The two checks are independent. Index 0 shows the search prompt, index 1 ends the
			// mission, and any other index shows nothing.
			if(CheckpointCollision.CheckpointIndex == 0){
				
				MissionsGUI.DisplayMission ("Crashed aircraft identified.\nBegin search for pilot.", 7f);

			}
			if(CheckpointCollision.CheckpointIndex == 1){
			
				MissionsGUI.DisplayMission ("Pilot found. Location sent\nto rescuers. Mission Complete", 3f);
				MissionsGUI.missionComplete = true;
				// Runs on every call while the index is 1, repeating the message request and the
				// saved flag.
				PlayerPrefs.SetInt("MissionComplete22", 1);
			}
		}
	}
}
