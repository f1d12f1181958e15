/*
 * Each frame, a press of Escape loads the scene at build index 2.
 */
using System;
using UnityEngine;

[Serializable]
public class BackButtonSocial : MonoBehaviour
{
	public BackButtonSocial()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(2);
		}
	}

	public virtual void Main()
	{
	}
}
