using System;
using System.IO;
using UnityEngine;

// The engine stand-in holds one static world, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestHost
{
    /// <summary>What the action prints, as the stand-ins print what they would send.</summary>
    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>Loads the gameplay scene, runs its Start and starts the player, as the example does.</summary>
    public static HudScript StartLevel(bool begin = false)
    {
        EngineHost.Reset();
        Constants.reset();
        Constants.BeginPressed = begin;
        Constants.CachedServerData_GangBO = new gangBO { gold = 5, CashInHand = 100 };
        GameScenes.Register();
        Application.LoadLevel(Constants.SceneName.Gameplay);
        EngineHost.Step();
        EngineHost.Step();
        HudScript hud = UnityEngine.Object.FindObjectOfType<HudScript>();
        hud.player.directStart(Vector3.zero);
        return hud;
    }

    public static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static float Power(HudScript hud)
    {
        return hud.PowerBar.transform.localScale.x * 100;
    }

    public static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }
}
