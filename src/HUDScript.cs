using UnityEngine;

public class HUDScript : MonoBehaviour {

	// Static, so that the social scene's BtnPostScore reads it after the scene load.
	public static int playerScore;

	void Start () {
		playerScore = 0;
	}

	public void IncreaseScore (int amount) {
		playerScore += amount;
	}
}
