// Stand-in for the Unity Ads SDK: a video is printed instead of shown, and counts as watched to
// the end once the SDK is initialized.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Console.WriteLine("Unity Ads initialized for game " + gameId + (testMode ? " in test mode" : ""));
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show(ShowOptions options)
		{
			Console.WriteLine("Unity Ads shows a video");
			options.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
