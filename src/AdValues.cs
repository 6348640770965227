/*
 * Loads a bottom banner and an interstitial through Google Mobile Ads when the component wakes,
 * keeping the interstitial in a static field that ShowInterstitial shows from anywhere. Closing a
 * shown interstitial destroys it and loads a replacement.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdValues : MonoBehaviour
{


    public static string adBannerId = "ca-app-pub-0000000000000000/0000000000";
	public static string adInterId = "ca-app-pub-0000000000000000/1111111111";


	static InterstitialAd interstitial;

	void Awake(){
		LoadBanner ();
		LoadInterstitial ();

		Amplitude amplitude = Amplitude.Instance;
		amplitude.init("YOUR_AMPLITUDE_API_KEY");
	}
	public static void LoadBanner(){
		BannerView bannerView = new BannerView (adBannerId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
	}
	public static void LoadInterstitial(){
		interstitial = new InterstitialAd (adInterId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
		interstitial.OnAdClosed += Interstitial_OnAdClosed;
	}
	static void Interstitial_OnAdClosed (object sender, EventArgs e)
	{
		// Detaching first keeps one handler per ad, and LoadInterstitial attaches it again to the
		// new ad.
		interstitial.OnAdClosed -= Interstitial_OnAdClosed;
		interstitial.Destroy ();
		LoadInterstitial ();
	}

	public static void ShowInterstitial(){
		interstitial.Show ();
	}
}
