/*
 * Press tints the button dark red; release, run by Unity as a coroutine, plays audioClip, then
 * loads scene 3 after half a second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class botonSocial : MonoBehaviour
{
	public SpriteRenderer myRenderer;
	public AudioClip audioClip;

	public botonSocial()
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
		Application.LoadLevel(3);
	}

	public virtual void Main()
	{
	}
}
