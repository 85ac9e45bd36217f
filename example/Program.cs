/*
 * Plays one scripted session against the engine host: Main seeds the cached server data and the
 * selected level, loads the gameplay scene, then alternates button presses with Wait, which steps
 * frames and prints the status whenever it changes. Report and Status read the hud field, so
 * nothing may report before hud is found after the load. Once the level is over, the script leaves
 * through the pause panel and drives the menu's store screen by SendMessage, stepping time between
 * messages so its panels can move.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for one level: loads the gameplay scene, runs its frames and presses the
/// HUD's buttons as a player would, until the zombies end the level; then quits to the menu, where
/// the store screen is opened.
/// </summary>
class Program
{
    /// <summary>
    /// Found once after the gameplay load; Status dereferences it on every Report and every frame
    /// of Wait.
    /// </summary>
    static HudScript hud;
    static string lastStatus;

    static void Main()
    {
        GameScenes.Register();
        // What the server's login would cache, and the mission picked on the mission screen.
        Constants.CachedServerData_GangBO = new gangBO { gold = 5, CashInHand = 2500 };
        Constants.Selected_Level = 2;

        Say("Loading the gameplay scene");
        Application.LoadLevel(Constants.SceneName.Gameplay);
        // LoadLevel only queues the scene; the first Step loads it at its end, and the second
        // gives the new scripts their Start and first Update.
        EngineHost.Step();
        EngineHost.Step();
        hud = UnityEngine.Object.FindObjectOfType<HudScript>();
        PlayerScript player = UnityEngine.Object.FindObjectOfType<PlayerScript>();
        player.directStart(Vector3.zero);
        Report("direct start");

        // The Begin button sets the flag that the zombies wait for.
        Press("Begin", () => Constants.BeginPressed = true);
        Wait(0.5f);
        Press("shield", hud.OnInvulPressed);
        Wait(0.5f);
        Press("airstrike", hud.OnAirStrikePressed);
        Wait(0.5f);
        Press("mines", hud.OnMinesPressed);
        Wait(0.5f);
        Press("power refill", hud.OnPowerUpBtnPressed);
        Wait(8f);
        Press("pause", hud.OnPausePressed);
        Wait(3f);
        Press("resume", hud.OnResumePressed);
        Press("sound toggle", hud.OnSound);
        Wait(5f);
        Press("health refill", hud.OnHealthBtnPressed);
        Press("sound toggle", hud.OnSound);
        // Polls one second at a time until the fail/complete panel is showing and the game-over
        // flag is set; if the level never ends, this loop never returns.
        while (!(hud.levelFailComplete.activeSelf && Constants.isGameOver))
            Wait(1f);
        Say("The zombies have ended the level: game over, time scale " + Time.timeScale);

        Press("back (pause panel)", hud.onBackPause);
        Say("Yes on the pause panel");
        hud.onPauseYes();
        // Each Step carries out at most one pending load, at its end, so four frames leave room
        // for chained loads before the store screen is looked up.
        for (int i = 0; i < 4; i++)
            EngineHost.Step();
        IAPScreenManager store = UnityEngine.Object.FindObjectOfType<IAPScreenManager>();
        Say("In the menu: " + (store != null ? "store screen ready" : "no store screen"));

        // SendMessage calls the named method, public or private, on each live behaviour of the
        // store object through EngineHost.Call; the half-second runs between messages let the
        // panels move.
        store.gameObject.SendMessage("onDirectCoins");
        EngineHost.Run(0.5f);
        Say("Coin panel at " + store.CoinsPanel.transform.position + ", store screen at " + store.IAPScreen.transform.position);
        store.gameObject.SendMessage("Offer1Selected");
        Say("Coins after asking for the offer: " + Constants.getPlayerCoins());
        store.gameObject.SendMessage("onBACK");
        EngineHost.Run(0.5f);
        Say("Back: store screen at " + store.IAPScreen.transform.position + ", coin button at " + store.CoinsButton.transform.position);
    }

    static void Say(string line)
    {
        Console.WriteLine("> " + line);
    }

    static void Press(string button, Action press)
    {
        press();
        Report(button);
    }

    /// <summary>
    /// Steps round(seconds / FrameTime) frames: 0.5 s is 15 frames and 8 s is 240. Time.time
    /// advances by the scaled delta, so frames run while the time scale is 0 leave Time.time
    /// unchanged.
    /// </summary>
    static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / EngineHost.FrameTime); i++)
        {
            EngineHost.Step();
            if (Status() != lastStatus)
                Report("t=" + Time.time.ToString("0.0") + "s");
        }
    }

    static void Report(string what)
    {
        lastStatus = Status();
        Say(what + ": " + lastStatus);
    }

    static string Status()
    {
        GameObject[] panels = { hud.hudItems, hud.TutorialPanel, hud.pausePanel, hud.levelFailComplete, hud.store.gameObject };
        // Power is the bar's x scale as a percentage, so a scale of 0.4 reads as 40; panels are
        // listed by their own active flag, not by whether their parents are active.
        return "health " + HealthManager.HealthValue + ", power " + (hud.PowerBar.transform.localScale.x * 100).ToString("0")
            + ", coins " + Constants.getPlayerCoins() + ", kills " + hud.txtEnemyCount.text + ", " + hud.SoundText.text
            + (Time.timeScale == 0 ? ", paused" : "") + ", showing " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name));
    }
}
