/*
 * Holds static ad settings and helpers that choose, load and show ads for the current level.
 * LoadMopub and ShowMopub read Constants.Selected_Level to pick either the MoPub video unit or the
 * interstitial unit. Both units share the single MoPubManager.INTERSTITIAL_AD_STATE, so a load is
 * requested only when that state is not LOADED, and a show happens only when it is. ShowMopub,
 * loadBanner and showAdmob return early when PreferenceManager.AdsRemoved is set. Placement tags
 * reach the UpsightAdmanager found by scene tag through ShowPHContent, and exceptions from the
 * MoPub calls are swallowed by empty catch blocks.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class AdManager
{

	public static bool isRateUsShowing=false;
	public static bool Islaunched=false;

    public const string TAPJOY_APP_SECRET_KEY   ="YOUR_TAPJOY_APP_SECRET_KEY";
	public const string TAPJOY_APP_ID           ="YOUR_TAPJOY_APP_ID";
	public const string TAPJOY_RECONNECT_ID     ="YOUR_TAPJOY_RECONNECT_ID";
	public static bool TAPJOY_INIT;

	public const string FB_LIKE                 	= "https://www.facebook.com";

	public const string CB_APPID                    ="YOUR_CHARTBOOST_APP_ID";
	public const string CB_APPSIGNATURE             = "YOUR_CHARTBOOST_APP_SIGNATURE";

	public const string HeyzapSDK_PublisherID      =	"YOUR_HEYZAP_PUBLISHER_ID";

    public const string AdMob_BannerAd 				= "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    public const string AdMob_AllInterstitial 		= "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

    /// <summary>
    /// Placement tags handed to ShowPHContent, which forwards them unchanged to the Upsight
    /// manager's content request.
    /// </summary>
    public const string PH_GAMELAUNCH 			    = "game_launch";
    public const string PH_GAMELAUNCH_ADS 			= "ads_game_launch";
    public const string PH_GAMERESUME 			    = "game_resume";
    public const string PH_LEVELCOMPLETE 			= "level_complete";
    public const string PH_STOREOPEN 				= "store_open";
    public const string PH_MAINMENU 				= "main_menu"; 
    public const string PH_MOPUB				    = "mopub_ads"; 
    public const string PH_MOREGAMES 				= "more_games"; 
    public const string PH_GANGWARSPROMO 			= "gangwars_promo"; 
    public const string PH_GANGWARSLEADERBOARDPROMO = "gangwars_leaderboard_promo"; 
    public const string PH_INAPPOPEN				= "iap_open"; 


    /**** Platform Managment Code ****/

    //Possible platform options to set to PLATFORM;
    public const int P_ANDROID = 0; //Android Market
	public const int P_AMAZON = 1; //Amazon Store

	public const int PLATFORM = P_ANDROID; //Change me to change target app store

	/*********************************/

    public const string MP_BannerAd = "YOUR_MOPUB_BANNER_AD_UNIT_ID";
	public const string MP_AllInterstitial = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID";
    public const string MP_VIDEO = "YOUR_MOPUB_VIDEO_AD_UNIT_ID";

	public static BannerView bannerView;

	public static InterstitialAd interstitial;
	public static bool isBannerLoaded = false;

	public static bool areAdsInitialized;
	public static bool isExitPressed;

	static public void RequestAdmobBanner() {
	}

	/// <summary>
	/// Does nothing while bannerView is null, so calling it before a banner exists is a no-op.
	/// </summary>
	static public void ShowAdmobBanner() {

		if(bannerView != null) {
			bannerView.Show();
		}
	}

	static public void HideAdmobBanner() {

		if(bannerView != null) {
			bannerView.Hide();
		}
	}

    /// <summary>
    /// Level 4 and every third level after it (7, 10, 13 ...) load the video unit, other levels
    /// above 1 load the interstitial, and levels 1 and below load nothing. Example: level 7 gives
    /// (7 - 4) % 3 == 0, so video; level 5 gives 1, so interstitial.
    /// </summary>
    static public void LoadMopub()
    {
        Debug.Log("Mopub load request");  
        if (Constants.Selected_Level >= 4 && (Constants.Selected_Level - 4) % 3 == 0)
            {
                Debug.Log("Mopub video request");
                AdManager.LoadMopubVideo();
            }
            else if (Constants.Selected_Level > 1)
            {
                AdManager.LoadMopubInterstitial();
                Debug.Log("Mopub full request");
            }
     }

    static public void ShowMopub()
    {
        // Unlike LoadMopub, this checks AdsRemoved, so an ad may still be requested but is not
        // shown from here.
        if (PreferenceManager.AdsRemoved) {
            return;
        }
        // The levels that load the video unit (4, 7, 10 ...) show it, all others the interstitial
        // unit; either one plays only if the shared state reads LOADED.
        if (Constants.Selected_Level >= 4 && (Constants.Selected_Level - 4) % 3 == 0)
            {
               AdManager.ShowMopubVideo();
            }else
            {
                 AdManager.ShowMopubInterstitial();
            }
    }

    static public void cacheChartBoost()
	{
	}

	static public void showChartBoost()
	{
	}

	static public void loadBanner()
	{
		if (PreferenceManager.AdsRemoved)
			return;
		
		try
		{
		}
		catch {}
		
	}

	static public void showAdmob()
	{
		if (PreferenceManager.AdsRemoved)
			return;
		try
		{
		}
		catch {}

	}

	/// <summary>
	/// Unlike loadBanner and showAdmob, this has no AdsRemoved check, so hiding runs even after ads
	/// are removed.
	/// </summary>
	static public void hideAdmob()
	{
		try
		{
			Debug.Log ("Banner is now Hide");
		}
		catch {}
		
	}

    /// <summary>
    /// Each call looks the manager up again through upSightAdmanager, so the tagged object must be
    /// present in the current scene.
    /// </summary>
    static public void ShowPHContent(string tag)
    {
        upSightAdmanager.SendContentRequest(tag);
    }

    /// <summary>
    /// Searches the scene by tag on every access rather than caching the component; with no object
    /// tagged UpsightManager, the GetComponent call throws.
    /// </summary>
    static public UpsightAdmanager upSightAdmanager
    {
        get
        {
            return GameObject.FindGameObjectWithTag("UpsightManager").GetComponent<UpsightAdmanager>();
        }
    }

    /// <summary>
    /// Shares INTERSTITIAL_AD_STATE with the video unit, so while either ad is loaded this requests
    /// nothing; any exception from the MoPub calls is swallowed.
    /// </summary>
    static public void LoadMopubInterstitial()
    { 
        try {
            if (MoPubManager.INTERSTITIAL_AD_STATE != MoPubManager.INTERSTITIAL_STATES.LOADED)
            {
                Debug.Log("Interstitial is now loading");
                MoPubAndroid.requestInterstitialAd(AdManager.MP_AllInterstitial, string.Empty);
            }else
            {
                Debug.Log("Interstitial is already loaded");
            }
        }catch { }
        
       
    }

	/// <summary>
	/// Instance handlers shaped for GoogleMobileAds events; HandleAdLoaded calls showAdmob, which
	/// returns early when AdsRemoved is set, and the others only log.
	/// </summary>
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdLoaded event received.");
		showAdmob();
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("HandleFailedToReceiveAd event received with message: "
		      + args.Message);
	}

	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdOpened event received");
	}

	private void HandleAdClosing(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdLeftApplication event received");
	}
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("HandleInterstitialFailedToLoad event received with message: "
		      + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialOpened event received");
	}

	private void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialLeftApplication event received");
	}

    static public bool showInterstatialWhenLoaded = false;


    /// <summary>
    /// Requests the video unit only while INTERSTITIAL_AD_STATE is not LOADED; since the
    /// interstitial uses the same state, an already loaded interstitial blocks this request.
    /// </summary>
    static public void LoadMopubVideo()
    {
        try
        {
            if (MoPubManager.INTERSTITIAL_AD_STATE != MoPubManager.INTERSTITIAL_STATES.LOADED)
            {
                Debug.Log("Video is now loading");
                MoPubAndroid.requestInterstitialAd(AdManager.MP_VIDEO, string.Empty);
            }
            else
            {
                Debug.Log("Video is already loaded");
            }
        }
        catch { }
    }

    /// <summary>
    /// Shows the video unit only when the shared state reads LOADED, otherwise logs that state; it
    /// does not check which unit was loaded.
    /// </summary>
    static public void ShowMopubVideo()
    {
        Debug.Log("Mopub video show");
        try
        {
            if (MoPubManager.INTERSTITIAL_AD_STATE == MoPubManager.INTERSTITIAL_STATES.LOADED)
            {
                Debug.Log("Interstitial is now Showing");
                MoPubAndroid.showInterstitialAd(AdManager.MP_VIDEO);
            }
            else
            {
                Debug.Log("Interstitial not loaded : " + MoPubManager.INTERSTITIAL_AD_STATE);
            }
        }
        catch { }
    }
    /// <summary>
    /// Same gate as ShowMopubVideo, but shows the interstitial unit; exceptions from the MoPub call
    /// are swallowed.
    /// </summary>
    static public void ShowMopubInterstitial()
    {
        Debug.Log("Mopub full show"); 
        try
        {
            if (MoPubManager.INTERSTITIAL_AD_STATE == MoPubManager.INTERSTITIAL_STATES.LOADED)
            {                
                Debug.Log("Interstitial is now Showing");
                MoPubAndroid.showInterstitialAd(AdManager.MP_AllInterstitial );
            }
            else
            {
                Debug.Log("Interstitial not loaded : "+MoPubManager.INTERSTITIAL_AD_STATE);
            }
        }
        catch { }
    }
}
