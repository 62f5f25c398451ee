/*
 * Every frame relabels six mission texts based on the selected aircraft and the stored IAPUnlocked
 * flag, and quits the app when Escape is pressed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenuMissions : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		// GetInt returns 0 for a missing key, so a fresh install takes the locked branch below;
		// flag values other than 0 or 1 leave the labels as they were.
		if (PlayerPrefs.GetInt("IAPUnlocked") == 1) {
			// The selection is read from the static WarehouseTouchController.aircraftIndex;
			// indices outside 0–4 match no case and keep the previous labels.
			if (WarehouseTouchController.aircraftIndex == 0 || WarehouseTouchController.aircraftIndex == 1) {
				missionText1.text = "Tutorial";
				missionText2.text = "High-G Turns";
				missionText3.text = "Landing";
				missionText4.text = "Refuel";
				missionText5.text = "Intercept";
				missionText6.text = "Manoevers";
			}
			// For aircraft 2 and 3 the sixth slot stays LOCKED even when unlocked.
			if (WarehouseTouchController.aircraftIndex == 2 || WarehouseTouchController.aircraftIndex == 3) {
				missionText1.text = "Transport";
				missionText2.text = "Rescue 1";
				missionText3.text = "Rescue 2";
				missionText4.text = "Landing";
				missionText5.text = "Course";
				missionText6.text = "LOCKED";
			}
			if (WarehouseTouchController.aircraftIndex == 4) {
				missionText1.text = "Formation 1";
				missionText2.text = "Formation 2";
				missionText3.text = "Formation 3";
				missionText4.text = "Air Race 1";
				missionText5.text = "Air Race 2";
				missionText6.text = "Air Race 3";
			}
		}
		if (PlayerPrefs.GetInt("IAPUnlocked") == 0) {
			// Without the unlock, only aircraft 0 keeps open missions, with slots 2 and 5 shown as
			// LOCKED.
			if (WarehouseTouchController.aircraftIndex == 0) {
				missionText1.text = "Tutorial";
				missionText2.text = "LOCKED";
				missionText3.text = "Landing";
				missionText4.text = "Refuel";
				missionText5.text = "LOCKED";
				missionText6.text = "Manoevers";
			}
			// Aircraft 1, 2, 3 and 4 show every slot as LOCKED.
			if (WarehouseTouchController.aircraftIndex == 2 || WarehouseTouchController.aircraftIndex == 3 || WarehouseTouchController.aircraftIndex == 1) {
				missionText1.text = "LOCKED";
				missionText2.text = "LOCKED";
				missionText3.text = "LOCKED";
				missionText4.text = "LOCKED";
				missionText5.text = "LOCKED";
				missionText6.text = "LOCKED";
			}
			if (WarehouseTouchController.aircraftIndex == 4) {
				missionText1.text = "LOCKED";
				missionText2.text = "LOCKED";
				missionText3.text = "LOCKED";
				missionText4.text = "LOCKED";
				missionText5.text = "LOCKED";
				missionText6.text = "LOCKED";
			}
		}
	}

	public UnityEngine.GUIText missionText1;
	public UnityEngine.GUIText missionText2;
	public UnityEngine.GUIText missionText3;
	public UnityEngine.GUIText missionText4;
	public UnityEngine.GUIText missionText5;
	public UnityEngine.GUIText missionText6;
	public UnityEngine.GUITexture missionButton1;
	public UnityEngine.GUITexture missionButton2;
	public UnityEngine.GUITexture missionButton3;
	public UnityEngine.GUITexture missionButton4;
	public UnityEngine.GUITexture missionButton5;
	public UnityEngine.GUITexture missionButton6;
}
