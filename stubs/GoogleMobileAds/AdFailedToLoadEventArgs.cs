// Stand-in for the Google Mobile Ads failure arguments: why an ad did not load.
namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : System.EventArgs
    {
        public string Message { get; set; }
    }
}
