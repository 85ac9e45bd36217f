// Stand-in for the MoPub plugin's manager: the state of the one interstitial ad.
public class MoPubManager
{
    public enum INTERSTITIAL_STATES
    {
        NONE,
        LOADED
    }

    public static INTERSTITIAL_STATES INTERSTITIAL_AD_STATE = INTERSTITIAL_STATES.NONE;
}
