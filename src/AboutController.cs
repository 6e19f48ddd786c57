/*
 * Runs the about screen. On Awake it hands four handlers to the AboutView on the same object, and
 * the view binds them to its widgets in Start. The handlers close the screen, open the feedback
 * dialog, open the homepage in a browser, or count rapid title taps to reveal a hidden hint.
 */
using System;
using UnityEngine;

public class AboutController : AbstractController
{
	private AboutView aboutView;
    /// <summary>
    /// Tap times are milliseconds derived from DateTime.Now ticks. lastTapTime starts at 0, so the
    /// first tap always resets the count.
    /// </summary>
    private double lastTapTime;
    private double tapTime;
    private int clickCount;
	#region Initialization

    private void Awake()
    {
        this.aboutView = base.GetComponent<AboutView>();
        this.aboutView.delBack = new UIEventListener.VoidDelegate(this.Back);
        this.aboutView.delShowHint = new UIEventListener.VoidDelegate(this.ShowHint);
        this.aboutView.delFeedback = new UIEventListener.VoidDelegate(this.Feedback);
        this.aboutView.delOpenURL = new UIEventListener.VoidDelegate(this.OpenURL);
    }
    private void Start() { }

	#endregion
	#region Controller Interface

    public override void Back(GameObject button)
    {
        base.Remove();
    }

    private void ShowHint(GameObject button)
    {
        System.DateTime now = System.DateTime.Now;
        this.tapTime = new TimeSpan(now.Ticks).TotalMilliseconds;

        // A tap within 500 ms of the previous one extends the streak, and a slower tap restarts it
        // at 0. Eleven quick taps in a row are therefore needed to reach 10.
        if (this.tapTime - this.lastTapTime < 500d)
        {
            this.clickCount++;
        }
        else
        {
            this.clickCount = 0;

        }
        if (this.clickCount >= 10)
        {
            this.aboutView.SetHint("wander");
        }

        this.lastTapTime = this.tapTime;
    }

    private void Feedback(GameObject button)
    {
        PlatformUtil.ShowFeedBack();
    }

    private void OpenURL(GameObject button)
    {
        Application.OpenURL("http://" + Constant.VAL_HOMEPAGE);
    }

	#endregion
	#region Static
    /// <summary>
    /// Instantiates the about prefab from Resources and returns its controller without placing or
    /// pushing it.
    /// </summary>
    new public static AbstractController Create()
    {
        GameObject obj = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/View/ViewAbout"));
        return obj.GetComponent<AboutController>();
    }
	#endregion
}
