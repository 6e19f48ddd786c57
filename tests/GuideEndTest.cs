/*
 * Checks that the guide-end view ignores mask taps while its message is still being written, and
 * runs the callback once the full message and tip are shown.
 */
using UnityEngine;
using Xunit;

public class GuideEndTest
{
    [Fact]
    public void MaskTapRunsTheCallbackOnlyOnceTheMessageIsWritten()
    {
        Scene.Start();
        int calls = 0;
        ViewGuidEnd.Create(go => calls++);
        // After half a second the message is still being written, so the tap below does nothing.
        Host.Run(0.5f);
        Assert.True(Scene.Tap("mask"));
        Assert.Equal(0, calls);
        Assert.Null(Host.Find("labelTip"));
        Assert.NotEqual(i18n.GetString(841), Scene.Text("writerMsg"));
        // Five seconds is long enough for the whole message to be written and the tip to appear.
        Host.Run(5f);
        Assert.Equal(i18n.GetString(841), Scene.Text("writerMsg"));
        Assert.Equal(i18n.GetString(676), Scene.Text("labelTip"));
        Scene.Tap("mask");
        Assert.Equal(1, calls);
    }
}
