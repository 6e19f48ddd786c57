/*
 * Drives the About screen through the scene helpers. Each test starts a scene, pushes the screen
 * from AboutController.Create onto the root controller and runs one frame before reading labels or
 * tapping named objects. Button effects are checked as lines written to Scene.Output.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class AboutTest
{
    [Theory]
    [InlineData("1030", "本游戏由示例互动（示例运营商）发行")]
    [InlineData("1000", "本游戏由任何该游戏发行渠道发行")]
    public void AboutScreenShowsItsLinesAndTheChannelsPublisher(string channel, string copyright)
    {
        // Set before the screen is made so that the screen sees this channel; channels 1030 and
        // 1000 give the two publisher lines in the data.
        PlatformSdk.ChannelId = channel;
        Scene.Start().PushView(AboutController.Create());
        Host.Frame();
        Assert.Equal("关于", Scene.Text("labelTitle"));
        Assert.StartsWith("官方主页", Scene.Text("labelHomepage"));
        Assert.Equal(copyright, Scene.Text("labelCopyright"));
    }

    [Fact]
    public void HintShowsOnTheEleventhQuickTapAndNotAfterASlowOne()
    {
        AbstractController root = Scene.Start();
        root.PushView(AboutController.Create());
        Host.Frame();
        // Kept so the test can show that ten quick taps leave the label unchanged.
        string copyright = Scene.Text("labelCopyright");
        for (int i = 0; i < 5; i++)
        {
            Scene.Tap("btnTitle");
        }
        // The 600 ms pause breaks the run of quick taps, so the five taps before it do not count.
        // Otherwise the total would pass eleven during the next loop and the hint would already
        // show.
        Thread.Sleep(600);
        for (int i = 0; i < 10; i++)
        {
            Scene.Tap("btnTitle");
        }
        Assert.Equal(copyright, Scene.Text("labelCopyright"));
        Scene.Tap("btnTitle");
        Assert.Equal("wander", Scene.Text("labelCopyright"));
    }

    [Fact]
    public void FeedbackHomepageAndBackButtons()
    {
        Scene.Start().PushView(AboutController.Create());
        Host.Frame();
        Scene.Tap("btnFeedback");
        Scene.Tap("labelHomepage");
        Assert.Contains("[feedback]", Scene.Output.ToString());
        Assert.Contains("[browser] opens http://www.example.com", Scene.Output.ToString());
        Scene.Tap("btnBack");
        // Checked without running a frame, so Back removes the view at once.
        Assert.Null(Host.Find("ViewAbout"));
    }
}
