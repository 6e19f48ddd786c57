/*
 * Controller for the loading dialog. Back presses and mask clicks go to Cancel, which closes the
 * dialog only when it was created as closeable. An optional auto close counts down in unscaled
 * time, then closes the dialog and runs the callback.
 */
using UnityEngine;

public class DialogLoadingController : AbstractController{

    private DialogLoadingView dialogLoadingView;

    private UIEventListener.VoidDelegate delAutoConfirm;
    private float autoCloseTime = 0, dialogShowTime;

    private void Awake()
    {
        dialogLoadingView = GetComponent<DialogLoadingView>();        
        dialogLoadingView.delClose = Cancel;
        
    }

	// Use this for initialization
	void Start () {
        // View not available
        DisableStoreView();
        DisableLevelView();
        DisableCarView();
    }

    /// <summary>
    /// RealTime.deltaTime is unscaled, so the countdown runs even when timeScale is 0. The callback
    /// fires once, because autoCloseTime stays negative afterwards.
    /// </summary>
    private void LateUpdate()
    {
        if (delAutoConfirm != null && autoCloseTime > 0)
        {
            autoCloseTime -= RealTime.deltaTime;
            if (autoCloseTime < 0)
            {
                AutoConfirm();
            }
        }
    }
    
    private void Cancel(GameObject button)
    {        
        if (dialogLoadingView.CloseAble)
        {
            Close();
        }
        else
        {
            Debug.Log("back");
        }
    }

    public void Close()
    {
        if (null != dialogLoadingView.CommonController)
        {
            dialogLoadingView.CommonController.EnableView();
        }

        // View can be back
        EnableStoreView();
        EnableLevelView();
        if (dialogLoadingView.ScaleAble)
        {
            dialogLoadingView.MoveOut();
            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            CloseInvoke();
        }
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public override void Back(GameObject button)
    {
        dialogLoadingView.delClose(button);
    }


    /// <summary>
    /// Values of 0 or less, or a null callback, are ignored and leave any earlier setting in place.
    /// </summary>
    public void SetAutoClose(int autoCloseTime, UIEventListener.VoidDelegate callback)
    {
        if (autoCloseTime > 0 && callback != null)
        {
            this.delAutoConfirm = callback;
            this.autoCloseTime = autoCloseTime;
        }
    }

    /// <summary>
    /// Close starts removal first; the callback then gets a null button.
    /// </summary>
    protected void AutoConfirm()
    {
        Close();
        delAutoConfirm(null);
    }
}
