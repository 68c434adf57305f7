/*
 * Keeps the latest awoken instance in a static field and shows Appodeal interstitials.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class AdManager : MonoBehaviour {

	public static AdManager instance;

	void Awake () {
		instance = this;
	}
	public void ShowInterstitial()
	{
		Appodeal.show(Appodeal.INTERSTITIAL);
	}
}
