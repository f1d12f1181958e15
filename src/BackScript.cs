/*
 * Each frame, a press of Escape quits the application; editor play ignores it.
 */
using System;
using UnityEngine;

[Serializable]
public class BackScript : MonoBehaviour
{
	public BackScript()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
