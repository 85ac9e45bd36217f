/*
 * Drives the in-app purchase screen of the main menu. It fills price labels from a shared price
 * table and slides the coin and cash panels, their two selector buttons and the whole screen in
 * and out through MoveToPostion calls. Each offer choice goes to InAppHandler, with flow tags
 * appended to the Constants event-flow string and analytics events logged. The private Scene field
 * is the shared state: the open methods set it to 1 or 2, and onBACK reads it to decide what to
 * restore, what to log and where Scene goes next.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class IAPScreenManager : MonoBehaviour {
    public AnimateTweenUsingPositionArray CoinsPanel;
    public AnimateTweenUsingPositionArray CashPanel;
    public AnimateTweenUsingPositionArray CoinsButton;
    public AnimateTweenUsingPositionArray CashButton;
    public AnimateTweenUsingPositionArray IAPScreen;
    
    /// <summary>
    /// Navigation state read by onBACK: 0 is the main menu, 1 means a panel was opened from the
    /// store's coin/cash buttons, 2 means a panel was opened directly with the whole IAP screen; it
    /// starts at 0 as an int field default.
    /// </summary>
    int Scene;
    public MainMenu MenuScript;

    /// <summary>
    /// Inspector-filled pairs of store product id and the TextMesh that shows its localized price.
    /// </summary>
    public InappProduct[] inAppPrices;

    [Serializable]
    public class InappProduct {
        public string productId;
        public TextMesh priceText;

    }

    /// <summary>
    /// Overwrites a label only when its productId is a key in Constants.InApp_PriceList, so
    /// products without a fetched price keep whatever text the label already had.
    /// </summary>
    public void getLocalPrices() {

        // An empty price table skips the update loop entirely; the logging loop below then simply
        // prints nothing.
        if (Constants.InApp_PriceList.Count > 0) {
            for (int i = 0; i < inAppPrices.Length; i++) {
                if (Constants.InApp_PriceList.ContainsKey(inAppPrices[i].productId)) {
                    inAppPrices[i].priceText.text = Constants.InApp_PriceList[inAppPrices[i].productId];
                }
            }
        }
        // Dumps every key/value pair of the table to the Unity console, whether or not a label
        // matched it.
        foreach (KeyValuePair<string, string> p in Constants.InApp_PriceList) {
            Debug.Log(p.Key + " _____ " + p.Value);
        }


    }



	// Use this for initialization
	void Start () {
        // Prices are applied once here; if the price table is filled later, getLocalPrices has to
        // be called again to refresh the labels.
        getLocalPrices();
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    /// <summary>
    /// Opens the coin panel from inside the store: panel to index 0, both selector buttons to index
    /// 1, with float arguments 0.3, 0.2 and 0; Scene 1 makes onBACK return to the button choice
    /// rather than leave the store.
    /// </summary>
    public void onGetCoins()
    {
        Scene = 1;
        CoinsPanel.MoveToPostion(0, false, 0.3f);
        CoinsButton.MoveToPostion(1, false, 0.2f);
        CashButton.MoveToPostion(1, false, 0f);
        Constants.EventFlowString += ":AddGold";
        Constants.ReportEventFlowString();
        GAManager.Instance.LogDesignEvent(GAManager.Store_Coins);
    }

    /// <summary>
    /// Same movements as onGetCoins() without the flow-string and analytics calls; the bool is
    /// never read, so true and false behave alike.
    /// </summary>
    public void onGetCoins(bool noLogs)
    {
        Scene = 1;
        CoinsPanel.MoveToPostion(0, false, 0.3f);
        CoinsButton.MoveToPostion(1, false, 0.2f);
        CashButton.MoveToPostion(1, false, 0f);
    }

    /// <summary>
    /// Cash counterpart of onGetCoins, differing only in the panel moved and the ":AddCash" tag and
    /// Store_Cash event.
    /// </summary>
    public void onGetCash()
    {
        Scene = 1;
        CashPanel.MoveToPostion(0, false, 0.3f);
        CoinsButton.MoveToPostion(1, false, 0.2f);
        CashButton.MoveToPostion(1, false, 0f);
        Constants.EventFlowString += ":AddCash";
        Constants.ReportEventFlowString();
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash);
    }

    /// <summary>
    /// Opens the coin panel straight from outside the store: hides the cash panel and both buttons
    /// at once, then brings in the IAP screen and coin panel, and sets isIAPView so MainMenu knows
    /// the screen is up; Scene 2 makes onBACK close everything.
    /// </summary>
    public void onDirectCoins()
    {
        Scene = 2;
        MenuScript.isIAPView = true;
        CashPanel.MoveToPostion(1, false, 0f);
        CoinsButton.MoveToPostion(1, false, 0f);
        CashButton.MoveToPostion(1, false, 0f);
        IAPScreen.MoveToPostion(0, false, 0.2f);
        CoinsPanel.MoveToPostion(0, false, 0.2f);
        Constants.EventFlowString += ":AddGold";
        Constants.ReportEventFlowString();
        // Passes the second flow string by reference with the tags ":AddGold" and ":Play"; unlike
        // onGetCoins, no GAManager design event is logged on this path.
        Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":AddGold", ":Play");
    }
    /// <summary>
    /// Same movements as onDirectCoins() with no flow-string or analytics calls; the bool is never
    /// read.
    /// </summary>
    public void onDirectCoins(bool nolog)
    {
        Scene = 2;
        MenuScript.isIAPView = true;
        CashPanel.MoveToPostion(1, false, 0f);
        CoinsButton.MoveToPostion(1, false, 0f);
        CashButton.MoveToPostion(1, false, 0f);
        IAPScreen.MoveToPostion(0, false, 0.2f);
        CoinsPanel.MoveToPostion(0, false, 0.2f);
    }

    /// <summary>
    /// Cash counterpart of onDirectCoins, hiding the coin panel instead and bringing in the cash
    /// panel.
    /// </summary>
    public void onDirectCash()
    {
        Scene = 2;
        MenuScript.isIAPView = true;
        CoinsPanel.MoveToPostion(1, false, 0f);
        CoinsButton.MoveToPostion(1, false, 0f);
        CashButton.MoveToPostion(1, false, 0f);
        IAPScreen.MoveToPostion(0, false, 0.2f);
        CashPanel.MoveToPostion(0, false, 0.2f);
        Constants.EventFlowString += ":AddCash";
        Constants.ReportEventFlowString();
        Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":AddCash", ":Play");
    }

    /// <summary>
    /// Back handler whose result depends on Scene: 0 leaves the IAP screen entirely, 2 closes a
    /// directly opened panel and the screen, and 1 steps back from a panel to the coin/cash button
    /// choice.
    /// </summary>
    public void onBACK()
    {
        if (Scene == 0) //Main menu
        {
            if (MenuScript != null)
                MenuScript.isIAPView = false;
            IAPScreen.MoveToPostion(1, false, 0f);
            CoinsButton.MoveToPostion(0, false, 0.2f);
            CashButton.MoveToPostion(0, false, 0.2f);

            // Logs which menu the player returns to, chosen from MainMenu.currentView; views other
            // than START, LEVELSMAIN and StoreCategory log nothing.
            if (MenuScript.currentView == MainMenu.View.START) //main menu
                GAManager.Instance.LogDesignEvent(GAManager.MainMenu);
            else if (MenuScript.currentView == MainMenu.View.LEVELSMAIN) //Mission select
                GAManager.Instance.LogDesignEvent(GAManager.Menu_MissionScreen);
            else if (MenuScript.currentView == MainMenu.View.StoreCategory) //gunshop
                GAManager.Instance.LogDesignEvent(GAManager.Menu_Gunshop);
        }
        else if (Scene == 2)
        {
            // Scene 2 case: resets to 0 and hides both panels and the screen, so a later back
            // press takes the Scene 0 path.
            Scene = 0;
            MenuScript.isIAPView = false;
            CoinsPanel.MoveToPostion(1, false, 0f);
            CashPanel.MoveToPostion(1, false, 0f);
            IAPScreen.MoveToPostion(1, false, 0f);
            CoinsButton.MoveToPostion(0, false, 0.2f);
            CashButton.MoveToPostion(0, false, 0.2f);
            GAManager.Instance.LogDesignEvent(GAManager.MainMenu_Store);
        }
        else
        {
            Scene = 0;
            // Scene 1 case: the IAP screen itself stays open, so isIAPView remains true while the
            // buttons return to index 0 and both panels leave.
            MenuScript.isIAPView = true;
            CoinsButton.MoveToPostion(0, false, 0.2f);
            CashButton.MoveToPostion(0, false, 0.2f);
            CoinsPanel.MoveToPostion(1, false, 0f);
            CashPanel.MoveToPostion(1, false, 0f);
            GAManager.Instance.LogDesignEvent(GAManager.MainMenu_Store);
        }
    }



    // IAPs ------------------------------------ Coins and Cash
    void Offer1Selected() {
        // Each offer method starts the matching InAppHandler purchase, appends a flow tag, stores
        // the analytics id in InAppHandler.GA_EventFlowString and logs the same id as a design
        // event.
        InAppHandler.Purchase_Coins1();
        Constants.EventFlowString += ":Gold15";
        Constants.ReportEventFlowString();
        // The id is built as Store_Cash followed by the product suffix, so this offer stores and
        // logs Store_Cash + ":cg.gold1".
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold1";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold1");
    }
    void Offer2Selected() {
        InAppHandler.Purchase_Coins2();
        Constants.EventFlowString += ":Gold40";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold2";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold2");
    }
    void Offer3Selected() {
        InAppHandler.Purchase_Coins3();
        Constants.EventFlowString += ":Gold80";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold3";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold3");
    }
    void Offer4Selected() {
        InAppHandler.Purchase_Coins4();
        Constants.EventFlowString += ":Gold160";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold4";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold4");
    }
    void Offer5Selected() {
        InAppHandler.Purchase_Coins5();
        Constants.EventFlowString += ":Gold250";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold5";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold5");
    }
    void Offer6Selected() {
        InAppHandler.Purchase_Coins6();
        Constants.EventFlowString += ":Gold450";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold6";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold6");
    }
    void Offer6aSelected() {
        InAppHandler.Purchase_Coins7();
        Constants.EventFlowString += ":Gold700";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold7";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold7");
    }
    void Offer6bSelected() {
        InAppHandler.Purchase_Coins8();    
        Constants.EventFlowString += ":Gold1000";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.gold8";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.gold8");
    }
    /// <summary>
    /// Offers 7 to 9 set and log the analytics id but append no flow tag; from Offer10 on, the cash
    /// offers append one like the gold offers do.
    /// </summary>
    void Offer7Selected() {
        InAppHandler.Purchase_Cash1();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash1";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash1");
    }
    void Offer8Selected() {
        InAppHandler.Purchase_Cash2();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash2";

        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash2");
    }
    void Offer9Selected() {
        InAppHandler.Purchase_Cash3();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash3";

        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash3");
    }
    void Offer10Selected() {
        InAppHandler.Purchase_Cash4();
        Constants.EventFlowString += ":Cash22080";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash4";

        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash4");
    }
    void Offer11Selected() {
        InAppHandler.Purchase_Cash5();
        Constants.EventFlowString += ":Cash34500";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash5";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash5");
    }
    void Offer12Selected() {
        InAppHandler.Purchase_Cash6();
        Constants.EventFlowString += ":Cash62100";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash6";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash6");
    }
    void Offer12aSelected() {
        InAppHandler.Purchase_Cash7();
        Constants.EventFlowString += ":Cash96600";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash7";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash7");
    }
    void Offer12bSelected() {
        InAppHandler.Purchase_Cash8();
        Constants.EventFlowString += ":Cash138000";
        Constants.ReportEventFlowString();
        InAppHandler.GA_EventFlowString = GAManager.Store_Cash + ":cg.cash8";
        GAManager.Instance.LogDesignEvent(GAManager.Store_Cash + ":cg.cash8");
    }

    void removeAdsSelected() {

        InAppHandler.Purchase_AdRemoval();

        // Logs straight through GameAnalytics rather than GAManager, with the current level in the
        // id: at level 5 the event is "Level5:Store:RemoveAds".
        GameAnalytics.NewDesignEvent("Level" + PreferenceManager.getLevelNumber().ToString() + ":Store:RemoveAds");
    }



}
