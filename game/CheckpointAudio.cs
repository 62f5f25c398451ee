/*
 * Plays a shared sound, looked up once at start by the CheckpointAudio tag, whenever any collider
 * enters this object's trigger.
 */
using UnityEngine;

public class CheckpointAudio : MonoBehaviour 
{

	public AudioSource checkpointSound;
	void Start()
	{
		checkpointSound = GameObject.FindGameObjectWithTag("CheckpointAudio").GetComponent<AudioSource>();
	}
	void OnTriggerEnter(Collider other)
	{
		if (checkpointSound)
		{
			checkpointSound.Play();
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
