using System;
using UnityEngine;

[Serializable]
public class backgroundfull : MonoBehaviour
{
	/// <summary>
	/// Stretches the texture over the screen size read once here; a later resize leaves the inset
	/// unchanged.
	/// </summary>
	public virtual void Start()
	{
		int width = Screen.width;
		int height = Screen.height;
		// Rect is a struct, so each field is changed on a copy and written back.
		Rect pixelInset = guiTexture.pixelInset;
		int x = 0;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;
		int y = 0;
		Rect pixelInset2 = guiTexture.pixelInset;
		pixelInset2.y = y;
		guiTexture.pixelInset = pixelInset2;
		int num = width;
		Rect pixelInset3 = guiTexture.pixelInset;
		pixelInset3.width = num;
		guiTexture.pixelInset = pixelInset3;
		int num2 = height;
		Rect pixelInset4 = guiTexture.pixelInset;
		pixelInset4.height = num2;
		guiTexture.pixelInset = pixelInset4;
	}

	public virtual void Main()
	{
	}
}
