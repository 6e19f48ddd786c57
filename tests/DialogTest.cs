/*
 * Covers the dialog family made through ComponentConstant: the two-button dialog, its alert and
 * notice forms, the form tied to a CommonController, and buy-price rows. Dialog clears calls and
 * makes a dialog whose confirm and cancel callbacks append to it, so each test reads which
 * callback ran and how often. Tests tap buttons or press Escape, run time forward, and look the
 * dialog up by its DialogCommon tag to see it removed after its closing fade.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DialogTest
{
    private static List<string> calls = new List<string>();

    private static DialogCommonController Dialog(AbstractController parent)
    {
        calls.Clear();
        return ComponentConstant.CreateDialog(null, parent, "退出游戏？", go => calls.Add("confirm"), go => calls.Add("cancel"));
    }

    [Fact]
    public void DialogConfirmRunsItsCallbackAndIsRemovedAfterTheFade()
    {
        AbstractController root = Scene.Start();
        Dialog(root);
        Host.Frame();
        Assert.Equal("提示", Scene.Text("title"));
        Assert.Equal("退出游戏？", Scene.Text("content"));
        Assert.Equal("确定", Scene.Get<LabelButtonWidget>("btnConfirm").label.text);
        Assert.Equal("取消", Scene.Get<LabelButtonWidget>("btnCancel").label.text);
        Assert.True(Scene.Tap("btnConfirm"));
        Assert.Equal(new[] { "confirm" }, calls);
        // The dialog is still present after 0.1 s but gone by 0.22 s, so the fade ends between the
        // two.
        Host.Run(0.1f);
        Assert.NotNull(GameObject.FindGameObjectWithTag("DialogCommon"));
        Host.Run(0.12f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogCommon"));
    }

    [Fact]
    public void CloseButtonAndBackKeyCancel()
    {
        AbstractController root = Scene.Start();
        Dialog(root);
        Host.Frame();
        // The close button counts as cancel.
        Scene.Tap("btnClose");
        Assert.Equal(new[] { "cancel" }, calls);
        // Lets the first dialog finish closing before the second one opens.
        Host.Run(0.3f);

        Dialog(root);
        Host.Frame();
        Host.PressKey(KeyCode.Escape);
        Assert.Equal(new[] { "cancel" }, calls);
        Host.Run(0.3f);
        // With no dialog left, RemoveDialog reports false.
        Assert.False(ComponentConstant.RemoveDialog());
    }

    [Fact]
    public void ReverseDelCloseChoosesWhatCloseAndBackDo()
    {
        AbstractController root = Scene.Start();
        // With false, the close button runs confirm instead of cancel.
        Dialog(root).ReverseDelClose(false);
        Host.Frame();
        Scene.Tap("btnClose");
        Assert.Equal(new[] { "confirm" }, calls);
        Host.Run(0.3f);

        Dialog(root).ReverseDelClose(true);
        // With true, Escape runs neither callback, yet the dialog still goes after its fade.
        Host.PressKey(KeyCode.Escape);
        Assert.Empty(calls);
        Host.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogCommon"));
    }

    [Fact]
    public void AlertAndNoticeHaveOnlyConfirmCentred()
    {
        AbstractController root = Scene.Start();
        ComponentConstant.CreateAlert(null, root, "a", null, null);
        Host.Frame();
        Assert.Null(Host.Find("btnCancel"));
        // An alert has no cancel button, so confirm sits at x 0.
        Assert.Equal(0f, Host.Find("btnConfirm").transform.localPosition.x);
        // Returns true because a dialog was open to remove.
        Assert.True(ComponentConstant.RemoveDialog());
        Host.Frame();
        ComponentConstant.CreateNotice(null, root, "n", null, null);
        Host.Frame();
        Assert.Null(Host.Find("btnCancel"));
        Assert.NotNull(Host.Find("DialogNotice"));
    }

    [Fact]
    public void DialogOverACommonControllerSwitchesItsTapsOffUntilClosed()
    {
        AbstractController root = Scene.Start();
        // The prefab text is given inline, so the owner carries only a CommonController.
        CommonController owner = Host.Create("Owner", "root: CommonController").GetComponent<CommonController>();
        int taps = 0;
        UIEventListener.Get(Host.Create("button", "")).onClick = go => taps++;
        Host.Find("button").transform.parent = owner.transform;
        ComponentConstant.CreateDialogW(owner, null, root, "w", null, null);
        Host.Frame();
        // Tap reports false while the dialog is up, as the owner's taps are switched off.
        Assert.False(Scene.Tap("button"));
        Scene.Tap("btnConfirm");
        // Confirm closes the dialog and switches the owner's taps back on; only this tap counts.
        Assert.True(Scene.Tap("button"));
        Assert.Equal(1, taps);
    }

    [Theory]
    [InlineData("RMB", null, "人民币")]
    [InlineData("COI", "item_coin", null)]
    [InlineData("DIA", "item_diamond", null)]
    public void AppendBuyInfoShowsTheCurrencyAndAmount(string currency, string sprite, string label)
    {
        Scene.Start();
        // Made with no parent controller.
        DialogCommonController dialog = Dialog(null).AppendBuyInfo(new BuyInfo(1, currency, 300));
        GameObject panMain = Host.Find("panMain");
        List<string> texts = new List<string>();
        // Each widget under panMain gives its sprite name or label text. The expected pair is the
        // currency mark, which is a sprite for COI and DIA and a label for RMB, then the amount.
        foreach (UIWidget widget in panMain.GetComponentsInChildren<UIWidget>())
        {
            texts.Add(widget is UISprite ? ((UISprite)widget).spriteName : ((UILabel)widget).text);
        }
        Assert.Equal(new[] { sprite ?? label, "300" }, texts);
    }

    [Fact]
    public void AppendBuyInfoAddsNothingForOtherCurrenciesOrNoPrice()
    {
        Scene.Start();
        // Each call returns the dialog, so they chain. An unknown currency, a zero price and a
        // null BuyInfo each add nothing.
        Dialog(null).AppendBuyInfo(new BuyInfo(1, "XXX", 300)).AppendBuyInfo(new BuyInfo(2, "COI", 0)).AppendBuyInfo(null);
        Assert.Empty(Host.Find("panMain").GetComponentsInChildren<UIWidget>());
    }
}
