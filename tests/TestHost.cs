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

    public static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }
}
