/*
 * When an ad is shown, docks the banner at the bottom and lowers this object.
 */
using UnityEngine;

public class OnAdShownScript : MonoBehaviour {

	void OnAdShown() {
		AdmobAd.Instance().RepositionBannerAd(AdmobAd.AdLayout.Bottom, Screen.width/2, Screen.height/2);
	
		transform.position = new Vector2(transform.position.x,-3.6f);
	}
	
}
