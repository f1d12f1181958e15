/*
 * Collects a power-up when the player touches it: plays a sound, adds five points to the HUD
 * score, hides the sprite, then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class PowerUpScript : MonoBehaviour
{

		public AudioClip Audio1;
		private HUDScript hud;
		public SpriteRenderer spriteRenderer;

		private void OnTriggerEnter2D (Collider2D other)
		{ 

				if (other.tag == "Player") {
						audio.PlayOneShot (Audio1, GameMaster.VolumenSFX);
						hud = GameObject.Find ("Main Camera").GetComponent<HUDScript> ();
						hud.IncreaseScore (5);
                        spriteRenderer.enabled = false;
                        StartCoroutine(DestroyAfterSound());
				}
		}


        IEnumerator DestroyAfterSound()
        {
            // The object is kept alive briefly, with its sprite hidden, so the one-shot sound on
            // its AudioSource can finish before it is destroyed.
            yield return new WaitForSeconds(0.438f);
            Destroy(gameObject);
        }
}
