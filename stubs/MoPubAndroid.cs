// Stand-in for the MoPub ad network's Android bridge: a request is filled at once, a shown ad is
// used up; each call is printed.
public static class MoPubAndroid
{
    public static void requestInterstitialAd(string adUnitId, string keywords)
    {
        System.Console.WriteLine("[MoPub] request " + adUnitId);
        MoPubManager.INTERSTITIAL_AD_STATE = MoPubManager.INTERSTITIAL_STATES.LOADED;
    }

    public static void showInterstitialAd(string adUnitId)
    {
        System.Console.WriteLine("[MoPub] show " + adUnitId);
        MoPubManager.INTERSTITIAL_AD_STATE = MoPubManager.INTERSTITIAL_STATES.NONE;
    }
}
