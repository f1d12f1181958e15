/*
 * On mouse release, logs a message and shares a fixed promotional post, with title, store link and
 * image, through FacebookSNS.
 */
using UnityEngine;

public class BtnFeedSocial : MonoBehaviour {
	
	void OnMouseUp() {
		Debug.Log ("Drag ended!");
		// The Spanish description text is shown to players as written.
		FacebookSNS.Instance().PostMessage("Play Hat Hot!!","https://play.google.com/store/apps/details?id=com.example.hathot",
		                                   "Hat Hot - Infinite Runner!!","https://images.example/hathot-promo.jpg",
		                                   "El juego que estabas buscando ya esta en google play!!");
	}
	
}
