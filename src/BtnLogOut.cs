/*
 * On mouse release, logs the player out through FacebookSNS.
 */
using UnityEngine;

public class BtnLogOut : MonoBehaviour {
	
	void OnMouseUp() {
		FacebookSNS.Instance().Logout();
	}
	
}
