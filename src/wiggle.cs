/*
 * Wiggles the object on click. Each draw picks a random local position within ranges that shrink
 * by Decay, Update eases toward it, and arriving starts the next draw until the x range is spent.
 * OnGUI prints the current and the starting x range.
 */
using System;
using UnityEngine;

[Serializable]
public class wiggle : MonoBehaviour
{
	public float Delay;
	public float Decay;
	public float xSpread = 1f;
	public float ySpread = 1f;
	public float zSpread = 1f;
	private float duration = 0.0f;
	public Vector3 shift = new Vector3(0.0f, 0.0f, 0.0f);
	private int dirX = 1;
	private int dirY = 1;
	private int dirZ = 1;
	private float xLimitOld;
	private float yLimitOld;
	private float zLimitOld;
	private float xLimit;
	private float yLimit;
	private float zLimit;
	private int moving;
	private float xSpreadVar;
	private float ySpreadVar;
	private float zSpreadVar;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		// The ranges restart from the inspector values on every click.
		this.xSpreadVar = this.xSpread;
		this.ySpreadVar = this.ySpread;
		this.zSpreadVar = this.zSpread;
		this.Losuj();
	}

	public virtual void Losuj()
	{
		this.moving = 1;
		this.xLimit = UnityEngine.Random.Range(-1f * this.xSpreadVar, this.xSpreadVar);
		this.yLimit = UnityEngine.Random.Range(-1f * this.ySpreadVar, this.ySpreadVar);
		this.zLimit = UnityEngine.Random.Range(-1f * this.zSpreadVar, this.zSpreadVar);
		// The direction flags follow the same rule on each axis: 1 when the new target plus the
		// previous one fits the current range, otherwise the sign flips.
		if ((double) this.xLimit + (double) this.xLimitOld <= (double) this.xSpreadVar)
			this.dirX = 1;
		else
			this.dirX = -this.dirX;
		if ((double) this.yLimit + (double) this.yLimitOld <= (double) this.ySpreadVar)
			this.dirY = 1;
		else
			this.dirY = -this.dirY;
		if ((double) this.zLimit + (double) this.zLimitOld <= (double) this.zSpreadVar)
			this.dirZ = 1;
		else
			this.dirZ = -this.dirZ;
		this.xLimitOld = this.xLimit;
		this.yLimitOld = this.yLimit;
		this.zLimitOld = this.zLimit;
		this.duration = 0.0f;
		this.xSpreadVar *= 1f - this.Decay;
		this.ySpreadVar *= 1f - this.Decay;
		this.zSpreadVar *= 1f - this.Decay;
	}

	public virtual void Update()
	{
		if (this.moving != 1)
			return;
		Vector3 localPosition = this.transform.localPosition;
		// With Delay 0 this step is infinite, and Lerp clamps it to 1, so the object jumps
		// straight to the target.
		this.duration += UnityEngine.Time.deltaTime / this.Delay;
		this.shift = new Vector3(this.xLimit, this.yLimit, this.zLimit);
		this.transform.localPosition = Vector3.Lerp(localPosition, this.shift, this.duration);
		// Decay 1 empties the ranges after one draw, so the object stops at that first target;
		// Decay 0 never shrinks them, so draws go on forever.
		if (!(this.transform.localPosition == this.shift) || this.xSpreadVar <= 0.0001f)
			return;
		this.moving = 0;
		this.Losuj();
	}

	public virtual void OnGUI() => GUI.Label(new Rect(50f, 50f, Screen.width, Screen.height), this.xSpreadVar.ToString() + ",   " + this.xSpread.ToString());

	public virtual void Main()
	{
	}
}
