/*
 * Checks the assistant upgrade screen and the models behind it. Open starts a scene, seeds the
 * assistant level and coin balance in PlayerPrefs before the screen is made, and collects back
 * callbacks in backs. It then runs half a second so the screen is up. Tests tap buttons or press
 * Escape and read labels, GameSettings and PlayerPrefs. The last two tests call the info models
 * directly. Lines gives the localized strings for a run of ids, so a line picked at random can be
 * matched against the whole set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AssistantTest
{
    /// <summary>
    /// Reset by Open; each back callback appends "back", so a value of exactly "back" means it ran
    /// once.
    /// </summary>
    private static string backs;

    private static List<string> Lines(int first, int count)
    {
        // For example, Lines(724, 10) gives strings 724 through 733.
        return Enumerable.Range(first, count).Select(i18n.GetString).ToList();
    }

    private static void Open(int level, int coin)
    {
        Scene.Start();
        // Written before the screen is created, so the screen reads these values.
        PlayerPrefs.SetInt("assistant_level", level);
        PlayerPrefs.SetInt("coin", coin);
        backs = string.Empty;
        AssistantUpgradeController.Create(() => backs += "back", null);
        Host.Run(0.5f);
    }

    [Fact]
    public void UpgradeButtonBuysTheNextLevel()
    {
        // Level 1 with 1000 coins: the 500 price leaves 500 after the tap, and the next price
        // shown is 800.
        Open(1, 1000);
        Assert.Equal("Lv.1", Scene.Text("labelLevelCurrent"));
        Assert.Equal("/ 25", Scene.Text("labelLevelMax"));
        Assert.Equal("0.0s", Scene.Get<ProgressContinuousWidget>("progressN2O").labelValue.text);
        Assert.Null(Host.Find("progressCross"));
        Assert.Equal("500", Scene.Text("labelCost"));
        Assert.Equal("item_coin", Scene.Get<UISprite>("imgCost").spriteName);
        // The chat line is one of ten, chosen at random.
        Assert.Contains(Scene.Text("labelChat"), Lines(724, 10));

        Scene.Tap("btnUpgrade");
        Assert.Equal(500, GameSettings.Coin);
        Assert.Equal(2, PlayerPrefs.GetInt("assistant_level", 0));
        Assert.Equal("Lv.2", Scene.Text("labelLevelCurrent"));
        Assert.Equal("0.5s", Scene.Get<ProgressContinuousWidget>("progressN2O").labelValue.text);
        Assert.Equal("+10.0%", Scene.Get<ProgressContinuousWidget>("progressCoin").labelValue.text);
        Assert.Equal("800", Scene.Text("labelCost"));
        // Carriage returns are dropped so the two-line match holds whatever line ending the output
        // uses.
        Assert.Contains("[analytics] FirstAssistUp\n[analytics] CarUp GirlUp_00_01", Scene.Output.ToString().Replace("\r", ""));
        // The upgrade effect appears only after another half second has run, though the sound and
        // labels change at once.
        Assert.Null(Host.Find("EffectUpgradeAssistant"));
        Host.Run(0.5f);
        Assert.NotNull(Host.Find("EffectUpgradeAssistant"));
        Assert.Contains("[sound] soundUpgrade plays", Scene.Output.ToString());

        // Escape plus 0.2 s closes the screen and calls back exactly once.
        Host.PressKey(KeyCode.Escape);
        Host.Run(0.2f);
        Assert.Equal("back", backs);
        Assert.Null(Host.Find("ViewAssistantUpgrade"));
    }

    [Fact]
    public void ShortWalletShowsTheAlertAndChangesNothing()
    {
        // Too few coins for the next level, so the tap shows an alert with string 569 instead of
        // buying.
        Open(3, 799);
        Scene.Tap("btnUpgrade");
        Assert.Equal(i18n.GetString(569), Scene.Text("content"));
        Assert.Equal(799, GameSettings.Coin);
        Assert.Equal("Lv.3", Scene.Text("labelLevelCurrent"));
        Host.PressKey(KeyCode.Escape);
        // Escape closes only the alert; the upgrade screen stays open.
        Host.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogCommon"));
        Assert.NotNull(Host.Find("ViewAssistantUpgrade"));
    }

    [Fact]
    public void TopLevelHasNoNextLevelPanelNorButton()
    {
        // Level 25 is the top, matching the "/ 25" shown at level 1, so there is no next level to
        // show or buy.
        Open(25, 100000);
        Assert.Null(Host.Find("panLevelNext"));
        Assert.Null(Host.Find("btnUpgrade"));
        Assert.Null(AssistantInfoModel.NextAssistantInfo());
        Assert.False(GameSettings.AddAssistantLevel());
    }

    [Fact]
    public void NextAssistantInfoIsTheGainOfOneLevelWithItsPrice()
    {
        Scene.Start();
        PlayerPrefs.SetInt("assistant_level", 4);
        // From level 4 the next level is 5; its gains are per level and its price is 1400 under
        // buy id 88.
        AssistantInfo next = AssistantInfoModel.NextAssistantInfo();
        Assert.Equal(5, next.Level);
        Assert.Equal(0.5f, next.AdditionN2O);
        Assert.Equal(0f, next.AdditionDash);
        // Compared to four decimal places because 0.01 is not exact as a float.
        Assert.Equal(0.01f, next.AdditionCoin, 4);
        Assert.Equal(88, next.BuyId);
        Assert.Equal(1400f, next.BuyInfo.Currency);
    }

    [Fact]
    public void GetChatInfoCases()
    {
        // Two arguments give one line; an unknown pair, even with "random", gives an empty string.
        // One argument gives the array, and an unknown key gives null.
        Assert.Equal(i18n.GetString(736), AssistantChatInfoModel.GetChatInfo("coup", "impact"));
        Assert.Equal(string.Empty, AssistantChatInfoModel.GetChatInfo("coup", "random"));
        Assert.Equal(string.Empty, AssistantChatInfoModel.GetChatInfo("nowhere", "random"));
        Assert.Null(AssistantChatInfoModel.GetChatInfo("nowhere"));
        Assert.Equal(i18n.GetString(845), AssistantChatInfoModel.GetChatInfo("8", "ROLE_DF_BQ"));
        Assert.Equal(2, AssistantChatInfoModel.GetChatInfo("8").Length);
        Assert.Contains(AssistantChatInfoModel.GetChatInfo("main", "random"), Lines(712, 12));
    }
}
