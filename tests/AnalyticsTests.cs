/*
 * Checks the text of GAManager's design, business and error events in the captured log, and the
 * Constants helpers that grow the event-flow string and report it. The first test reaches
 * GAManager only through Instance after a reset, then expects that same object to be the one found
 * in the scene. The second test works first on a local flow string and then on
 * Constants.EventFlowString.
 */
using UnityEngine;
using Xunit;

public class AnalyticsTests
{
    [Fact]
    public void TheSingletonSendsBusinessDesignAndKnownErrorEvents()
    {
        EngineHost.Reset();
        string sent = TestHost.Capture(() =>
        {
            GAManager.Instance.LogDesignEvent(GAManager.MainMenu_Store);
            GAManager.Instance.LogBusinessEvent(99, "Coins", "cg.gold1", "receipt", "signature");
            GAManager.Instance.LogErrorEvent("warning");
            GAManager.Instance.LogErrorEvent("Warning");
        });

        Assert.Same(GAManager.Instance, Object.FindObjectOfType<GAManager>());
        Assert.Contains("design Splash:MainMenu:Store", sent);
        // The expected line carries the currency USD and the item type Shop, neither of which is
        // passed in; the receipt and signature are not part of the checked text.
        Assert.Contains("business USD 99 Coins cg.gold1 Shop", sent);
        Assert.Contains("error Warning warning", sent);
        // Splitting on "error " gives two parts only when it occurs exactly once, so just one of
        // the two LogErrorEvent calls may send an event.
        Assert.Equal(2, sent.Split("error ").Length);
    }

    [Fact]
    public void FlowStringsAreAppendedOnceOrAfterTheirRoot_AndNotReportedFromAColon()
    {
        string flow = "Splash";
        string sent = TestHost.Capture(() =>
        {
            // The repeated ":Play" is appended once. ":Store" is skipped because ":Gunshop" is not
            // in the flow, and ":AddGold" is added because ":Play" is, giving Splash:Play:AddGold.
            Constants.AppendAndLog(ref flow, ":Play");
            Constants.AppendAndLog(ref flow, ":Play");
            Constants.AppendIfContainsAndLog(ref flow, ":Store", ":Gunshop");
            Constants.AppendIfContainsAndLog(ref flow, ":AddGold", ":Play");
        });
        Assert.Equal("Splash:Play:AddGold", flow);
        // Parts minus one counts the design events: one for each string actually appended.
        Assert.Equal(2, sent.Split("design ").Length - 1);

        // A flow that starts with a colon is expected to be reported as nothing at all.
        Constants.EventFlowString = ":AddGold";
        Assert.Equal("", TestHost.Capture(Constants.ReportEventFlowString));
        Constants.EventFlowString = "Menu:AddGold";
        Assert.Contains("design Menu:AddGold", TestHost.Capture(Constants.ReportEventFlowString));
    }
}
