// Stand-in for the FacebookSNS social plug-in (sign-in and posting), not the service: each call
// logs what it received through Debug.Log.
using UnityEngine;

public class FacebookSNS {
	static FacebookSNS instance = new FacebookSNS ();

	public static FacebookSNS Instance () { return instance; }

	public void Login () { Debug.Log ("FacebookSNS.Login()"); }

	public void Logout () { Debug.Log ("FacebookSNS.Logout()"); }

	public void PostMessage (string message, string link, string linkName, string picture, string description)
	{
		Debug.Log ("FacebookSNS.PostMessage(" + string.Join (", ", message, link, linkName, picture, description) + ")");
	}

	public void PostScore (int score) { Debug.Log ("FacebookSNS.PostScore(" + score + ")"); }
}
