/*
 * Opens the menu scene through GameScenes with 5 gold in the cached gang and the flow string
 * "Menu", then drives IAPScreenManager through messages and direct calls. The screen and its
 * panels slide between an on-screen position at the origin and an off-screen one at y = -20. Moves
 * are given up to 0.3 seconds of run time before positions are read. Analytics design events and
 * billing results are read from the captured log.
 */
using UnityEngine;
using Xunit;

public class StoreScreenTests
{
    static readonly Vector3 OnScreen = Vector3.zero, OffScreen = new Vector3(0, -20, 0);

    static IAPScreenManager OpenMenu()
    {
        EngineHost.Reset();
        Constants.CachedServerData_GangBO = new gangBO { gold = 5 };
        Constants.EventFlowString = "Menu";
        GameScenes.Register();
        Application.LoadLevel(Constants.SceneName.Menu);
        EngineHost.Step();
        EngineHost.Step();
        return Object.FindObjectOfType<IAPScreenManager>();
    }

    [Fact]
    public void ShowsLocalPrices_OpensTheCoinPanelDirectly_AsksForOffersUnpaid()
    {
        // The price list is read when the menu opens, so clearing it afterwards keeps the shown
        // local price. An item with no entry shows $0.99.
        Constants.InApp_PriceList["cg.gold1"] = "1,09 EUR";
        IAPScreenManager screen = OpenMenu();
        Constants.InApp_PriceList.Clear();
        Assert.Equal("1,09 EUR", screen.inAppPrices[0].priceText.text);
        Assert.Equal("$0.99", screen.inAppPrices[1].priceText.text);

        // onDirectCoins opens the screen with the coin panel already shown and its button moved
        // off screen, and logs the flow with ":AddGold" appended.
        string sent = TestHost.Capture(() => screen.gameObject.SendMessage("onDirectCoins"));
        EngineHost.Run(0.3f);
        Assert.True(screen.MenuScript.isIAPView);
        Assert.Equal(OnScreen, screen.IAPScreen.transform.position);
        Assert.Equal(OnScreen, screen.CoinsPanel.transform.position);
        Assert.Equal(OffScreen, screen.CoinsButton.transform.position);
        Assert.Contains("design Menu:AddGold", sent);

        // Without a completed payment, the first offer logs a not-paid billing result and design
        // events for both the menu flow and the store flow, and the coins stay at 5.
        sent = TestHost.Capture(() => screen.gameObject.SendMessage("Offer1Selected"));
        Assert.Contains("[Billing] cg.gold1: not paid", sent);
        Assert.Contains("design Menu:AddGold:Gold15", sent);
        Assert.Contains("design Store:Cash:cg.gold1", sent);
        Assert.Equal("Store:Cash:cg.gold1", InAppHandler.GA_EventFlowString);
        Assert.Equal(5, Constants.getPlayerCoins());

        // Remove-ads logs a flow rooted at Level1 and leaves ads switched on.
        sent = TestHost.Capture(() => screen.gameObject.SendMessage("removeAdsSelected"));
        Assert.Contains("design Level1:Store:RemoveAds", sent);
        Assert.False(PreferenceManager.AdsRemoved);
    }

    [Fact]
    public void BackClosesWhatIsOpen_ADirectPanelWithTheScreen_AnInnerPanelAlone_ThenTheScreen()
    {
        IAPScreenManager screen = OpenMenu();
        // Back from a panel opened directly closes the panel and the whole screen together.
        screen.onDirectCash();
        screen.onBACK();
        Assert.Equal(OffScreen, screen.IAPScreen.transform.position);
        Assert.Equal(OffScreen, screen.CashPanel.transform.position);

        // The screen is brought back on screen so the next case starts from an open screen.
        screen.IAPScreen.MoveToPostion(0, false, 0);
        // Back from a panel opened inside the screen closes only that panel, brings its button
        // back and logs the main menu store event.
        screen.onGetCash();
        EngineHost.Run(0.3f);
        Assert.Equal(OnScreen, screen.CashPanel.transform.position);
        string sent = TestHost.Capture(screen.onBACK);
        EngineHost.Run(0.3f);
        Assert.Equal(OffScreen, screen.CashPanel.transform.position);
        Assert.Equal(OnScreen, screen.CashButton.transform.position);
        Assert.Equal(OnScreen, screen.IAPScreen.transform.position);
        Assert.Contains("design " + GAManager.MainMenu_Store, sent);

        // With the current view at LEVELSMAIN, back closes the screen itself and logs the mission
        // screen event.
        screen.MenuScript.currentView = MainMenu.View.LEVELSMAIN;
        sent = TestHost.Capture(screen.onBACK);
        Assert.False(screen.MenuScript.isIAPView);
        Assert.Equal(OffScreen, screen.IAPScreen.transform.position);
        Assert.Contains("design " + GAManager.Menu_MissionScreen, sent);
    }
}
