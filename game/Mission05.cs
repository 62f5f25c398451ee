using UnityEngine;

//this script is used to spawn the correct checkpoints for mission 5.
public class Mission05 : MonoBehaviour {

	//the currentCheckpoint gameObject is the point to be reached.
	public static GameObject currentCheckpoint;

	//currentCheckpointActive is the specific checkpoint marker that is being spawned.
	public GameObject currentCheckpointActive;

	//this array references all of the checkpoints.
	public GameObject[] checkpoints;

	//these are updated dynamically as the checkpoints are reached.
	private BoxCollider activeCheckpointCollider;
	private Transform activeCheckpointTransform;

	//total number of checkpoints.
	public int totalCheckpoints;

	//stores the terrain. Aka entire level geometry.
	public GameObject terrain;

	//stores the instantiated terrain.
	private GameObject terrainCurrent;

	//stores the prefab for the checkpoint.
	public GameObject checkpointPrefabs;
	//stores the prefab for the checkpoint as a GameObject.
	private GameObject checkpointPrefabCurrent;

	//a look at reference.
	public GameObject lookAt;

	void Start () {

		//if this is the level that is loaded...
		if(PlayerPrefs.GetInt("MissionActive05") == 1) {

			//find the reference for the look at object.
			lookAt = GameObject.FindGameObjectWithTag ("LookAtCheckpoint");

			//instantiate the terrain.
			terrainCurrent = (GameObject)Instantiate (terrain, new Vector3 (-5093.000f, 5, 9653f), Quaternion.Euler(0, 0, 0));

			//find the currentCheckpoint (point to be reached) in the level.
			currentCheckpoint = GameObject.FindGameObjectWithTag ("currentCheckpoint");

			//initially, use the collider of the first checkpoint.
			activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();

			//initially, use the transform of the first checkpoint.
			activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();

			//make the lookAt object look at the initial checkpoint.
			lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);

			//set the allowed time before the mission is failed to 400 seconds.
			MissionsGUI.AllowedTime = 400;

			//instantiate the currentCheckpoint prefab.
			currentCheckpointActive = (GameObject)Instantiate (currentCheckpoint, new Vector3 (checkpoints[0].transform.position.x, checkpoints[0].transform.position.y+100, checkpoints[0].transform.position.z), Quaternion.identity);
		}
	}
	
	void Update () {

		//if the mission has not failed and the mission is active...
		if(MissionsGUI.missionFailed != 1 && PlayerPrefs.GetInt("MissionActive05") == 1) {

			//if the check point counter is less than the number of checkpoints...
			if(CheckpointCollision.CheckpointIndex < totalCheckpoints) {

				//update the collider of the point to be reached.
				activeCheckpointCollider = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<BoxCollider>();

				//update the point to be reached.
				currentCheckpointActive.transform.position = new Vector3 (checkpoints[CheckpointCollision.CheckpointIndex].transform.position.x, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.y+200, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.z);

				//update the point to look at.
				activeCheckpointTransform = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<Transform>();

				//look at the checkpoint.
				lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
			}

			//if the check point counter is equal to the number of checkpoints (we've reached the last one):
			else if(CheckpointCollision.CheckpointIndex == totalCheckpoints) {

				//destroy any remaining currentCheckpoint GameObjects in the level.
				if(currentCheckpointActive) {
					Destroy(currentCheckpointActive);
				}
			}

			//if the activeCheckpointCollider is not null...enable.
			if(activeCheckpointCollider) {
				activeCheckpointCollider.enabled = true;
			}

		}
	}

	//updates the GUI for the player.
	public static void UpdateGUI() {

		//if the mission is active...
		if(PlayerPrefs.GetInt("MissionActive05") == 1) {

			//if we're at checkpoint 0 and the mode is 0...
			if(CheckpointCollision.CheckpointIndex == 0 && CheckpointCollision.mode == 0) {

				//...display Aircraft Identified..Return to base.
				MissionsGUI.DisplayMission("Aircraft Identified. Return to base.", 5f);
			}


			//if the number of checkpoints that need to be reached are reached...
			if (CheckpointCollision.missionComplete){

				//display mission complete.
				MissionsGUI.DisplayMission("Mission Complete", 3f);

				//update the public static to show that the mission is complete.
				MissionsGUI.missionComplete = true;

				//update the player preferences to show that the mission is complete.
				PlayerPrefs.SetInt("MissionComplete05",1);
			}

			//else, if the mode has been set to 1 and the mission is not complete (we're landing)...
			else if(CheckpointCollision.mode == 1 && !CheckpointCollision.missionComplete) {

				//...display come to a complete stop like we need to slow down now.
				MissionsGUI.DisplayMission("Come to a complete stop.", 3f);
			}
		}
	}
}
