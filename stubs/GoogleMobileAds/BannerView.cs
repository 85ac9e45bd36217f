// Stand-in for the Google Mobile Ads banner: shown or hidden; no ad is fetched or drawn.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public bool IsShown { get; private set; }

        public void Show()
        {
            IsShown = true;
        }

        public void Hide()
        {
            IsShown = false;
        }
    }
}
