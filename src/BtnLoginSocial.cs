/*
 * On mouse release, starts the login through FacebookSNS.
 */
using UnityEngine;

public class BtnLoginSocial : MonoBehaviour {
	
	void OnMouseUp() {
		FacebookSNS.Instance().Login();
	}
	
}
