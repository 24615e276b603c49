// Stand-in for the ad service's manager (not rebuilt): a request to show an ad is only logged.
using UnityEngine;

public class AdsManager
{
	static readonly AdsManager shared = new AdsManager();

	public static AdsManager SharedObject() { return shared; }

	public void ShowAdmobInterstitial() { Engine.Write("ShowAdmobInterstitial"); }
}
