/*
 * Initializes Unity Ads with the inspector's game id where the platform supports it, and shows an
 * ad whose callback adds 100 to GameValues.Money only for a finished view.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;


public class UnityAdsExample : MonoBehaviour
{
	public string gameId;
	public bool TestMode;
	public string zoneId;	

	void Start()
	{

		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId, TestMode);
		}
	}
	public bool isReady(){
		return Advertisement.IsReady ();
	}

	public void ShowAdCoins()
	{
		ShowOptions options = new ShowOptions { resultCallback = HandleShowResultCoins };
		Advertisement.Show(options);
	}

	static void HandleShowResultCoins(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			GameValues.Money+=100;
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		default:
			// Any result outside the three known values throws.
			throw new ArgumentOutOfRangeException ("result", result, null);
		}
	}
}
