// Stand-ins for the ad and analytics plug-ins (Google Mobile Ads, Chartboost, Heyzap, Flurry and
// Google Analytics v3): no ad network or tracker is reached; each call prints on one line what it
// would show or send.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdPosition position;

		/// <summary>
		/// The banner size is dropped and only the unit id and position are kept for printing,
		/// unlike the plug-in, which requests a banner of that size.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { Console.WriteLine("[ads] AdMob banner " + adUnitId + " requested"); }
		public void Show() { Console.WriteLine("[ads] AdMob banner shown at " + position); }
	}

	// An interstitial shows once for each load.
	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) {
			loaded = true;
			Console.WriteLine("[ads] AdMob interstitial " + adUnitId + " requested");
		}

		public void Show() {
			Console.WriteLine(loaded ? "[ads] AdMob interstitial shown" : "[ads] AdMob interstitial not loaded");
			loaded = false;
		}

		public void Destroy() { Console.WriteLine("[ads] AdMob interstitial " + adUnitId + " destroyed"); }
	}
}

namespace ChartboostSDK {
	public enum CBLocation { Default }

	public class Chartboost {
		public static void cacheInterstitial(CBLocation location) { Console.WriteLine("[ads] Chartboost interstitial cached at " + location); }
		public static void showInterstitial(CBLocation location) { Console.WriteLine("[ads] Chartboost interstitial shown at " + location); }
	}
}

public class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	/// <summary>
	/// The options flags are ignored here, unlike the Heyzap plug-in, which applies them when it
	/// starts.
	/// </summary>
	public static void start(string publisherId, int options) { Console.WriteLine("[ads] Heyzap started for " + publisherId); }
}

public class HZInterstitialAd {
	public static void show(string tag) { Console.WriteLine("[ads] Heyzap interstitial shown (" + tag + ")"); }
}

public class FlurryAgent {
	public static readonly FlurryAgent Instance = new FlurryAgent();
	public void onStartSession(string apiKey) { Console.WriteLine("[analytics] Flurry session started for " + apiKey); }
}

public enum Fields { SCREEN_NAME }

public class EventHitBuilder {
	public string category = "", action = "";

	public EventHitBuilder SetEventCategory(string eventCategory) {
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction) {
		action = eventAction;
		return this;
	}
}

// Values set on the tracker go with every later hit.
public class GoogleAnalyticsV3 : MonoBehaviour {
	readonly Dictionary<Fields, object> tracker = new Dictionary<Fields, object>();

	public void StartSession() { Console.WriteLine("[analytics] session started"); }
	public void Dispose() { Console.WriteLine("[analytics] session ended"); }
	public void LogScreen(string title) { Console.WriteLine("[analytics] screen " + title); }
	public void SetOnTracker(Fields field, object value) { tracker[field] = value; }

	public void LogEvent(EventHitBuilder builder) {
		object screen;
		tracker.TryGetValue(Fields.SCREEN_NAME, out screen);
		Console.WriteLine("[analytics] event " + builder.category + "/" + builder.action + " on screen " + screen);
	}
}
