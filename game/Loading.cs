/*
 * Initializes InMobi when the scene starts, then loads the Warehouse scene once game time passes
 * four seconds.
 */
using UnityEngine;

public class Loading: MonoBehaviour {

	// Use this for initialization
	void Start () {
		InMobiAndroid.initialize("YOUR_INMOBI_APP_ID");
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Time.time > 4) 
		{
			Application.LoadLevel("Warehouse");
		}

	
	}


	
	
}
