using UnityEngine;

public class BtnPostScore : MonoBehaviour {
	
	void OnMouseUp() {
		Debug.Log ("Drag ended!");
		// Always posts the fixed score 20, not the player's score.
		FacebookSNS.Instance().PostScore(20);
	}
	
}
