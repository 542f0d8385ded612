/*
 * Shakes the object on a click or a Klik call. The ranges are seeded at start and reset on each
 * trigger. Losuj draws a random position and Euler-angle target from ranges that shrink by Decay,
 * and Update eases toward both until arrival starts another draw. Each trigger plays a sound, and
 * OnGUI prints the current y, z and x ranges.
 */
using System;
using UnityEngine;

[Serializable]
public class wiggleouter : MonoBehaviour
{
	public float Delay;
	public float Decay;
	public float xSpread;
	public float ySpread;
	public float zSpread;
	public float xAngle;
	public float yAngle;
	public float zAngle;
	private float duration = 0.0f;
	private Vector3 shift = new Vector3(0.0f, 0.0f, 0.0f);
	private Vector3 angle = new Vector3(0.0f, 0.0f, 0.0f);
	private int dirX = 1;
	private int dirY = 1;
	private int dirZ = 1;
	private int anX = 1;
	private int anY = 1;
	private int anZ = 1;
	private float xLimitOld;
	private float yLimitOld;
	private float zLimitOld;
	private float xLimit;
	private float yLimit;
	private float zLimit;
	private float xaLimitOld;
	private float yaLimitOld;
	private float zaLimitOld;
	private float xaLimit;
	private float yaLimit;
	private float zaLimit;
	private int moving;
	private float xSpreadVar;
	private float ySpreadVar;
	private float zSpreadVar;
	private float xAngleVar;
	private float yAngleVar;
	private float zAngleVar;
	private int draws;

	public virtual void Start()
	{
		this.xSpreadVar = this.xSpread;
		this.ySpreadVar = this.ySpread;
		this.zSpreadVar = this.zSpread;
		this.xAngleVar = this.xAngle;
		this.yAngleVar = this.yAngle;
		this.zAngleVar = this.zAngle;
	}

	/// <summary>
	/// Klik lets the guzik1 button start the same shake as a direct click.
	/// </summary>
	public virtual void Klik()
	{
		this.OnMouseDown();
	}

	public virtual void OnMouseDown()
	{
		this.xSpreadVar = this.xSpread;
		this.ySpreadVar = this.ySpread;
		this.zSpreadVar = this.zSpread;
		this.xAngleVar = this.xAngle;
		this.yAngleVar = this.yAngle;
		this.zAngleVar = this.zAngle;
		this.Losuj();
		// Plays whatever clip the AudioSource holds, so the object needs an AudioSource.
		this.audio.Play();
	}

	public virtual void Losuj()
	{
		this.moving = 1;
		++this.draws;
		this.xLimit = UnityEngine.Random.Range(-1f * this.xSpreadVar, this.xSpreadVar);
		this.yLimit = UnityEngine.Random.Range(-1f * this.ySpreadVar, this.ySpreadVar);
		this.zLimit = UnityEngine.Random.Range(-1f * this.zSpreadVar, this.zSpreadVar);
		// Angle targets are Euler degrees within plus or minus the current angle range; for
		// example, zAngle 10 gives a z angle between -10 and 10 on the first draw.
		this.xaLimit = UnityEngine.Random.Range(-1f * this.xAngleVar, this.xAngleVar);
		this.yaLimit = UnityEngine.Random.Range(-1f * this.yAngleVar, this.yAngleVar);
		this.zaLimit = UnityEngine.Random.Range(-1f * this.zAngleVar, this.zAngleVar);
		// Each flag becomes 1 when the new target plus the previous one fits the current range,
		// and otherwise flips its sign, on every axis and angle.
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
		if ((double) this.xaLimit + (double) this.xaLimitOld <= (double) this.xAngleVar)
			this.anX = 1;
		else
			this.anX = -this.anX;
		if ((double) this.yaLimit + (double) this.yaLimitOld <= (double) this.yAngleVar)
			this.anY = 1;
		else
			this.anY = -this.anY;
		if ((double) this.zaLimit + (double) this.zaLimitOld <= (double) this.zAngleVar)
			this.anZ = 1;
		else
			this.anZ = -this.anZ;
		this.xLimitOld = this.xLimit;
		this.yLimitOld = this.yLimit;
		this.zLimitOld = this.zLimit;
		this.xaLimitOld = this.xaLimit;
		this.yaLimitOld = this.yaLimit;
		this.zaLimitOld = this.zaLimit;
		this.duration = 0.0f;
		// With Decay 0.5 and xSpread 1 the x range halves on each draw and drops to 0.0001 or
		// below after 14 draws, which ends the chain.
		this.xSpreadVar *= 1f - this.Decay;
		this.ySpreadVar *= 1f - this.Decay;
		this.zSpreadVar *= 1f - this.Decay;
		this.xAngleVar *= 1f - this.Decay;
		this.yAngleVar *= 1f - this.Decay;
		this.zAngleVar *= 1f - this.Decay;
	}

	public virtual void Update()
	{
		if (this.moving != 1)
			return;
		Vector3 localPosition = this.transform.localPosition;
		Quaternion localRotation = this.transform.localRotation;
		// duration reaches 1 after Delay seconds, and because both blends start from the current
		// pose each frame, the motion eases out.
		this.duration += UnityEngine.Time.deltaTime / this.Delay;
		this.shift = new Vector3(this.xLimit, this.yLimit, this.zLimit);
		this.angle = new Vector3(this.xaLimit, this.yaLimit, this.zaLimit);
		this.transform.localPosition = Vector3.Lerp(localPosition, this.shift, this.duration);
		this.transform.localRotation = Quaternion.Slerp(localRotation, Quaternion.Euler(this.angle), this.duration);
		// Only the position and the x range end a move; rotation is blended with the same
		// duration, so it reaches its target in the same frame. When the x range is spent, moving
		// stays 1 and the object rests on its last target.
		if (!(this.transform.localPosition == this.shift) || this.xSpreadVar <= 0.0001f)
			return;
		this.moving = 0;
		this.Losuj();
	}

	public virtual void OnGUI() => GUI.Label(new Rect(50f, 50f, Screen.width, Screen.height), this.ySpreadVar.ToString() + ",   " + this.zSpreadVar.ToString() + ",   " + this.xSpreadVar.ToString());

	public virtual void Main()
	{
	}
}
