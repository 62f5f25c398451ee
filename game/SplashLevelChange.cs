/*
 * Loads scene index 1 once more than 4 seconds have passed since startup.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SplashLevelChange : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Time.time > 4) {
			Application.LoadLevel(1);
		}
	}
}
