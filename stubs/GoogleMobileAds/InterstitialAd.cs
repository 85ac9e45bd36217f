// Stand-in for the Google Mobile Ads interstitial; no ad is fetched or shown.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
    }
}
