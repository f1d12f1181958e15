// Stand-in for the AdmobAd ad plug-in, not the ad service: it logs what it received through Debug.Log.
using UnityEngine;

public class AdmobAd {
	public enum AdLayout { Bottom }

	static AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance () { return instance; }

	public void RepositionBannerAd (AdLayout layout, int x, int y)
	{
		Debug.Log ("AdmobAd.RepositionBannerAd(" + layout + ", " + x + ", " + y + ")");
	}
}
