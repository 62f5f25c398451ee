/*
 * Shows this object when the MissionsActive preference is 1 and hides it when it is 0, which a
 * missing key also reads as; other values change nothing.
 */
using UnityEngine;

public class LookAtCheckpoint : MonoBehaviour 
{


	// Use this for initialization
	void Start ()
	{
		
		if (PlayerPrefs.GetInt("MissionsActive") == 1)
		{
			gameObject.active = true;
		}
		else if (PlayerPrefs.GetInt("MissionsActive") == 0)
		{
			gameObject.active = false;
		}
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
