/*
 * Sizes a GUITexture in screen pixels as the texture's pixel size times uniformScale, and anchors
 * it at a fraction of the screen. Start does this once, Update repeats it every frame and can ease
 * the size toward a pulsed target, and OnDisable restores the base size. Position is always set
 * after size because it reads the inset's current width and height.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FixAR : MonoBehaviour
{
	public virtual void Start()
	{
		// pixelInset returns a Rect struct, so each change is made on a copy and assigned back;
		// assigning a field of the property directly would not compile.
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.width = texturePixelWidth * uniformScale;
		gameObject.guiTexture.pixelInset = inset;

		inset = gameObject.guiTexture.pixelInset;
		inset.height = texturePixelHeight * uniformScale;
		gameObject.guiTexture.pixelInset = inset;

		// x = positionONScreenX * (Screen.width - width), so 0 puts the left edge at 0, 1 puts the
		// right edge at the screen's right, and 0.5 centres it; a 1024-wide screen with a 200-wide
		// inset gives 412.
		float posX = Screen.width * positionONScreenX - gameObject.guiTexture.pixelInset.width * positionONScreenX;
		inset = gameObject.guiTexture.pixelInset;
		inset.x = posX;
		gameObject.guiTexture.pixelInset = inset;

		float posY = Screen.height * positionONScreenY - gameObject.guiTexture.pixelInset.height * positionONScreenY;
		inset = gameObject.guiTexture.pixelInset;
		inset.y = posY;
		gameObject.guiTexture.pixelInset = inset;
	}

	public virtual void Update()
	{
		Rect inset;
		if (isPulse)
		{
			// Closes a lowPassFilter fraction of the gap each frame (width 100, target 120, filter
			// 0.1 gives 102), so the size eases toward the target without overshooting.
			float pulseWidth = Mathf.Lerp(gameObject.guiTexture.pixelInset.width, texturePixelWidth * uniformScale * pulseAmount, lowPassFilter);
			inset = gameObject.guiTexture.pixelInset;
			inset.width = pulseWidth;
			gameObject.guiTexture.pixelInset = inset;

			float pulseHeight = Mathf.Lerp(gameObject.guiTexture.pixelInset.height, texturePixelHeight * uniformScale * pulseAmount, lowPassFilter);
			inset = gameObject.guiTexture.pixelInset;
			inset.height = pulseHeight;
			gameObject.guiTexture.pixelInset = inset;
		}
		else
		{
			inset = gameObject.guiTexture.pixelInset;
			inset.width = texturePixelWidth * uniformScale;
			gameObject.guiTexture.pixelInset = inset;

			inset = gameObject.guiTexture.pixelInset;
			inset.height = texturePixelHeight * uniformScale;
			gameObject.guiTexture.pixelInset = inset;
		}

		float posX = Screen.width * positionONScreenX - gameObject.guiTexture.pixelInset.width * positionONScreenX;
		inset = gameObject.guiTexture.pixelInset;
		inset.x = posX;
		gameObject.guiTexture.pixelInset = inset;

		float posY = Screen.height * positionONScreenY - gameObject.guiTexture.pixelInset.height * positionONScreenY;
		inset = gameObject.guiTexture.pixelInset;
		inset.y = posY;
		gameObject.guiTexture.pixelInset = inset;
	}

	public virtual void OnDisable()
	{
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.width = texturePixelWidth * uniformScale;
		gameObject.guiTexture.pixelInset = inset;

		inset = gameObject.guiTexture.pixelInset;
		inset.height = texturePixelHeight * uniformScale;
		gameObject.guiTexture.pixelInset = inset;
	}

	public int texturePixelWidth;
	public int texturePixelHeight;
	public float uniformScale;
	public float positionONScreenX;
	public float positionONScreenY;
	public float lowPassFilter;
	public float pulseAmount;
	public bool isPulse;
	private float aspectRatio;
}
