/*
 * Each release of a click toggles pause: red tint with time slowed almost to a stop, or white tint
 * at normal speed.
 */
using System;
using UnityEngine;

[Serializable]
public partial class PauseScript : MonoBehaviour
{
	public SpriteRenderer myRenderer;
	public bool paused;

	public PauseScript()
	{
	}

	public virtual void OnMouseUp()
	{
		if (!paused)
		{
			myRenderer.color = Color.red;
			Time.timeScale = 1E-05f;
			paused = true;
		}
		else
		{
			myRenderer.color = Color.white;
			Time.timeScale = 1f;
			paused = false;
		}
	}

	public virtual void Main()
	{
	}
}
