/*
 * On Android only, quits the application in the frame that Home, Escape or Menu is pressed; other
 * platforms ignore these keys.
 */
using System;
using UnityEngine;

[Serializable]
public class Wyjscie : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Application.platform != RuntimePlatform.Android || !Input.GetKeyDown(KeyCode.Home) && !Input.GetKeyDown(KeyCode.Escape) && !Input.GetKeyDown(KeyCode.Menu))
		{
			return;
		}

		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
