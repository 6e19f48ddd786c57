/*
 * Runs the result upload screen against a real RankServer on a loopback port, pumping frames in
 * real time while the upload travels over HTTP. Each test points Constant.URL_RANK_SERVER at the
 * port, opens a level 101 result and then the upload view, and uses Until to wait for answers or
 * dialogs. The server is stopped in finally, so a failed assertion still releases the port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

public class UploadTest
{
    private static int FreePort()
    {
        // Port 0 lets the system choose an unused port; it is read back and released so the server
        // can bind it.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static ResultUploadView Open(int port)
    {
        Scene.Start();
        // Set before the upload controller is created, because the request goes out once the view
        // opens.
        Constant.URL_RANK_SERVER = "http://127.0.0.1:" + port + "/";
        // Opens level 101 with two time strings; the score stored below for that level is 1626.
        ResultView result = Program.OpenResult(101, true, "61.5", "62.5");
        ResultUploadController.Create(result.GetComponent<ResultController>(), LevelInfoModel.GetSelected(), result.ItemHero);
        Host.Frame();
        return Scene.Get<ResultUploadView>("ViewResultUpload");
    }

    /// <summary>Runs frames in real time until the condition holds, five seconds at most.</summary>
    private static void Until(Func<bool> condition)
    {
        // At most 500 passes with a 10 ms sleep each make the five-second cap; the loop ends
        // without failing, so a timeout shows up in the next assertion.
        for (int i = 0; i < 500 && !condition(); i++)
        {
            Host.Frame();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void UploadShowsTheRankThreeSecondsAfterTheAnswer()
    {
        RankServer server = new RankServer(FreePort());
        float answered = -1f;
        // Log stores the host time of each server line, so answered marks when the server replied.
        server.Log = line => answered = Time.time;
        server.Start();
        try
        {
            ResultUploadView view = Open(server.Port);
            Assert.Equal(i18n.GetString(764), view.labelTitle.text);
            Assert.Equal("img_mode_survivor", view.imgMode.spriteName);
            Assert.True(view.panUpload.activeSelf);
            Assert.Equal(8, view.panScore.GetComponentsInChildren<UISprite>().Length);
            Until(() => answered >= 0f);
            // The real-time sleep lets the response arrive, one frame takes it in, and answered is
            // reset to that frame's time so the delay is measured from the answer.
            Thread.Sleep(500);
            Host.Frame();
            answered = Time.time;
            Assert.Equal(i18n.GetString(764), view.labelTitle.text);
            Assert.Equal(1626, PlayerPrefs.GetInt("level_101_score", 0));
            Until(() => view.labelTitle.text != i18n.GetString(764));
            // The rank title must appear about 3 seconds after the answer, with 0.5 seconds of
            // slack for frame timing.
            Assert.InRange(Time.time - answered, 2.9f, 3.5f);
            Assert.Equal(i18n.GetString(765), view.labelTitle.text);
            Assert.Equal("1", view.panScore.GetComponentsInChildren<UISprite>()[0].spriteName);
            // The rank move panel stays hidden here, as it does when there is no earlier rank.
            Assert.False(view.panRank.activeSelf);

            Scene.Tap("btnClose");
            Host.Run(0.3f);
            Assert.Null(Host.Find("ViewResultUpload"));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void UnreachableServerOffersRetryThenCancelCloses()
    {
        // Nothing listens on this port yet, so the upload fails and a common dialog appears.
        int port = FreePort();
        Open(port);
        Until(() => GameObject.FindGameObjectWithTag("DialogCommon") != null);
        Host.Frame();
        Assert.Equal(i18n.GetString(750), Scene.Text("content"));

        // A server started on the same port before confirming lets the retry succeed.
        RankServer server = new RankServer(port);
        server.Start();
        try
        {
            Scene.Tap("btnConfirm");
            Until(() => Scene.Get<ResultUploadView>("ViewResultUpload").labelTitle.text == i18n.GetString(765));
            Assert.Equal(1626, PlayerPrefs.GetInt("level_101_score", 0));
        }
        finally
        {
            server.Stop();
        }
        // With the server stopped, a second failure is cancelled, and the view closes after its
        // 0.3 second close.
        Open(port);
        Until(() => GameObject.FindGameObjectWithTag("DialogCommon") != null);
        Host.Frame();
        Scene.Tap("btnCancel");
        Host.Run(0.3f);
        Assert.Null(Host.Find("ViewResultUpload"));
    }

    /// <summary>
    /// A move from 12 to 9 is a rise of 3 with the arrow at 90 degrees, and 9 to 12 is a fall of 3
    /// at -90; the number of digit sprites matches the new rank's length, two for 12 and one for 9.
    /// </summary>
    [Theory]
    [InlineData(12, 9, 90f, "排名上升3位")]
    [InlineData(9, 12, -90f, "排名下降3位")]
    public void RankMoveShowsDirectionAndPlaces(int rankOld, int rankNew, float arrow, string text)
    {
        Scene.Start();
        ResultUploadView view = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResultUpload"))).GetComponent<ResultUploadView>();
        view.InitViewRank(rankOld, rankNew);
        Assert.True(view.panRank.activeSelf);
        Assert.Equal(arrow, view.imgArrow.localEulerAngles.z);
        Assert.Equal(text, view.labelRank.text);
        Assert.Equal(rankNew.ToString().Length, view.panScore.GetComponentsInChildren<UISprite>().Length);
    }

    [Fact]
    public void NoMoveForTheSameRankOrAFirstUpload()
    {
        Scene.Start();
        ResultUploadView view = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResultUpload"))).GetComponent<ResultUploadView>();
        // The same rank or a null old rank hides the move panel; after the null call the upload
        // panel is hidden too.
        view.InitViewRank(5, 5);
        Assert.False(view.panRank.activeSelf);
        view.InitViewRank(null, 4);
        Assert.False(view.panRank.activeSelf);
        Assert.False(view.panUpload.activeSelf);
    }
}
