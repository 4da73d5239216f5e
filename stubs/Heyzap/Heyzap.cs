// Stand-in for the Heyzap ad SDK, which these machines lack: there is no ad network. start records that
// the SDK was started; show prints that an interstitial was asked for.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 1;
	public static bool started;

	public static void start(string publisherId, int flags) {
		started = true;
	}
}

public static class HZInterstitialAd {
	public static void show(string tag) {
		Console.WriteLine("ad: interstitial \"" + tag + "\" asked for");
	}
}
