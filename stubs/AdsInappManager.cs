// Stand-in for the ads and in-app purchase service: writes what it would do.
using System;
using UnityEngine;

public class AdsInappManager : MonoBehaviour {

	public void hideBannerAd()
	{
		Console.WriteLine("banner ad hidden");
	}

	public void showInterstitialAd()
	{
		Console.WriteLine("interstitial ad shown");
	}

	public void showMoreApps()
	{
		Console.WriteLine("more apps shown");
	}

	public void showRateUs()
	{
		Console.WriteLine("rate us shown");
	}

	public void ShowPrivacyPolicy()
	{
		Console.WriteLine("privacy policy shown");
	}

	public void showAppOfTheDay()
	{
		Console.WriteLine("app of the day shown");
	}
}
