/*
 * Base for switchable UI screens: Show activates this one, hides the current screen and records
 * itself as current, then counts the switch. Every second switch shows an ad, the Dordevel one
 * when it is ready, else the AdValues interstitial.
 */
using UnityEngine;
using Dordevel;
using GoogleMobileAds;

public class Screen : MonoBehaviour
{

	private static int adCount = 0;

	public virtual void Show ()
	{
		gameObject.SetActive (true);
		if (ScreenController.Instance.currentScreen == this) {
			return;
		}
		ScreenController.Instance.currentScreen.Hide();
		ScreenController.Instance.currentScreen = this;
		showAd ();
	}

	public virtual void Hide (){
		gameObject.SetActive (false);
	}

	public void ShowNext(Screen next){
		Hide ();
		next.Show ();
	}

	void showAd(){
		adCount++;
		if(adCount % 2 != 0) return;
		if (DordevelAds.isAdReady) {
			DordevelAds.ShowAd ();
		}else{
			AdValues.ShowInterstitial();
		}
	}

}
