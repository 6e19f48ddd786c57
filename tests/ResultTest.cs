/*
 * Opens the race result screen through Program.OpenResult with a level, a pass flag and the
 * racers' times, the hero's first. It checks which title, labels, buttons and follow-up views
 * appear. The level numbers pick the branch: 0 is the guide battle, 1 and 2 are racing levels, and
 * 101 and 201 give the other texts asserted below. Takes tells whether a button's collider is
 * enabled, that is, whether the button accepts taps.
 */
using UnityEngine;
using Xunit;

public class ResultTest
{
    /// <summary>The example's race calls, the hero's time first, then a frame.</summary>
    private static ResultView Race(int level, bool isPass, params string[] times)
    {
        ResultView view = Program.OpenResult(level, isPass, times);
        Host.Frame();
        return view;
    }

    private static bool Takes(string button)
    {
        return Scene.Get<LabelButtonWidget>(button).collider.enabled;
    }

    [Fact]
    public void WinShowsTheAwardButtonOnlyDisabled()
    {
        Scene.Start();
        // Winning with the fastest time puts the hero in row player0.
        ResultView view = Race(1, true, "61.5", "62.5", "63.5");
        Assert.Equal("img_win_title", view.imgTitle.spriteName);
        // 61.5 seconds is shown as minutes, seconds and hundredths: 01:01.50.
        Assert.Equal("成绩：01:01.50", view.labelResult.text);
        Assert.Equal("条件：前三名", view.labelCondition.text);
        Assert.Equal("01:01.50", Scene.Get<ItemPlayerResultWidget>("player0").labelResult.text);
        Assert.True(view.ItemHero.imgHero.gameObject.activeSelf);
        Assert.False(Scene.Get<ItemPlayerResultWidget>("player1").imgHero.gameObject.activeSelf);
        Assert.Null(Host.Find("btnUpgrade"));
        Assert.Null(Host.Find("btnRetry"));
        // On a win the award button exists but does not accept taps.
        Assert.False(Takes("btnGetAward"));
        Assert.Contains("[sound] plays soundPass", Scene.Output.ToString());
        Assert.Contains("[sound] soundResult plays", Scene.Output.ToString());
        Assert.Contains("[analytics] FirstEndRace", Scene.Output.ToString());

        // A new record shows the record mark on the hero's row.
        view.UpdateRecord(true);
        Assert.True(view.ItemHero.imgRecord.gameObject.activeSelf);
    }

    [Fact]
    public void LossOnARacingLevelOpensTheAfterLoseViewAndEnablesButtons()
    {
        Scene.Start();
        // Sound is switched off, so soundResult is not logged.
        GameSettings.SoundSwitch = 0;
        // The hero's 63.5 is the slowest of the three times, and the hero's row is player2.
        ResultView view = Race(2, false, "63.5", "61.5", "62.5");
        Assert.Equal("img_lose_title", view.imgTitle.spriteName);
        Assert.True(view.ItemHero.imgHero.gameObject.activeSelf && view.ItemHero.name == "player2");
        Assert.Null(Host.Find("btnGetAward"));
        Assert.Equal("选择关卡", Scene.Get<LabelButtonWidget>("btnSelectLevel").label.text);
        Assert.DoesNotContain("soundResult", Scene.Output.ToString());
        Assert.NotNull(Host.Find("ViewAfterLose"));
        Assert.True(Takes("btnRetry") && Takes("btnUpgrade") && Takes("btnSelectLevel"));
        Scene.Tap("btnRetry");
        Assert.Contains("[example] delRetry", Scene.Output.ToString());
    }

    [Fact]
    public void GuideBattleAndTestLevelBranches()
    {
        Scene.Start();
        // A time of "-" means the hero did not finish, shown as 未完成.
        ResultView view = Race(0, false, "-", "61.5");
        Assert.Null(Host.Find("btnUpgrade"));
        Assert.Equal("成绩：未完成", view.labelResult.text);
        Assert.Equal("未完成", view.ItemHero.labelResult.text);
        // The lose guide's mask sits 20 depth steps above the result's mask.
        Assert.Equal(view.mask.depth + 20, Scene.Get<ResultLoseGuide>("ViewResultLoseGuide").mask.depth);
        Assert.True(Takes("btnRetry"));

        Race(0, true, "50");
        Assert.NotNull(Host.Find("ViewResultWinGuide"));
        Assert.True(Scene.Tap("mask"));
        Assert.Null(Host.Find("ViewResultWinGuide"));

        // Level 101 labels the button for choosing a mode and opens no after-lose view.
        Race(101, false, "62.5", "61.5");
        Assert.Equal("选择模式", Scene.Get<LabelButtonWidget>("btnSelectLevel").label.text);
        Assert.Null(Host.Find("ViewAfterLose"));

        // Level 201 shows strings 327 and 328 in place of the time and condition, centred.
        view = Race(201, true, "61.5");
        Assert.Equal(i18n.GetString(327), view.labelResult.text);
        Assert.Equal(i18n.GetString(328), view.labelCondition.text);
        Assert.Equal(UIWidget.Pivot.Center, view.labelResult.pivot);
    }

    [Fact]
    public void SuperGiftButtonHidesOnceBought()
    {
        Scene.Start();
        ResultView view = Race(1, true, "61.5");
        view.Show4Gift();
        // Showing the gift drops the scroll view to depth -1.
        Assert.Equal(-1, view.viewScroll.depth);
        view.Hide4Gift(null);
        // While the super gift is not bought, Hide4Gift keeps its button.
        Assert.NotNull(Host.Find("btnSuperGift"));
        GiftInfoModel.GetSuperGiftInfo().IsGot = true;
        view.Hide4Gift(null);
        // Once the gift is bought, the depth returns to 0 and the button is removed.
        Assert.Equal(0, view.viewScroll.depth);
        Assert.Null(Host.Find("btnSuperGift"));
    }
}
