/*
 * Builds modal dialogs from prefabs under Resources, lays each one over a root panel and hands its
 * controller to a parent controller's view stack. Each factory runs the same steps in the same
 * order. It instantiates the prefab, picks an anchor panel (the one given, or the object tagged
 * "PanelRoot"), moves the dialog under that panel's parent and copies the panel's local position,
 * scale and rotation. It then initialises the view component, pushes the controller onto the
 * parent when there is one, and returns the controller. The two Remove methods destroy the first
 * object found with a tag and report whether one was found.
 */
using UnityEngine;

public class ComponentConstant : MonoBehaviour {

    /// <summary>
    /// Convenience overload that always anchors to the object tagged "PanelRoot"; calling the other
    /// overload with a null panel ends up the same.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController,
                    AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm,
                                                    UIEventListener.VoidDelegate delCancel)
    {
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), 
                            parent, msg, delConfirm, delCancel);
    }

    public static DialogCommonController CreateDialog(CommonController commonController, 
                        GameObject parentPanel, AbstractController parent, string msg, 
                            UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        // If no prefab exists at this path, Resources.Load returns null and Instantiate throws
        // before any of the later steps run.
        GameObject dialogCommonObj = 
                    (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogCommon"));

        // A null panel falls back to the tagged root; if no object carries that tag, the transform
        // access below fails.
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        // The dialog becomes a sibling of the anchor panel. Assigning transform.parent keeps the
        // world transform, so the local position, scale and rotation are copied afterwards to line
        // the dialog up exactly with the panel.
        dialogCommonObj.transform.parent = parentPanel.transform.parent;
        dialogCommonObj.transform.localPosition = parentPanel.transform.localPosition;
        dialogCommonObj.transform.localScale = parentPanel.transform.localScale;
        dialogCommonObj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        // InitDialog disables the caller's view here, before the controller is pushed; the
        // controller's close handlers enable it again.
        DialogCommonView dialogCommonView = dialogCommonObj.GetComponent<DialogCommonView>();
        dialogCommonView.InitDialog(commonController, msg, delConfirm, delCancel);
        // With a null parent the dialog is still shown but is not pushed on any view stack, and
        // the caller still gets the controller back.
        if (null != parent)
        {
            parent.PushView(dialogCommonObj.GetComponent<DialogCommonController>());
        }
        return dialogCommonObj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Same steps as the anchor-taking CreateDialog, but it loads the DialogCommonW prefab, which
    /// must carry the same DialogCommonView and DialogCommonController components.
    /// </summary>
    public static DialogCommonController CreateDialogW(CommonController commonController,
                        GameObject parentPanel, AbstractController parent, string msg,
                            UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialogCommonObj =
                    (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogCommonW"));

        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialogCommonObj.transform.parent = parentPanel.transform.parent;
        dialogCommonObj.transform.localPosition = parentPanel.transform.localPosition;
        dialogCommonObj.transform.localScale = parentPanel.transform.localScale;
        dialogCommonObj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogCommonObj.GetComponent<DialogCommonView>();
        dialogCommonView.InitDialog(commonController, msg, delConfirm, delCancel);
        if (null != parent)
        {
            parent.PushView(dialogCommonObj.GetComponent<DialogCommonController>());
        }
        return dialogCommonObj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Unlike CreateDialog, parent must not be null because PushView is called without a check, and
    /// the anchor is always the tagged root. InitAlert leaves only a centred confirm button.
    /// </summary>
    public static AbstractController CreateAlert(CommonController commonController,
                    AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm,
                                                    UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialogCommonObj =
                    (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogCommon"));

        GameObject parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        
        dialogCommonObj.transform.parent = parentPanel.transform.parent;
        dialogCommonObj.transform.localPosition = parentPanel.transform.localPosition;
        dialogCommonObj.transform.localScale = parentPanel.transform.localScale;
        dialogCommonObj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogCommonObj.GetComponent<DialogCommonView>();
        dialogCommonView.InitAlert(commonController, msg, delConfirm, delCancel);
        parent.PushView(dialogCommonObj.GetComponent<DialogCommonController>());
        return dialogCommonObj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Same as CreateAlert but loads the DialogNotice prefab and returns the concrete controller
    /// type.
    /// </summary>
    public static DialogCommonController CreateNotice(CommonController commonController,
                    AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm,
                                                    UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialogCommonObj =
                    (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogNotice"));

        GameObject parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");

        dialogCommonObj.transform.parent = parentPanel.transform.parent;
        dialogCommonObj.transform.localPosition = parentPanel.transform.localPosition;
        dialogCommonObj.transform.localScale = parentPanel.transform.localScale;
        dialogCommonObj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogCommonObj.GetComponent<DialogCommonView>();
        dialogCommonView.InitAlert(commonController, msg, delConfirm, delCancel);
        parent.PushView(dialogCommonObj.GetComponent<DialogCommonController>());
        return dialogCommonObj.GetComponent<DialogCommonController>();
    }



    /// <summary>
    /// autoCloseTime is in seconds. Leaving it at 0 or passing no callback leaves auto close off.
    /// </summary>
    public static DialogLoadingController CreateDialogLoading(CommonController commonController,
                            GameObject parentPanel, AbstractController parent, string msg, bool closeAble, int autoCloseTime = 0, UIEventListener.VoidDelegate callback = null)
    {
        GameObject dialogCommonObj =
                    (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogLoading"));

        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialogCommonObj.transform.parent = parentPanel.transform.parent;
        dialogCommonObj.transform.localPosition = parentPanel.transform.localPosition;
        dialogCommonObj.transform.localScale = parentPanel.transform.localScale;
        dialogCommonObj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogLoadingView dialogLoadingView = dialogCommonObj.GetComponent<DialogLoadingView>();
        dialogLoadingView.Init(commonController, msg, closeAble);
        // Retain is called only for dialogs the user cannot close.
        if (!closeAble)
        {
            dialogCommonObj.GetComponent<DialogLoadingController>().Retain();
        }

        if (null != parent)
        {
            parent.PushView(dialogCommonObj.GetComponent<DialogLoadingController>());
        }
        // SetAutoClose only stores the values; the countdown runs in the controller's LateUpdate.
        // For example, 3 with a callback closes the dialog and calls back about 3 unscaled seconds
        // later.
        DialogLoadingController dialogLoadingController = dialogCommonObj.GetComponent<DialogLoadingController>();
        dialogLoadingController.SetAutoClose(autoCloseTime, callback);
        return dialogLoadingController;
    }


    /// <summary>
    /// Only the first object that FindGameObjectWithTag returns is destroyed, so several tagged
    /// dialogs need several calls. The dialog controller's close handlers are not run.
    /// </summary>
    public static bool RemoveDialog()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Destroys the loading dialog directly without going through DialogLoadingController.Close, so
    /// none of that method's Enable calls run.
    /// </summary>
    public static bool RemoveDialogLoading()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }
        return false;
    }
}
