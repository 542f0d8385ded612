/*
 * Sets this object's GUITexture inset once at start so the logo sits at the right edge with its
 * top at the screen height.
 */
using System;
using UnityEngine;

[Serializable]
public class npflogopos : MonoBehaviour
{
	public virtual void Start()
	{
		float width = (float) Screen.width;
		float height = (float) Screen.height;
		if (width >= 1000f)
		{
			// Wide screens keep the inset size, put x at the width minus 334 and put y at the
			// height minus 128.
			float left = width - 334f;
			Rect inset = this.guiTexture.pixelInset;
			inset.x = left;
			this.guiTexture.pixelInset = inset;
			float top = height - 128f;
			inset = this.guiTexture.pixelInset;
			inset.y = top;
			this.guiTexture.pixelInset = inset;
		}
		else
		{
			// Narrow screens scale the logo: at 800 by 480 the height is 81.12, the width 211.64,
			// x 588.36 and y 398.88.
			float logoHeight = height * 0.169f;
			Rect inset = this.guiTexture.pixelInset;
			inset.height = logoHeight;
			this.guiTexture.pixelInset = inset;
			float logoWidth = this.guiTexture.pixelInset.height * 2.609f;
			inset = this.guiTexture.pixelInset;
			inset.width = logoWidth;
			this.guiTexture.pixelInset = inset;
			float left = width - this.guiTexture.pixelInset.width;
			inset = this.guiTexture.pixelInset;
			inset.x = left;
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
