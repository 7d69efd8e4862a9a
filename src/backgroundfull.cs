/*
 * Sets the attached GUI texture's pixel inset once at start to an origin of 0,0 with the screen's
 * width and height.
 */
using System;
using UnityEngine;

[Serializable]
public class backgroundfull : MonoBehaviour
{
	public virtual void Start()
	{
		int width = Screen.width;
		int height = Screen.height;
		// pixelInset is a struct copy, so each changed field only takes effect when the whole Rect
		// is assigned back.
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = 0;
		guiTexture.pixelInset = pixelInset;
		Rect pixelInset2 = guiTexture.pixelInset;
		pixelInset2.y = 0;
		guiTexture.pixelInset = pixelInset2;
		Rect pixelInset3 = guiTexture.pixelInset;
		pixelInset3.width = width;
		guiTexture.pixelInset = pixelInset3;
		Rect pixelInset4 = guiTexture.pixelInset;
		pixelInset4.height = height;
		guiTexture.pixelInset = pixelInset4;
	}

	public virtual void Main()
	{
	}
}
