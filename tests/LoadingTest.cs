using UnityEngine;
using Xunit;

public class LoadingTest
{
    [Fact]
    public void ClosableLoadingSpinsAndClosesOnMaskTap()
    {
        AbstractController root = Scene.Start();
        ComponentConstant.CreateDialogLoading(null, null, root, "加载中", true);
        Host.Run(1f);
        Assert.Equal("加载中", Scene.Text("content"));
        Assert.Equal(-50f, Host.Find("iconLoading").transform.localEulerAngles.z, 0);
        Scene.Tap("mask");
        Host.Run(0.3f);
        Assert.False(ComponentConstant.RemoveDialogLoading());
    }

    [Fact]
    public void FixedLoadingStaysOnBackAndIsRemovedOnce()
    {
        AbstractController root = Scene.Start();
        ComponentConstant.CreateDialogLoading(null, null, root, "固定", false);
        Host.PressKey(KeyCode.Escape);
        Host.PressKey(KeyCode.Escape);
        Scene.Tap("mask");
        Host.Run(0.3f);
        Assert.Contains("[log] back\n[log] back\n[log] back", Scene.Output.ToString().Replace("\r", ""));
        Assert.True(ComponentConstant.RemoveDialogLoading());
        Host.Frame();
        Assert.False(ComponentConstant.RemoveDialogLoading());
    }

    [Fact]
    public void AutoCloseRunsTheCallbackAfterItsTime()
    {
        AbstractController root = Scene.Start();
        int closed = 0;
        ComponentConstant.CreateDialogLoading(null, null, root, "x", false, 2, go => closed++);
        Host.Run(1.9f);
        Assert.Equal(0, closed);
        Host.Run(0.2f);
        Assert.Equal(1, closed);
        Host.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogLoading"));
    }

    [Fact]
    public void BackKeyReachesOnlyTheTopOfTheStack()
    {
        AbstractController root = Scene.Start();
        AbstractController first = Host.Create("first", "root: BaseController").GetComponent<AbstractController>();
        AbstractController second = Host.Create("second", "root: BaseController").GetComponent<AbstractController>();
        root.PushView(first);
        root.PushView(second);
        second.Retain();
        Host.PressKey(KeyCode.Escape);
        Assert.NotNull(Host.Find("first"));
        Assert.Null(Host.Find("second"));
        Host.PressKey(KeyCode.Escape);
        Assert.Null(Host.Find("first"));
    }
}
