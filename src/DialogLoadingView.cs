/*
 * View of the loading dialog. It stores the caller, the closeable flag and the message, and sends
 * clicks on the mask to delClose, which the controller sets in Awake. It spins the loading icon.
 * Like the common dialog, it turns off the exit animation when timeScale is below 1 and provides a
 * 0.2 s fade for Close.
 */
using UnityEngine;

public class DialogLoadingView : AbstractView {

    private CommonController commonController;
    private bool closeAble;

    public GameObject mask;
    public GameObject panMain;
    public UILabel content;
    public UISprite iconLoading;

    public UIEventListener.VoidDelegate delClose;

    private bool scaleAble = true;
    
	// Use this for initialization
    public void Init(CommonController commonController, string msg, bool closeAble)
    {
        this.commonController = commonController;        
        this.closeAble = closeAble;
        content.text = msg;

        if (Time.timeScale < 1)
        {
            DisableScale();
        }
	}

    private void Start()
    {
        UIEventListener.Get(mask).onClick = delClose;
    }

    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }



    /// <summary>
    /// FixedUpdate runs on scaled time, so the icon turns one degree per fixed step and stops while
    /// timeScale is 0.
    /// </summary>
    private void FixedUpdate()
    {        
        this.iconLoading.gameObject.transform.Rotate(0, 0, -1);
	}

    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    public CommonController CommonController
    {
        get
        {
            return commonController;
        }
    }

    public bool ScaleAble
    {
        get
        {
            return scaleAble;
        }
    }

    public bool CloseAble
    {
        get
        {
            return closeAble;
        }
    }
}
