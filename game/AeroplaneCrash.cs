/*
 * Sits on the player's aircraft: isDed is false from Start, and true once the aircraft collides
 * with anything. Missions 01, 03, 21, 24, 41, 42 and 43 read it and do not complete after a crash.
 */
using UnityEngine;

public class AeroplaneCrash : MonoBehaviour 
{
	public static bool isDed;

	void Start()
	{
		isDed = false;
	}

	void OnCollisionEnter(Collision collision)
	{
		isDed = true;
	}
}
