/*
 * Each frame, a press of Escape loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class BackButtonGameOverScript : MonoBehaviour
{
	public BackButtonGameOverScript()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
