/*
 * Pressing ResetObject disconnects from Photon and loads the Warehouse scene, checked every frame.
 */
using UnityEngine;
 
[RequireComponent(typeof(GUITexture))]
public class ForcedReset : MonoBehaviour {
 
    void Update(){
        if(CrossPlatformInput.GetButtonDown("ResetObject")){
			PhotonNetwork.Disconnect();
			Application.LoadLevel("Warehouse");
        }
    }
}
