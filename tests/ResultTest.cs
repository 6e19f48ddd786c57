using UnityEngine;
using Xunit;

public class ResultTest
{
    /// <summary>The race's calls: the racers in place order, the hero at heroIndex, then the outcome.</summary>
    public static ResultView Race(int level, bool isPass, int heroIndex, bool heroFinished)
    {
        PlayerPrefs.SetInt("level_selected", level);
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewResult"));
        ResultView view = go.GetComponent<ResultController>().ResultView;
        for (int i = 0; i < 3; i++)
        {
            RaceRegister racer = new RaceRegister();
            racer.vehicle = new RaceVehicle();
            racer.vehicle.isHero = i == heroIndex;
            racer.name = "racer" + i;
            racer.time = 61.5f + i;
            racer.score = 3000 - i;
            racer.isFinished = i != heroIndex || heroFinished;
            view.AddPlayerResult(racer, i, 3, heroIndex);
        }
        view.UpdateResult(isPass, "01:01.50", "第一名");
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
        ResultView view = Race(1, true, 0, true);
        Assert.Equal("img_win_title", view.imgTitle.spriteName);
        Assert.Equal("成绩：01:01.50", view.labelResult.text);
        Assert.Equal("条件：第一名", view.labelCondition.text);
        Assert.Equal("01:01.50", Scene.Get<ItemPlayerResultWidget>("player0").labelResult.text);
        Assert.True(view.ItemHero.imgHero.gameObject.activeSelf);
        Assert.False(Scene.Get<ItemPlayerResultWidget>("player1").imgHero.gameObject.activeSelf);
        Assert.Null(Host.Find("btnUpgrade"));
        Assert.Null(Host.Find("btnRetry"));
        Assert.False(Takes("btnGetAward"));
        Assert.Contains("[sound] plays soundPass", Scene.Output.ToString());
        Assert.Contains("[sound] soundResult plays", Scene.Output.ToString());
        Assert.Contains("[analytics] FirstEndRace", Scene.Output.ToString());

        view.UpdateRecord(true);
        Assert.True(view.ItemHero.imgRecord.gameObject.activeSelf);
        view.ShowGuideResultWin();
        Host.Frame();
        Assert.True(Scene.Tap("mask"));
        Assert.Null(Host.Find("ViewResultWinGuide"));
    }

    [Fact]
    public void LossOnARacingLevelOpensTheAfterLoseViewAndEnablesButtons()
    {
        Scene.Start();
        GameSettings.SoundSwitch = 0;
        ResultView view = Race(2, false, 2, true);
        Assert.Equal("img_lose_title", view.imgTitle.spriteName);
        Assert.Null(Host.Find("btnGetAward"));
        Assert.Equal("选择关卡", Scene.Get<LabelButtonWidget>("btnSelectLevel").label.text);
        Assert.False(Takes("btnRetry"));
        Assert.DoesNotContain("soundResult", Scene.Output.ToString());
        view.ShowViewAfterLose(LevelInfoModel.GetSelected());
        Assert.NotNull(Host.Find("ViewAfterLose"));
        Assert.True(Takes("btnRetry") && Takes("btnUpgrade") && Takes("btnSelectLevel"));
    }

    [Fact]
    public void GuideBattleAndTestLevelBranches()
    {
        Scene.Start();
        ResultView view = Race(0, false, 0, false);
        Assert.Null(Host.Find("btnUpgrade"));
        Assert.Equal("成绩：未完成", view.labelResult.text);
        Assert.Equal("未完成", view.ItemHero.labelResult.text);
        view.ShowGuideResultLose();
        Host.Frame();
        Assert.Equal(view.mask.depth + 20, Scene.Get<ResultLoseGuide>("ViewResultLoseGuide").mask.depth);
        Assert.True(Takes("btnRetry"));

        Race(101, false, 1, true).ShowViewAfterLose(LevelInfoModel.GetSelected());
        Assert.Equal("选择模式", Scene.Get<LabelButtonWidget>("btnSelectLevel").label.text);
        Assert.Null(Host.Find("ViewAfterLose"));

        view = Race(201, true, 0, true);
        Assert.Equal(i18n.GetString(327), view.labelResult.text);
        Assert.Equal(i18n.GetString(328), view.labelCondition.text);
        Assert.Equal(UIWidget.Pivot.Center, view.labelResult.pivot);
    }

    [Fact]
    public void SuperGiftButtonHidesOnceBought()
    {
        Scene.Start();
        ResultView view = Race(1, true, 0, true);
        view.Show4Gift();
        Assert.Equal(-1, view.viewScroll.depth);
        view.Hide4Gift(null);
        Assert.NotNull(Host.Find("btnSuperGift"));
        GiftInfoModel.GetSuperGiftInfo().IsGot = true;
        view.Hide4Gift(null);
        Assert.Equal(0, view.viewScroll.depth);
        Assert.Null(Host.Find("btnSuperGift"));
    }
}
