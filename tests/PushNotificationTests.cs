/*
 * Checks the calls FuelPushServiceHandler makes to the push service, read from the captured log.
 * It stops the service on start and on resume. On pause it calls appExit with the remaining energy
 * time in milliseconds (90.5 s giving 90500), followed by 172800 and three empty arguments. With
 * the NotificationStatus pref at 0, nothing is scheduled on pause.
 */
using UnityEngine;
using Xunit;

public class PushNotificationTests
{
    const string Service = "com.velmevo.fuelPushManager.MainActivity.";

    [Fact]
    public void StopsTheServiceOnStartAndResume_SchedulesItOnPauseWithTheEnergyDelay()
    {
        EngineHost.Reset();
        FuelPushServiceHandler handler = TestHost.Add<FuelPushServiceHandler>("FuelPushService");
        handler.gameObject.tag = "FuelServiceManager";
        EnergyManager.RemainingSeconds = 90.5f;

        Assert.Contains(Service + "StopService()", TestHost.Capture(EngineHost.Step));
        Assert.Contains(Service + "appExit(90500, 172800, , , )", TestHost.Capture(() => handler.gameObject.SendMessage("OnApplicationPause", true)));
        Assert.Contains(Service + "StopService()", TestHost.Capture(() => handler.gameObject.SendMessage("OnApplicationPause", false)));

        PlayerPrefs.SetInt("NotificationStatus", 0);
        Assert.DoesNotContain("appExit", TestHost.Capture(() => handler.gameObject.SendMessage("OnApplicationPause", true)));
    }
}
