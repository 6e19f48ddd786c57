/*
 * Opens and closes the assistant upgrade screen. Create instantiates the prefab under the
 * PanelRoot object, places it at its SwitchWidget's out position, calls Init, and pushes it onto
 * the UIRoot controller's view stack. Init slides the title bar in and adds the assistant widget
 * with a random upgrade line. Back slides both out and, after 0.1 s, runs the caller's callback
 * and removes the screen.
 */
using UnityEngine;

public class AssistantUpgradeController : AbstractController
{
    private AssistantUpgradeView assistantUpgradeView;
    private Constant.VoidVoidDelegate delBack;
    private TitleBarInfoWidget titleBar;

    private void Awake()
    {
        assistantUpgradeView = GetComponent<AssistantUpgradeView>();
    }

    private void Start()
    {
        // The first-view analytics check is skipped while any object tagged ViewGuide exists.
        if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
        {
            UMengConstant.CheckFirstAssistView();
        }
    }

    private void Init(Constant.VoidVoidDelegate delBack, AbstractController parentController, TitleBarInfoWidget titleBar)
    {
        this.delBack = delBack;
        this.titleBar = titleBar;

        assistantUpgradeView.ParentController = parentController;
        if(null != titleBar)
        {
            titleBar.GetComponent<SwitchWidget>().In();
        }
        // The view keeps this widget so that later upgrades can change its chat line and place the
        // upgrade effect on it.
        assistantUpgradeView.ItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, 0, ItemAssistantWidget.POS_MIDDLE_BOTTOM
            , AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()));
    }

    public override void Back(GameObject button)
    {
        MoveOut();
        // The delay lets the slide-out started by MoveOut begin before the callback runs and the
        // object is removed.
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        if (delBack != null)
        {
            delBack();
        }

        Remove();
    }

    #region Static
    public static GameObject Create(Constant.VoidVoidDelegate delBack, TitleBarInfoWidget titleBar)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewAssistantUpgrade"));
		GameObject goParent = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        go.transform.parent = panelRoot.transform;
        SwitchWidget switchWidget = go.GetComponent<SwitchWidget>();
        if(null == switchWidget){
            // Without a SwitchWidget the screen sits at PanelRoot's local position; with one, it
            // starts at the widget's posOut.
            go.transform.localPosition = panelRoot.transform.localPosition;
        }else{
            go.transform.localPosition = switchWidget.posOut;
        }
        go.transform.localScale = panelRoot.transform.localScale;
        go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        // Awake has already set the view reference during Instantiate, so Init can use it here.
        go.GetComponent<AssistantUpgradeController>().Init(delBack, goParent.GetComponent<AbstractController>(), titleBar);

        // push
        AbstractController controller = go.GetComponent<AssistantUpgradeController>();
		goParent.GetComponent<AbstractController>().PushView(controller);
        return go;
    }
    #endregion

    public void MoveOut()
    {
        if (null != titleBar)
        {
            titleBar.GetComponent<SwitchWidget>().Out();
        }
        GetComponent<SwitchWidget>().Out();
    }
}
