using UnityEngine;
using GameAnalyticsSDK;

/// <summary>
/// Analytics singleton kept across scene loads; the static strings are ':'-separated design event
/// names.
/// </summary>
public class GAManager :SingeltonBase<GAManager> {

	const string cartType = "Shop";

	//DesignEvents

	public static string Splash="Splash";
	public static string MainMenu="Splash:MainMenu";
	public static string MainMenu_Store= "Splash:MainMenu:Store";
	public static string MainMenu_PlayButton = "Splash:MainMenu:Play";
	public static string Menu_MissionScreen = "Splash:MainMenu:Play:MissionScreen";
	/// <summary>
	/// Has a {0} slot for the mission number: string.Format(Menu_MissionStart, 3) ends in
	/// "Mission3".
	/// </summary>
	public static string Menu_MissionStart="Splash:MainMenu:Play:MissionScreen:Mission{0}";

	public static string Gameplay_Mission="Mission";
	public static string Gameplay_MissionBrgin="Mission:Begin";
	public static string Gameplay_EnemyKilled="Mission:EnemyKilled";
	public static string Gameplay_Success="Mission:Complete";
	public static string Gameplay_Fail="Mission:Fail";

	public static string Menu_Gunshop = "Splash:MainMenu:Play:MissionScreen:Gunshop";

	public static string Store_Cash="Store:Cash";
	public static string Store_Coins="Store:Coins";
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}//Update over

	/// <summary>
	/// Logs the business event.
	/// </summary>
	/// <param name="amount">Amount in cents.</param>
	/// <param name="itemType">Item type.</param>
	/// <param name="receipt">Purchase receipt string.</param>
	/// <param name="signature">Purchase signature.</param>
	public void LogBusinessEvent(int amount,string itemType,string itemId, string receipt,string signature)
	{
		// The cart type is always "Shop"; amount goes through unchanged, in cents.
		GameAnalytics.NewBusinessEventGooglePlay(Constants.INAPP_CURRENCY,amount,itemType,itemId,cartType,receipt,signature);
	}//LogBusinessEvent Over

	/// <summary>
	/// Puts the design events to the GameAnalytics server.
	/// </summary>
	/// <param name="eventName">The event name to send. Recoomended is, seperate by ':'.</param>
	public void LogDesignEvent(string eventName)
	{
		GameAnalytics.NewDesignEvent(eventName);
	}//LogDesignEvent Over

	public void LogErrorEvent(string error)
	{
		// Only the exact lowercase names critical, debug, error, info and warning are sent, with
		// the name itself as the message; any other text is dropped and null throws.
		if (error.Equals("critical"))
		{
			GameAnalytics.NewErrorEvent(GAErrorSeverity.Critical,error);
		}
		else if (error.Equals("debug"))
		{
			GameAnalytics.NewErrorEvent(GAErrorSeverity.Debug,error);
		}
		else if (error.Equals("error"))
		{
			GameAnalytics.NewErrorEvent(GAErrorSeverity.Error,error);
		}
		else if (error.Equals("info"))
		{
			GameAnalytics.NewErrorEvent(GAErrorSeverity.Info,error);
		}
		else if (error.Equals("warning"))
		{
			GameAnalytics.NewErrorEvent(GAErrorSeverity.Warning,error);
		}
	}//LogErrorEvent over
}//class over
