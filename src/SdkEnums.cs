/*
 * Enums for ad zone types, ad networks, analytics choices, Android stores and banner sizes.
 * AdNetwork uses EMPTY = -1 and skips the values 1 and 3.
 */
using UnityEngine;

public enum ADCVideoZoneType {
	None=0,
	Interstitial=1,
	V4VC=2
}

public enum AdNetwork {
	EMPTY=-1,
	ADMOBINTERSTITIAL=0,
	LEADBOLTINTERSTITIAL=2,
	LEADBOLTVIDEO=4,
	CHARTBOOST=5,
	CHARTBOOSTMOREAPPS=6,
	HEYZAP=7,
	REVMOB=8,
	ADCOLONY=9,
	UNITYADS=10
}

public enum Analytics {
	NoAnalytics=0,
	Google=1,
	Flurry=2
}

public enum AndroidStore {
	Google=1,
	Amazon=2
}

public enum BannerSize {
	Banner=0,
	MediumRectangle=1,
	IABBanner=2,
	Leaderboard=3,
	SmartBanner=4
}
