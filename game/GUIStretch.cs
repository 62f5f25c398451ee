/*
 * Scales a GUITexture to a fraction of the screen while keeping the image's aspect ratio, then
 * places it by absolute pixel inset.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GUIStretch : MonoBehaviour
{
	public virtual void Start()
	{
		ScaleImage();
		xpos = Screen.width / 2 - scaledWidth / 2;
		// With zero position and scale, the pixelInset alone sets the on-screen rect.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		guiTexture.pixelInset = new Rect(xpos + positionX * Screen.width, Screen.height / 2 + positionY * Screen.height, scaledWidth, scaledHeight);
	}

	public virtual void ScaleImage()
	{
		originalWidth = guiTexture.texture.width;
		originalHeight = guiTexture.texture.height;
		screenRatio = (float)Screen.width / Screen.height;
		imageRatio = (float)originalWidth / originalHeight;
		// The tighter axis wins: a 1024x512 image (ratio 2) on a 1920x1080 screen (1.78) is wider,
		// so with changeRatio 0.5 the width becomes 960 and the height 480.
		if (!(imageRatio > screenRatio)) {
			scaledHeight = (int)(Screen.height * changeRatio);
			scaledWidth = (int)(scaledHeight * imageRatio);
		} else {
			scaledWidth = (int)(Screen.width * changeRatio);
			scaledHeight = (int)(scaledWidth / imageRatio);
		}
	}

	public float xpos;
	public int scaledWidth;
	public int scaledHeight;
	public float imageRatio;
	public int originalWidth;
	public int originalHeight;
	public float screenRatio;
	public float changeRatio;
	public float positionX;
	public float positionY;
}
