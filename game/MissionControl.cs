/*
 * Picks which single mission container object is active when the scene loads, based on saved
 * flags. Awake first deactivates its own object if missions are off. It then checks each mission
 * flag in a fixed order, and each match turns every container off before turning its own container
 * on. DeactivateMissionContainers is the shared reset that makes only one container stay active.
 */
using UnityEngine;

public class MissionControl : MonoBehaviour
{
    /// <summary>
    /// These sixteen references are all switched off by DeactivateMissionContainers, so each must
    /// be assigned whenever any mission flag is 1.
    /// </summary>
    public GameObject missionContainer01, missionContainer02, missionContainer03, missionContainer04, missionContainer05, missionContainer06;

    public GameObject missionContainer21, missionContainer22, missionContainer23, missionContainer24, missionContainer25;

    public GameObject missionContainer41, missionContainer42, missionContainer43, missionContainer44, missionContainer45;

    void Awake()
    {
        // A missing key reads as 0, so missions count as off unless MissionsActive was saved as
        // nonzero.
        if (PlayerPrefs.GetInt("MissionsActive") == 0)
        {
            // Deactivating the object does not end this method, so the mission flag checks below
            // still run.
            this.gameObject.active = false;
        }
        // Every flag is checked, and each match resets all containers first. If several flags are
        // 1, the last match in this order wins. For example, with MissionActive02 and
        // MissionActive42 both set, only container 42 ends up active.
        if (PlayerPrefs.GetInt("MissionActive01") == 1)
        {
            DeactivateMissionContainers();
            missionContainer01.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive02") == 1)
        {
            DeactivateMissionContainers();
            missionContainer02.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive03") == 1)
        {
            DeactivateMissionContainers();
            missionContainer03.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive04") == 1)
        {
            DeactivateMissionContainers();
            missionContainer04.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive05") == 1)
        {
            DeactivateMissionContainers();
            missionContainer05.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive06") == 1)
        {
            DeactivateMissionContainers();
            missionContainer06.active = true;
        }

        if (PlayerPrefs.GetInt("MissionActive21") == 1)
        {
            DeactivateMissionContainers();
            missionContainer21.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive22") == 1)
        {
            DeactivateMissionContainers();
            missionContainer22.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive23") == 1)
        {
            DeactivateMissionContainers();
            missionContainer23.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive24") == 1)
        {
            DeactivateMissionContainers();
            missionContainer24.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive25") == 1)
        {
            DeactivateMissionContainers();
            missionContainer25.active = true;
        }

        // These are the last checks, so any set flag from 41 to 45 overrides a set flag earlier in
        // the list.
        if (PlayerPrefs.GetInt("MissionActive41") == 1)
        {
            DeactivateMissionContainers();
            missionContainer41.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive42") == 1)
        {
            DeactivateMissionContainers();
            missionContainer42.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive43") == 1)
        {
            DeactivateMissionContainers();
            missionContainer43.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive44") == 1)
        {
            DeactivateMissionContainers();
            missionContainer44.active = true;
        }
        if (PlayerPrefs.GetInt("MissionActive45") == 1)
        {
            DeactivateMissionContainers();
            missionContainer45.active = true;
        }

    }
    /// <summary>
    /// Turns off all sixteen containers so that the activation that follows leaves exactly one
    /// active.
    /// </summary>
    void DeactivateMissionContainers()
    {
        missionContainer01.active = false;
        missionContainer02.active = false;
        missionContainer03.active = false;
        missionContainer04.active = false;
        missionContainer05.active = false;
        missionContainer06.active = false;

        missionContainer21.active = false;
        missionContainer22.active = false;
        missionContainer23.active = false;
        missionContainer24.active = false;
        missionContainer25.active = false;

        missionContainer41.active = false;
        missionContainer42.active = false;
        missionContainer43.active = false;
        missionContainer44.active = false;
        missionContainer45.active = false;
    }

    void Update()
    {

    }
}
