// Stand-in for Unity Ads (UnityEngine.Advertisements), not the ad service: no ad is fetched or
// played; Show prints the placement and reports result at once.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>An ad is ready once this is set; a test may clear it.</summary>
		public static bool isInitialized;
		/// <summary>What a shown ad reports; a test may set another.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize (string gameId) => isInitialized = true;
		public static bool IsReady (string placementId) => isInitialized;
		public static void Show (string placementId, ShowOptions options = null)
		{
			Console.WriteLine ("Ad " + placementId);
			options?.resultCallback?.Invoke (result);
		}
	}
}
