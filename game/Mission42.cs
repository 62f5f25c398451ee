/*
 * Runs one checkpoint mission only while the saved MissionActive42 flag is 1. Start places the
 * terrain, copies the tagged marker object above the first checkpoint and sets a 150-second limit.
 * Each frame, Update follows the static CheckpointCollision.CheckpointIndex: it moves the marker
 * and the lookAt pointer to the indexed checkpoint, and it destroys the marker once the index
 * reaches totalCheckpoints. The static UpdateGUI reads the shared crash, completion and mode state
 * to show messages and save MissionComplete42.
 */
using UnityEngine;

public class Mission42 : MonoBehaviour
{
    public static GameObject currentCheckpoint; //static variable so that the Missions GUI can grab the value.
    public GameObject currentCheckpointActive;
    public GameObject[] checkpoints;// Array for storing the checkpoints.
    BoxCollider activeCheckpointCollider; //I use this variable to store the collider currently in use and activate it.
    Transform activeCheckpointTransform;
    /// <summary>
    /// Update indexes the checkpoints array with any value below this, so it must not exceed the
    /// array length.
    /// </summary>
    public int totalCheckpoints;
    public GameObject terrain; //This is the terrain prefab
    private GameObject terrainCurrent; //This is used to store the object after instantiation
    public GameObject checkpointPrefabs;
    private GameObject checkpointPrefabCurrent;
    public GameObject lookAt;

    void Start()
    {
        if (PlayerPrefs.GetInt("MissionActive42") == 1)
        {
            // Found by tag, so the scene needs an object tagged LookAtCheckpoint for the LookAt
            // calls here and in Update.
            lookAt = GameObject.FindGameObjectWithTag("LookAtCheckpoint");
            
            terrainCurrent = (GameObject)Instantiate(terrain, new Vector3(2326.318f, 1101.328f, 3812.096f), Quaternion.Euler(270, 0, 0));
            currentCheckpoint = GameObject.FindGameObjectWithTag("currentCheckpoint");
            activeCheckpointCollider = checkpoints[0].GetComponent<BoxCollider>();
            activeCheckpointTransform = checkpoints[0].GetComponent<Transform>();
            lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
            MissionsGUI.AllowedTime = 150;
            // The marker copy starts 100 units above checkpoint 0; from the first Update on it
            // sits 200 units above the indexed checkpoint.
            currentCheckpointActive = (GameObject)Instantiate(currentCheckpoint, new Vector3(checkpoints[0].transform.position.x, checkpoints[0].transform.position.y + 100, checkpoints[0].transform.position.z), Quaternion.identity);
        }
    }
    void Update()
    {
        if (MissionsGUI.missionFailed != 1)
        {
            if (PlayerPrefs.GetInt("MissionActive42") == 1)
            {
                // With totalCheckpoints 5, indices 0–4 retarget the marker and pointer, 5 removes
                // the marker, and any higher index changes nothing.
                if (CheckpointCollision.CheckpointIndex < totalCheckpoints)
                {
                    //Changing the current active TargetBox
                    activeCheckpointCollider = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<BoxCollider>();
                    currentCheckpointActive.transform.position = new Vector3(checkpoints[CheckpointCollision.CheckpointIndex].transform.position.x, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.y + 200, checkpoints[CheckpointCollision.CheckpointIndex].transform.position.z);
                    //Setting the look at transform according to the active TargetBox
                    activeCheckpointTransform = checkpoints[CheckpointCollision.CheckpointIndex].GetComponent<Transform>();
                    lookAt.transform.LookAt(activeCheckpointTransform, Vector3.up);
                }
                else if (CheckpointCollision.CheckpointIndex == totalCheckpoints)
                    if (currentCheckpointActive)
                        Destroy(currentCheckpointActive);
                // This runs after either branch, so once the last checkpoint is passed, the
                // collider kept from the final retarget stays enabled.
                if (activeCheckpointCollider)
                    activeCheckpointCollider.enabled = true;
            }
        }
    }

    public static void UpdateGUI()
    {
        // Static, so it works from the saved flag and the other classes' static fields rather than
        // from this instance's state.
        if (PlayerPrefs.GetInt("MissionActive42") == 1)
        {
            if (!AeroplaneCrash.isDed)
            {
                // Completion takes priority. The formation message shows only while mode is 1, no
                // crash is flagged and the mission is not complete.
                if (CheckpointCollision.missionComplete)
                {
                    MissionsGUI.missionComplete = true;
                    MissionsGUI.DisplayMission("Mission Complete", 3);
                    PlayerPrefs.SetInt("MissionComplete42", 1);
                }
                else if (CheckpointCollision.mode == 1)
                {
                    if (!CheckpointCollision.missionComplete)
                    {
                        if (!AeroplaneCrash.isDed)
                            MissionsGUI.DisplayMission("Hold formation.", 3);
                    }
                }
            }
        }
    }
}
