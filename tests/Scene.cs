// Test helper: a fresh stand-in engine with the example's UI scene, and what was printed after it.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
    public static StringWriter Output;

    public static AbstractController Start()
    {
        Reset();
        return Build();
    }

    /// <summary>Resets the engine and the game's cached settings, and captures what is printed.</summary>
    public static void Reset()
    {
        Host.Reset();
        ((System.Collections.IDictionary)typeof(GameSettings).GetField("switches", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        typeof(AssistantInfoModel).GetField("currentAssistantInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        GiftInfoModel.GetSuperGiftInfo().IsGot = false;
        Output = new StringWriter();
        Console.SetOut(Output);
    }

    /// <summary>Builds the example's UI scene; what is printed after it is captured anew.</summary>
    public static AbstractController Build()
    {
        Program.BuildScene("PreloadScene");
        Host.Frame();
        Output.GetStringBuilder().Clear();
        return GameObject.FindGameObjectWithTag("UIRoot").GetComponent<AbstractController>();
    }

    /// <summary>Taps the newest active object of that name, then runs a frame.</summary>
    public static bool Tap(string name)
    {
        bool tapped = Host.Tap(Host.Find(name));
        Host.Frame();
        return tapped;
    }

    public static string Text(string name)
    {
        return Host.Find(name).GetComponent<UILabel>().text;
    }

    public static T Get<T>(string name) where T : class
    {
        return Host.Find(name).GetComponent<T>();
    }
}
