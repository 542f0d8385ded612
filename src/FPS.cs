/*
 * Writes a frames-per-second readout to this object's GUIText, averaging the per-frame rates over
 * each updateInterval seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval = 0.5f;
	private float accum = 0;
	private int frames = 0;
	private float timeleft = 0;

	public virtual void Start()
	{
		// Without a GUIText the script disables itself, so Update never runs.
		if (!this.guiText)
		{
			MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
			this.enabled = false;
		}
		else
		{
			this.timeleft = this.updateInterval;
		}
	}

	public virtual void Update()
	{
		this.timeleft -= UnityEngine.Time.deltaTime;
		// For example, 30 frames of 1/60 s at timeScale 1 give accum 1800 and frames 30, which is
		// shown as FPS:60.00.
		this.accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
		this.frames++;
		if (this.timeleft <= 0.0f)
		{
			this.GetComponent<GUIText>().text = "FPS:" + (this.accum / this.frames).ToString("f2");
			this.timeleft = this.updateInterval;
			this.accum = 0.0f;
			this.frames = 0;
		}
	}

	public virtual void Main()
	{
	}
}
