/*
 * Controller half of the common dialog. On Awake it wires the view's three button delegates to its
 * own handlers. Each handler re-enables the caller's view, runs the caller's extra delegate if one
 * was set, re-enables the store and level views, and closes. The Init and Append methods return
 * this so they can be chained after a ComponentConstant factory. Closing either plays the view's
 * exit animation and removes the dialog after 0.2 s, or removes it at once, depending on the
 * view's ScaleAble flag.
 */
using UnityEngine;

public class DialogCommonController : AbstractController{

    private DialogCommonView dialogCommonView;

	// Use this for initialization
    private void Awake()
    {
        dialogCommonView = GetComponent<DialogCommonView>();
        dialogCommonView.delConfirm = Confirm;
        dialogCommonView.delCancel = Cancel;
        dialogCommonView.delClose = Cancel;

        DisableStoreView();
        DisableLevelView();
    }

    public DialogCommonView View
    {
        get
        {
            return dialogCommonView;
        }
    }

	void Start () {
	
	}

    /// <summary>
    /// true makes the close button only close the dialog; false makes it act as Confirm. The button
    /// takes delClose in the view's Start, so this must be called before that, while Back reads the
    /// field on every call.
    /// </summary>
    public DialogCommonController ReverseDelClose(bool isJustClose)
    {
        if (isJustClose)
        {
            dialogCommonView.delClose = CloseWithoutDoAnything;
        }
        else
        {
            dialogCommonView.delClose = Confirm;
        }        
        return this;
    }

    public DialogCommonController InitText(int? titleId, int? confirmId, int? cancelId)
    {
        dialogCommonView.InitText(titleId, confirmId, cancelId);
        return this;
    }

    public DialogCommonController InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        dialogCommonView.InitTextSize(titleSize, confirmSize, cancelSize);
        return this;
    }

    public DialogCommonController InitContent(string contentStr)
    {
        dialogCommonView.InitContent(contentStr);
        return this;
    }

    /// <summary>
    /// A null info or a currency amount of 0 or less appends nothing.
    /// </summary>
    public DialogCommonController AppendBuyInfo(BuyInfo info)
    {
        if (null != info && info.Currency > 0f)
        {
            dialogCommonView.AppendBuyInfo(info);
        }
        return this;
    }

    public DialogCommonController DisableScale()
    {
        dialogCommonView.DisableScale();
        return this;
    }

    /// <summary>
    /// Confirm and Cancel differ only in which additional delegate they run.
    /// </summary>
    private void Confirm(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        if (dialogCommonView.delConfirmAdditional != null)
        {
            dialogCommonView.delConfirmAdditional(button);
        }
        EnableStoreView();
        EnableLevelView();
        Close();
    }

    private void Cancel(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        if (dialogCommonView.delCancelAdditional != null)
        {
            dialogCommonView.delCancelAdditional(button);
        }
        EnableStoreView();
        EnableLevelView();
        Close();
    }

    private void CloseWithoutDoAnything(GameObject button) 
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        EnableStoreView();
        EnableLevelView();
        Close();
    }   

    /// <summary>
    /// The 0.2 s delay matches the length of the view's MoveOut fade.
    /// </summary>
    private void Close()
    {
        if (dialogCommonView.ScaleAble)
        {
            dialogCommonView.MoveOut();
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



    /// <summary>
    /// Back goes through delClose, so it follows whatever ReverseDelClose last chose.
    /// </summary>
    public override void Back(GameObject button)
    {
        dialogCommonView.delClose(button);
    }
	
}
