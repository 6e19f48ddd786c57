/*
 * Exercises CreateDialogLoading: the closable and fixed forms, the timed form with a callback, and
 * how Escape works down a stack of screens. Tests run time with Host.Run and read Scene.Output,
 * where each back the fixed dialog refuses leaves a "[log] back" line.
 */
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
        // After one second the icon has turned to -50 degrees about z. The stub Transform keeps
        // Euler angles unwrapped, which is why the value is negative.
        Assert.Equal(-50f, Host.Find("iconLoading").transform.localEulerAngles.z, 0);
        Scene.Tap("mask");
        Host.Run(0.3f);
        // The mask tap already removed the closable dialog, so nothing is left to remove.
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
        // Two Escapes and one mask tap give three refused backs, and the fixed dialog stays.
        Assert.Contains("[log] back\n[log] back\n[log] back", Scene.Output.ToString().Replace("\r", ""));
        Assert.True(ComponentConstant.RemoveDialogLoading());
        Host.Frame();
        // The second call finds nothing, so the dialog is removed only once.
        Assert.False(ComponentConstant.RemoveDialogLoading());
    }

    [Fact]
    public void AutoCloseRunsTheCallbackAfterItsTime()
    {
        AbstractController root = Scene.Start();
        int closed = 0;
        // Closes itself after 2 s: not yet at 1.9 s, done by 2.1 s, then gone once its 0.3 s fade
        // has run.
        ComponentConstant.CreateDialogLoading(null, null, root, "x", false, 2, go => closed++);
        Host.Run(1.9f);
        Assert.Equal(0, closed);
        Host.Run(0.2f);
        Assert.Equal(1, closed);
        Host.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogLoading"));
    }

    /// <summary>
    /// The stack is About, then a dialog, then a fixed loading on top. Each Escape acts only on the
    /// top screen.
    /// </summary>
    [Fact]
    public void BackKeyClosesTheScreensFromTheTop()
    {
        AbstractController root = Scene.Start();
        root.PushView(AboutController.Create());
        int cancelled = 0;
        ComponentConstant.CreateDialog(null, root, "退出？", null, go => cancelled++);
        ComponentConstant.CreateDialogLoading(null, null, root, "固定", false);
        Host.Frame();
        // The fixed loading refuses the first back, so it is removed by hand before the next
        // Escape.
        Host.PressKey(KeyCode.Escape);
        Assert.Contains("[log] back", Scene.Output.ToString());
        Assert.True(ComponentConstant.RemoveDialogLoading());
        Host.Frame();
        Host.PressKey(KeyCode.Escape);
        Assert.Equal(1, cancelled);
        Host.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogCommon"));
        Assert.NotNull(Host.Find("ViewAbout"));
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.Null(Host.Find("ViewAbout"));
    }
}
