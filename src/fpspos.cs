/*
 * Places this object's GUIText once at start, 50 pixels in from the left and at half the screen
 * height, so y is 400 on an 800-pixel-high screen.
 */
using System;
using UnityEngine;

[Serializable]
public class fpspos : MonoBehaviour
{
	public virtual void Start()
	{
		float height = (float) Screen.height;
		Vector2 offset = this.guiText.pixelOffset;
		offset.x = 50f;
		this.guiText.pixelOffset = offset;
		float half = height / 2f;
		offset = this.guiText.pixelOffset;
		offset.y = half;
		this.guiText.pixelOffset = offset;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
