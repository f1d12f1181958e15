/*
 * Toggles the attached audio source between full volume and silence, showing a note-on or note-off
 * sprite and saving the state as VolumenMusica so Start restores it next time. Press tints the
 * sprite dark red; release plays audioClip, flips everything and resets white.
 */
using System;
using UnityEngine;

[Serializable]
public partial class BotonMusica : MonoBehaviour
{
	public SpriteRenderer myRenderer;
	public AudioClip audioClip;
	public Sprite notaON;
	public Sprite notaOFF;
	public float VolumenMusicabtn;

	public BotonMusica()
	{
		VolumenMusicabtn = 1f;
	}

	public virtual void Start()
	{
		// A missing key keeps the constructor's 1, so a first run starts with music on.
		VolumenMusicabtn = PlayerPrefs.GetFloat("VolumenMusica", VolumenMusicabtn);
		// A stored value other than 1 or 0 matches neither branch, leaving volume and sprite as
		// the scene set them.
		if (VolumenMusicabtn == 1f)
		{
			audio.volume = 1f;
			myRenderer.sprite = notaON;
		}
		else if (VolumenMusicabtn == 0f)
		{
			audio.volume = 0f;
			myRenderer.sprite = notaOFF;
		}
	}

	public virtual void OnMouseDown()
	{
		myRenderer.color = new Color(0.5f, 0f, 0f, 1f);
	}

	public virtual void OnMouseUp()
	{
		audio.PlayOneShot(audioClip);
		if (VolumenMusicabtn == 1f)
		{
			audio.volume = 0f;
			VolumenMusicabtn = 0f;
			myRenderer.sprite = notaOFF;
			PlayerPrefs.SetFloat("VolumenMusica", 0f);
		}
		else if (VolumenMusicabtn == 0f)
		{
			audio.volume = 1f;
			VolumenMusicabtn = 1f;
			myRenderer.sprite = notaON;
			PlayerPrefs.SetFloat("VolumenMusica", 1f);
		}
		myRenderer.color = Color.white;
	}

	public virtual void Main()
	{
	}
}
