/*
 * Orbits the camera around the Player-tagged object at a fixed distance, turning touch drags into
 * yaw and pitch just before each render.
 */
using System;
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class TouchRotate : MonoBehaviour
{
	public virtual void Awake()
	{
		target = GameObject.FindGameObjectWithTag("Player").transform;
	}

	public virtual void Start()
	{
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		var rotation = Quaternion.Euler(y, x, 0);
		// Placing the camera distance units back along its own forward axis from the target keeps
		// the target centred in view.
		var position = rotation * new Vector3(0, 0, -distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
	}

	public virtual void OnPreRender()
	{
		var cameraUp = transform.TransformDirection(Vector3.up);
		var targetUp = target.transform.TransformDirection(Vector3.up);
		// When the camera is upside down relative to the target, horizontal drags are inverted so
		// the orbit still follows the finger.
		if (Vector3.Dot(cameraUp, targetUp) >= 0) {
			xsign = 1;
		} else {
			xsign = -1;
		}
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++) {
			Touch touch = touches[i];
			if (touch.phase == TouchPhase.Moved) {
				// A 10-pixel drag with xSpeed 250 adds 10 * 250 * 0.02 = 50 degrees of yaw; each
				// moving touch adds its own delta.
				x += xsign * touch.deltaPosition.x * xSpeed * 0.02f;
				y -= touch.deltaPosition.y * ySpeed * 0.02f;
				var rotation = Quaternion.Euler(y, x, 0);
				var position = rotation * new Vector3(0, 0, -distance) + target.position;
				transform.rotation = rotation;
				transform.position = position;
			}
		}
	}

	public TouchRotate()
	{
		distance = 10f;
		xSpeed = 250f;
		ySpeed = 120f;
		yMinLimit = -20;
		yMaxLimit = 80;
		xsign = 1;
	}

	public UnityEngine.Transform target;
	public float distance;
	public float xSpeed;
	public float ySpeed;
	public int yMinLimit;
	public int yMaxLimit;
	private float x;
	private float y;
	public int xsign;
}
