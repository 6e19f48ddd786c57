/*
 * Runs the splash scene on the host clock and checks when the logos appear and vanish, the screen
 * ratios it computes, the sound and analytics it emits, and the scene loads that follow.
 * Host.SceneBuilder is replaced by a recorder that still builds each scene, so the test can see
 * the order of the loads.
 */
using UnityEngine;
using Xunit;

public class SplashTest
{
    [Fact]
    public void WelcomeRunsToPreloadSceneWithRatiosAndTiming()
    {
        Scene.Reset();
        // A 2048 by 1536 screen gives a width ratio of 1 and a height ratio of about 1.333, the
        // values checked below.
        Screen.width = 2048;
        Screen.height = 1536;
        System.Collections.Generic.List<string> scenes = new System.Collections.Generic.List<string>();
        Host.SceneBuilder = name =>
        {
            scenes.Add(name);
            Program.BuildScene(name);
        };
        Program.BuildScene("SplashScene");
        // The cooperation logo is still present at 1.38 seconds and gone by 1.42; both anchors
        // appear within the next 0.1 seconds.
        Host.Run(1.38f);
        Assert.NotNull(Host.Find("logoCooperation"));
        Host.Run(0.04f);
        Assert.Null(Host.Find("logoCooperation"));
        Assert.Null(Host.Find("objAnchor1"));
        Host.Run(0.1f);
        Assert.NotNull(Host.Find("objAnchor1"));
        Assert.NotNull(Host.Find("objAnchor2"));
        Assert.Equal(1f, Constant.ratioWidth);
        Assert.Equal(1.333f, Constant.ratioHeight, 3);
        Assert.Equal(1.333f, Constant.ratioChanged, 3);
        Assert.Contains("[sound] sound plays", Scene.Output.ToString());
        Assert.Contains("[analytics] FirstLaunch", Scene.Output.ToString());

        // Steps one frame at a time until the first scene load, so Time.time can be pinned between
        // 3 and 3.03 seconds.
        while (scenes.Count == 0)
        {
            Host.Frame();
        }
        Assert.InRange(Time.time, 3f, 3.03f);
        Assert.Equal(new[] { "AnimationScene" }, scenes);
        // One more frame starts the movie and moves on from the animation scene to the preload
        // scene.
        Host.Frame();
        Assert.Contains("[movie] plays StartAnimation.mp4", Scene.Output.ToString());
        Assert.Equal(new[] { "AnimationScene", "PreloadScene" }, scenes);
        Assert.NotNull(GameObject.FindGameObjectWithTag("UIRoot"));
    }

    [Fact]
    public void SavedSoundOffSilencesTheSplashAndFirstLaunchIsSentOnce()
    {
        Scene.Reset();
        // With sound saved off and first_launch already set, the splash plays no sound and sends
        // no first-launch event; the default screen size gives ratios of 1.
        PlayerPrefs.SetInt("sound_switch", 0);
        PlayerPrefs.SetInt("first_launch", 1);
        Program.BuildScene("SplashScene");
        Host.Run(0.1f);
        Assert.Equal(1f, Constant.ratioWidth);
        Assert.Equal(1f, Constant.ratioHeight);
        Assert.DoesNotContain("[sound]", Scene.Output.ToString());
        Assert.DoesNotContain("FirstLaunch", Scene.Output.ToString());
    }
}
