// Stand-in for Google Mobile Ads' demo script: it shows no ad and prints each change of the banner's and the
// interstitial's state; an interstitial shows once for each request.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	string banner;
	bool interstitial;

	public void RequestBanner()
	{
		banner = "requested";
		Console.WriteLine("ad: banner requested");
	}

	public void ShowBanner()
	{
		bannerstate("shown");
	}

	public void HideBanner()
	{
		bannerstate("hidden");
	}

	void bannerstate(string state)
	{
		if (banner != null && banner != state)
			Console.WriteLine("ad: banner " + (banner = state));
	}

	public void RequestInterstitial()
	{
		if (!interstitial)
			Console.WriteLine("ad: interstitial requested");
		interstitial = true;
	}

	public void ShowInterstitial()
	{
		if (interstitial)
			Console.WriteLine("ad: interstitial shown");
		interstitial = false;
	}
}
