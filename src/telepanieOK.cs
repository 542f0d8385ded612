/*
 * Shakes and gleams the object on click. A random sound clip is played and its matching decay rate
 * is taken, then Losuj and Update alternate, easing the object toward random position and rotation
 * targets whose ranges shrink by that decay on every draw, while shininess climbs back toward
 * 0.75.
 */
using System;
using UnityEngine;

[Serializable]
public class telepanieOK : MonoBehaviour
{
	/// <summary>
	/// Delay sets the speed of each move: duration grows by deltaTime/Delay, so a target is reached
	/// after Delay seconds.
	/// </summary>
	public float Delay;
	private float Decay;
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
	private float shine;
	public AudioClip[] dzwieki;
	/// <summary>
	/// czasy holds one decay rate per clip in dzwieki and is read with the same random index, so it
	/// needs at least as many entries as dzwieki.
	/// </summary>
	public float[] czasy;
	private int losowydzwiek;

	public virtual void Start() => this.renderer.material.SetFloat("_Shininess", 0.75f);

	public virtual void OnMouseDown()
	{
		// A click drops shininess low and restores the full ranges, so a new shake starts at full
		// size even in the middle of a running one.
		this.shine = 0.002f;
		this.xSpreadVar = this.xSpread;
		this.ySpreadVar = this.ySpread;
		this.zSpreadVar = this.zSpread;
		this.xAngleVar = this.xAngle;
		this.yAngleVar = this.yAngle;
		this.zAngleVar = this.zAngle;
		this.losowydzwiek = UnityEngine.Random.Range(0, this.dzwieki.Length);
		this.Decay = this.czasy[this.losowydzwiek];
		this.Losuj();
		this.audio.clip = this.dzwieki[this.losowydzwiek];
		this.audio.Play();
	}

	public virtual void Losuj()
	{
		this.moving = 1;
		++this.draws;
		this.xLimit = UnityEngine.Random.Range(-1f * this.xSpreadVar, this.xSpreadVar);
		this.yLimit = UnityEngine.Random.Range(-1f * this.ySpreadVar, this.ySpreadVar);
		this.zLimit = UnityEngine.Random.Range(-1f * this.zSpreadVar, this.zSpreadVar);
		this.xaLimit = UnityEngine.Random.Range(-1f * this.xAngleVar, this.xAngleVar);
		this.yaLimit = UnityEngine.Random.Range(-1f * this.yAngleVar, this.yAngleVar);
		this.zaLimit = UnityEngine.Random.Range(-1f * this.zAngleVar, this.zAngleVar);
		// Each direction flag becomes 1 when the new target plus the previous one stays within the
		// current range, and otherwise flips its sign; the same rule holds on every axis and
		// angle.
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
		// Each range shrinks by Decay after drawing: with Decay 0.2 and xSpread 1 the x range goes
		// 1, 0.8, 0.64, and falls to 0.0001 or below after 42 draws.
		this.xSpreadVar *= 1f - this.Decay;
		this.ySpreadVar *= 1f - this.Decay;
		this.zSpreadVar *= 1f - this.Decay;
		this.xAngleVar *= 1f - this.Decay;
		this.yAngleVar *= 1f - this.Decay;
		this.zAngleVar *= 1f - this.Decay;
		// Shine rises by 0.0018 per draw from 0.002 and is held at 0.75 once it reaches it.
		if (this.shine >= 0.75f)
			this.shine = 0.75f;
		else
			this.shine += 0.0018f;
		this.renderer.material.SetFloat("_Shininess", this.shine);
	}

	public virtual void Update()
	{
		if (this.moving != 1)
			return;
		Vector3 localPosition = this.transform.localPosition;
		Quaternion localRotation = this.transform.localRotation;
		this.duration += UnityEngine.Time.deltaTime / this.Delay;
		this.shift = new Vector3(this.xLimit, this.yLimit, this.zLimit);
		this.angle = new Vector3(this.xaLimit, this.yaLimit, this.zaLimit);
		// Lerp starts from the current position each frame, so the motion eases out; targets are
		// local coordinates around the parent's origin, not around the placed position.
		this.transform.localPosition = Vector3.Lerp(localPosition, this.shift, this.duration);
		this.transform.localRotation = Quaternion.Slerp(localRotation, Quaternion.Euler(this.angle), this.duration);
		// Once duration reaches 1 the position equals the target and the next draw starts; when
		// the x range is spent, moving stays 1 and the object rests on the last target.
		if (!(this.transform.localPosition == this.shift) || this.xSpreadVar <= 0.0001f)
			return;
		this.moving = 0;
		this.Losuj();
	}

	public virtual void Main()
	{
	}
}
