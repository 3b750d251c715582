// Stand-ins for the ad services (Unity Ads, Heyzap, StartApp) and the RAIN AI plug-in's namespaces.
// No network: an ad that is shown is a line in the player's log.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;
		public static void Initialize(string gameId) => initialized = true;
		public static bool IsReady() => initialized;
		public static void Show() => Debug.Log("Unity ad shown");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		internal static bool started;
		public static void start(string publisherId, int options) => started = true;
	}

	public static class HZVideoAd
	{
		static bool fetched;
		public static void fetch() => fetched = HeyzapAds.started;
		public static bool isAvailable() => fetched;
		public static void show()
		{
			if (fetched) Debug.Log("Heyzap video ad shown");
			fetched = false;
		}
	}

	/// <summary>Nothing fetches an incentivized ad, so none is ever available.</summary>
	public static class HZIncentivizedAd
	{
		public static bool IsAvailable() => false;
	}

	public static class HZInterstitialAd
	{
		public static void Show()
		{
			if (HeyzapAds.started) Debug.Log("Heyzap interstitial ad shown");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;
		public static void loadAd() => loaded = true;
		/// <summary>Shows the loaded back ad and says so; false when none is loaded.</summary>
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded) return false;
			Debug.Log("StartApp back ad shown");
			loaded = false;
			return true;
		}
	}
}

// The scripts only import these namespaces; a namespace needs a type to be seen from another assembly.
namespace RAIN.Perception { class Namespace { } }
namespace RAIN.Animation { class Namespace { } }
namespace RAIN.BehaviorTrees { class Namespace { } }
