/*
 * Press tints the button dark red; release, run by Unity as a coroutine, plays audioClip, then
 * loads scene 2 after half a second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class BotonStart : MonoBehaviour
{
	public SpriteRenderer myRenderer;
	public AudioClip audioClip;

	public BotonStart()
	{
	}

	public virtual void OnMouseDown()
	{
		myRenderer.color = new Color(0.5f, 0f, 0f, 1f);
	}

	public virtual IEnumerator OnMouseUp()
	{
		audio.PlayOneShot(audioClip);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(2);
	}

	public virtual void Main()
	{
	}
}
