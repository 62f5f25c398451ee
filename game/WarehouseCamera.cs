/*
 * Pans the camera along x to the selected aircraft in aircraftLineup, keeping its height and
 * depth, and turns it to face that aircraft; MoveCamera changes the selection.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WarehouseCamera : MonoBehaviour
{
	public virtual void Start()
	{
		if (rigidbody) {
			rigidbody.freezeRotation = true;
		}
		aircraftIndex = 0;
		// Start reads element 0, so aircraftLineup needs at least one entry, and the index passed
		// to MoveCamera must be in range for Update.
		cameraTarget = aircraftLineup[0].transform;
	}

	public virtual void Update()
	{
		gameObject.transform.position = Vector3.Lerp(transform.position, new Vector3(aircraftLineup[aircraftIndex].transform.position.x, transform.position.y, transform.position.z), Time.deltaTime * smoothTransition);
		cameraTarget = aircraftLineup[aircraftIndex].transform;
	}

	public virtual void MoveCamera(int aircraftIndexIn)
	{
		aircraftIndex = aircraftIndexIn;
		print("aircraftIndex is: " + aircraftIndex);
	}

	public virtual void LateUpdate()
	{
		// Runs after Update, so the aim uses this frame's panned position; smooth eases the
		// rotation by deltaTime * damping, otherwise it snaps.
		if (cameraTarget) {
			if (smooth) {
				var lookRotation = Quaternion.LookRotation(cameraTarget.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * damping);
			} else {
				transform.LookAt(cameraTarget);
			}
		}
	}

	public WarehouseCamera()
	{
		damping = 10f;
		smooth = true;
		smoothTransition = 5f;
	}

	public UnityEngine.GameObject[] aircraftLineup;
	private int aircraftIndex;
	public UnityEngine.Transform cameraTarget;
	public float damping;
	public bool smooth;
	public float smoothTransition;
}
