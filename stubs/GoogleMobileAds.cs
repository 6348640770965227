// Stand-in for the AdMob SDK (Google Mobile Ads): ads are printed instead of loaded and shown, and
// a shown interstitial is closed at once, as the player closing it would.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob banner loads " + adUnitId);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob interstitial loads " + adUnitId);
		}

		public void Show()
		{
			Console.WriteLine("AdMob interstitial shows " + adUnitId);
			if (OnAdClosed != null)
			{
				OnAdClosed(this, EventArgs.Empty);
			}
		}

		public void Destroy()
		{
			Console.WriteLine("AdMob interstitial destroyed " + adUnitId);
		}
	}
}
