using System;
using UnityEngine;

[Serializable]
public partial class BotonSonido : MonoBehaviour
{
	public SpriteRenderer myRenderer;
	public Sprite parlanteON;
	public Sprite parlanteOFF;
	public float VolumenSonidobtn;

	public BotonSonido()
	{
		VolumenSonidobtn = 1f;
	}

	public virtual void Start()
	{
		// A missing key keeps the constructor's 1, so a first run shows sound on.
		VolumenSonidobtn = PlayerPrefs.GetFloat("VolumenSonido", VolumenSonidobtn);
		if (VolumenSonidobtn == 1f)
		{
			myRenderer.sprite = parlanteON;
		}
		else if (VolumenSonidobtn == 0f)
		{
			myRenderer.sprite = parlanteOFF;
		}
	}

	public virtual void OnMouseDown()
	{
		myRenderer.color = new Color(0.5f, 0f, 0f, 1f);
	}

	public virtual void OnMouseUp()
	{
		// Only the icon and saved flag change; GameMaster.VolumenSFX reads the flag as the volume.
		if (VolumenSonidobtn == 1f)
		{
			VolumenSonidobtn = 0f;
			myRenderer.sprite = parlanteOFF;
			PlayerPrefs.SetFloat("VolumenSonido", 0f);
		}
		else if (VolumenSonidobtn == 0f)
		{
			VolumenSonidobtn = 1f;
			myRenderer.sprite = parlanteON;
			PlayerPrefs.SetFloat("VolumenSonido", 1f);
		}
		myRenderer.color = Color.white;
	}

	public virtual void Main()
	{
	}
}
