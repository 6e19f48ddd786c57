/*
 * Drives the settings screen through the scene host. Each case resets or starts the scene, opens
 * the screen, taps buttons or presses Escape, and then checks saved preferences, global settings,
 * host output and which views remain. The class is its own settings listener, so listener
 * callbacks and the after-back delegate all append to one shared changes list, and the back tests
 * check the order of that list.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SettingTest : SettingController.SettingChangedListener
{
    /// <summary>
    /// Records callbacks in the order they arrive; xUnit builds a new class instance for each test,
    /// so every test starts with an empty list.
    /// </summary>
    private List<string> changes = new List<string>();

    void SettingController.SettingChangedListener.OnSettingChanged(string key, int val)
    {
        changes.Add(key + "=" + val);
    }

    void SettingController.SettingChangedListener.OnSettingBack()
    {
        changes.Add("back");
    }

    private SettingController Open(bool isRacing, SettingController.SettingChangedListener listener)
    {
        // Needs a UIRoot-tagged object holding an AbstractController, so the scene must be built
        // or started first; the after-back delegate writes "afterBack" into the same list the
        // listener uses.
        SettingController setting = SettingController.Create(GameObject.FindGameObjectWithTag("UIRoot").GetComponent<AbstractController>(), go => changes.Add("afterBack"));
        setting.isRacing = isRacing;
        setting.settingChangeListener = listener;
        // One frame lets the screen pick up isRacing and the listener before anything is tapped.
        Host.Frame();
        return setting;
    }

    [Fact]
    public void SwitchTapsReachGameSettingsTheSaverAndTheDevice()
    {
        Scene.Reset();
        // Sound is saved as 0 before the scene is built, so the sound switch opens in its off
        // label while music opens in its default on label.
        PlayerPrefs.SetInt("sound_switch", 0);
        Scene.Build();
        Open(false, new SettingSaver());
        Assert.Equal("关", Scene.Get<SwitchButtonWidget>("btnSound").labelState.text);
        Assert.Equal("开", Scene.Get<SwitchButtonWidget>("btnMusic").labelState.text);
        // Each tap flips one switch: sound goes 0 to 1, and music, mode and view each go from
        // their default 1 to 0, as the preference checks below show.
        Scene.Tap("btnSound");
        Scene.Tap("btnMusic");
        Scene.Tap("btnMode");
        Scene.Tap("btnView");
        Assert.Equal(1, PlayerPrefs.GetInt("sound_switch", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("music_switch", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("fluency_switch", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("drive_view", 1));
        Assert.Equal(1, GameSettings.SoundSwitch);
        Assert.Equal(0, GameSettings.MusicSwitch);
        // A volume of 1 follows from sound having just been switched on.
        Assert.Equal(1f, NGUITools.soundVolume);
        Assert.Contains("[sound] SoundBackground stops", Scene.Output.ToString());
        Assert.Contains("[quality] level 2", Scene.Output.ToString());
        // A second music tap turns it back on, so the background sound plays again.
        Scene.Tap("btnMusic");
        Assert.Contains("[sound] SoundBackground plays", Scene.Output.ToString());
    }

    [Fact]
    public void WithoutAccelerometerControlIsKeyAndCannotChange()
    {
        Scene.Start();
        PlayerPrefs.SetInt("control_way", 0);
        // Set after Scene.Start but before Create so the screen sees no accelerometer when built;
        // the saved control_way of 0 is then overridden to 1.
        SystemInfo.supportsAccelerometer = false;
        SettingController.Create(null, null);
        Host.Frame();
        Assert.Equal(1, GameSettings.ControlWay);
        Assert.Equal("按键", Scene.Get<SwitchButtonWidget>("btnControl").labelState.text);
        // Tap returns false because the button cannot act, and the setting stays 1.
        Assert.False(Scene.Tap("btnControl"));
        Assert.Equal(1, GameSettings.ControlWay);
    }

    [Fact]
    public void BackOutsideARaceRemovesTheScreen()
    {
        Scene.Start();
        Open(false, new SettingSaver());
        Scene.Tap("btnPersonalInfo");
        Assert.Equal("个人信息", Host.Find("ViewPersonalInfo").GetComponentsInChildren<UILabel>()[0].text);
        // The first Escape closes only the personal info view; the second closes the settings
        // screen, and the extra frame lets its removal finish.
        Host.PressKey(KeyCode.Escape);
        Assert.Null(Host.Find("ViewPersonalInfo"));
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.Null(Host.Find("ViewSetting"));
        // The listener here is a SettingSaver, not this class, so only the after-back delegate
        // writes to the list.
        Assert.Equal(new[] { "afterBack" }, changes);
    }

    [Fact]
    public void BackDuringARaceKeepsTheScreen()
    {
        Scene.Start();
        Open(true, this);
        Scene.Tap("btnBack");
        Host.Frame();
        Assert.NotNull(Host.Find("ViewSetting"));
        // During a race the screen stays open, and the after-back delegate runs before the
        // listener's OnSettingBack.
        Assert.Equal(new[] { "afterBack", "back" }, changes);
    }
}
