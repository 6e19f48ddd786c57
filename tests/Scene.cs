// Test helper: a fresh stand-in engine with the UI scene the screens expect, and what it printed.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
    public static StringWriter Output;

    /// <summary>Resets the engine and the game's cached settings, then builds the UI scene.</summary>
    public static AbstractController Start()
    {
        Host.Reset();
        ClearStatic(typeof(GameSettings), "switches");
        typeof(AssistantInfoModel).GetField("currentAssistantInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        GiftInfoModel.GetSuperGiftInfo().IsGot = false;
        Output = new StringWriter();
        Console.SetOut(Output);
        GameObject uiRoot = Host.Create("UIRoot", "root: BaseController tag=UIRoot");
        Host.Create("PanelRoot", "root: tag=PanelRoot").transform.parent = uiRoot.transform;
        Host.Create("SoundBackground", "root: AudioSource TweenVolume tag=SoundBackground playOnAwake=false");
        Host.Frame();
        return uiRoot.GetComponent<AbstractController>();
    }

    private static void ClearStatic(Type type, string field)
    {
        ((System.Collections.IDictionary)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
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
