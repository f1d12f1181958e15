using UnityEngine;

public class BtnPostScore : MonoBehaviour {
	
	void OnMouseUp() {
		Debug.Log ("Drag ended!");
		// Posts the player's score, which HUDScript keeps across the scene load.
		FacebookSNS.Instance().PostScore(HUDScript.playerScore);
	}
	
}
