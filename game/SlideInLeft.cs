/*
 * Slides an object in from x = -2 back to its placed scene position, easing part of the distance
 * each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SlideInLeft : MonoBehaviour
{
	public virtual void Awake()
	{
		// Awake runs before Start, so the scene position is saved before Start moves the object
		// away.
		targetPos = transform.position;
	}

	public virtual void Start()
	{
		Vector3 position = transform.position;
		position.x = -2;
		transform.position = position;
	}

	public virtual void Update()
	{
		float newX = Mathf.Lerp(transform.position.x, targetPos.x, 10 * Time.deltaTime);
		Vector3 position = transform.position;
		position.x = newX;
		transform.position = position;
	}

	public virtual void ShowTitle()
	{
		Vector3 position = transform.position;
		position.x = -2;
		transform.position = position;
	}

	public UnityEngine.Vector3 targetPos;
}
