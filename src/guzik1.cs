/*
 * Clicking this object starts the shake of the object named Guzikbox1, which must exist and carry
 * a wiggleouter component.
 */
using System;
using UnityEngine;

[Serializable]
public class guzik1 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		GameObject gameObject = GameObject.Find("Guzikbox1");
		((wiggleouter) gameObject.GetComponent(typeof (wiggleouter))).Klik();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
