/*
 * Places this object's GUITexture logo once at start at the left edge, with its top at the screen
 * height.
 */
using System;
using UnityEngine;

[Serializable]
public class logopos : MonoBehaviour
{
	public virtual void Start()
	{
		float width = (float) Screen.width;
		float height = (float) Screen.height;
		// At 1000 pixels wide or more the inset size is left as is, and y is set to the height
		// minus 128.
		if (width >= 1000f)
		{
			Rect inset = this.guiTexture.pixelInset;
			inset.x = 0f;
			this.guiTexture.pixelInset = inset;
			float top = height - 128f;
			inset = this.guiTexture.pixelInset;
			inset.y = top;
			this.guiTexture.pixelInset = inset;
		}
		else
		{
			// Narrower screens scale the logo: on a 600-pixel-high screen the height is 101.4, the
			// width is 5.219 times that (529.2) and y is 498.6.
			float logoHeight = height * 0.169f;
			Rect inset = this.guiTexture.pixelInset;
			inset.height = logoHeight;
			this.guiTexture.pixelInset = inset;
			float logoWidth = this.guiTexture.pixelInset.height * 5.219f;
			inset = this.guiTexture.pixelInset;
			inset.width = logoWidth;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.x = 0f;
			this.guiTexture.pixelInset = inset;
			float top = height - this.guiTexture.pixelInset.height;
			inset = this.guiTexture.pixelInset;
			inset.y = top;
			this.guiTexture.pixelInset = inset;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
