/*
 * Shows the active mission's briefing, hides it after its delay, and counts down a mission timer
 * that posts a failure notice once time runs out. Start finds the tagged GUI objects, stores them
 * in static fields, hides them and picks the briefing from PlayerPrefs flags. Update then drives
 * the countdown and starts the hide coroutine. All shared state is static, so DisplayMission and
 * DeactivateMissionGUI act on whatever objects the last Start found.
 */
using UnityEngine;
using System.Collections;

public class MissionsGUI : MonoBehaviour {
	
	public static GUITexture missionsBar;
	public static GUIText missionsText;
	
	public static GUITexture timingBar;
	public static GUIText timingText;
	
	/// <summary>
	/// Guard flag: it is 1 while a hide coroutine is pending, so Update starts only one per
	/// display, and the coroutine sets it back to 0.
	/// </summary>
	public static int missionDisplayReset = 0;
	public static float delayTime;
	public static int missionFailed;
	
	public float startTime;
	public int timerTime = 0;
	
	public static bool missionComplete = false;
	
	public int timerMinutes;
	public int timerSeconds;
	public int timerFraction;
	public string textTime;
	public static int AllowedTime;

	void Start () {
	
		timerTime = 0;
		missionFailed = 0;
		startTime = Time.time;
		// FindGameObjectWithTag returns null when no object has the tag, so each of these four
		// tags must exist or GetComponent throws.
		missionsBar = GameObject.FindGameObjectWithTag("MissionsBar").GetComponent<GUITexture>();
		missionsText = GameObject.FindGameObjectWithTag("MissionsText").GetComponent<GUIText>();
		
		timingBar = GameObject.FindGameObjectWithTag("TimingBar").GetComponent<GUITexture>();
		timingText = GameObject.FindGameObjectWithTag("TimingText").GetComponent<GUIText>();
		
		MissionsGUI.missionComplete = false;
		
		MissionsGUI.missionsBar.active = false;
		MissionsGUI.missionsText.active = false;
		
		MissionsGUI.timingBar.active = false;
		MissionsGUI.timingText.active = false;

		// This is cleared before any briefing is shown, so the first Update can schedule the hide.
		MissionsGUI.missionDisplayReset = 0;
		
////////////////////////////////////////////ACTIVE MISSIONS/////////////////////
		if(PlayerPrefs.GetInt("MissionActive01") == 1){
			DisplayMission("Increase engine power and climb to\n3000ft. Proceed to the first waypoint", 10);
			
		}
		if(PlayerPrefs.GetInt("MissionActive02") == 1){
			DisplayMission("Take off and Climb to 1700 ft.\nFly to the first waypoint.", 10);
			
		}
		if(PlayerPrefs.GetInt("MissionActive06") == 1){
			DisplayMission("Take off and complete the course\naround the island.", 10);
			
		}
		if(PlayerPrefs.GetInt("MissionActive03") == 1){
			DisplayMission("Perform a carrier landing.", 10);
			
		}
		if(PlayerPrefs.GetInt("MissionActive04") == 1){
			DisplayMission("Perform a mid-air refuel from\nthe KC-135 tanker.", 10);
			
		}
		if(PlayerPrefs.GetInt("MissionActive05") == 1){
			DisplayMission("An unidentified aircraft was detected\non radar. Intercept and investigate.", 10);		
		}
		if(PlayerPrefs.GetInt("MissionActive21") == 1){
			
			DisplayMission("Captain Edgar requires transport\nto Airbase for urgent meeting.", 10);			
		}
		if(PlayerPrefs.GetInt("MissionActive22") == 1){
			
			DisplayMission("Airplane crash reported in vicinity.\nBegin search and rescue. Fly low.", 10);			
		}
		if(PlayerPrefs.GetInt("MissionActive23") == 1){
			
			DisplayMission("Capsized boat reported.\nBegin search and rescue. Fly low.", 10);			
		}
		if(PlayerPrefs.GetInt("MissionActive24") == 1){
			
			DisplayMission("Complete a challenging\nrunway landing.", 10);			
		}
		if(PlayerPrefs.GetInt("MissionActive25") == 1){
			DisplayMission("Complete the course.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive41") == 1){
			DisplayMission("Take off and fly in a V\nformation with your team.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive42") == 1){
			DisplayMission("Take off and fly in a close\nEchelon formation.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive43") == 1){
			DisplayMission("Take off and fly in a Delta\nformation with your team.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive44") == 1){
			DisplayMission("Complete the track before\ntime runs out.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive45") == 1){
			DisplayMission("Complete the track before\ntime runs out.", 10);	
		}
		if(PlayerPrefs.GetInt("MissionActive46") == 1){
			DisplayMission("Complete the track before\ntime runs out.", 10);	
		}

		
		
		
		
		
		// Unless MissionsActive is 1, Update does nothing, so the briefing is never hidden and no
		// timer runs.
		if(PlayerPrefs.GetInt("MissionsActive") == 1){
			
			MissionsGUI.timingBar.active = true;
			MissionsGUI.timingText.active = true;
		}
		else if(PlayerPrefs.GetInt("MissionsActive") == 0){
			
			MissionsGUI.timingBar.active = false;
			MissionsGUI.timingText.active = false;
		}
		
	}
	
	void Update () {
	
		if(PlayerPrefs.GetInt("MissionsActive") == 1){
			
			// The cast truncates toward zero: with AllowedTime 90 and 15.7 s elapsed, 74.3 becomes
			// 74, shown as 01:14.
			timerTime = (int)(AllowedTime - (Time.time - startTime));
			timerMinutes = timerTime / 60;
			timerSeconds = timerTime % 60;
			textTime = string.Format("{0:00}:{1:00}",timerMinutes, timerSeconds);
			
			// Past the deadline timerTime goes negative, and the text is left at 00:00.
			if(timerTime >= 0){
				timingText.text = textTime;
			}
			
			
			if(MissionsGUI.missionsBar.active == true && MissionsGUI.missionDisplayReset == 0){
				StartCoroutine(DeactivateMissionGUI());
				MissionsGUI.missionDisplayReset = 1;
			}
			
			// Truncation makes timerTime 0 from one second before the deadline, so failure fires
			// then. While the condition holds, the notice is re-shown every frame, so after each 2
			// s hide it reappears on the next frame.
			if(timerTime <= 0 && MissionsGUI.missionComplete == false){
				DisplayMission("Mission Failed", 2);
				missionFailed = 1;
			}
		}
		
	}
	
	/// <summary>
	/// This only sets the text, visibility and delayTime; hiding depends on Update seeing the bar
	/// and starting DeactivateMissionGUI.
	/// </summary>
	public static void DisplayMission(string MissionText, float delay){
		
		MissionsGUI.missionsBar.active = true;
		MissionsGUI.missionsText.active = true;
		MissionsGUI.missionsText.text = MissionText;
		MissionsGUI.delayTime = delay;
	}
	
	public static IEnumerator DeactivateMissionGUI(){
		
		// The wait length is read when the coroutine starts, so text shown by a later
		// DisplayMission during the wait is hidden after the earlier delay.
		yield return new WaitForSeconds(MissionsGUI.delayTime);
		
		MissionsGUI.missionsBar.active = false;
		MissionsGUI.missionsText.active = false;
		
		MissionsGUI.missionDisplayReset = 0;
	}
}
