using UnityEngine;

public class TaskController : AbstractController
{
    private TaskView taskView;

    private void Awake()
    {
        taskView = GetComponent<TaskView>();
        taskView.delCancel = Back;
    }

    /// <summary>
    /// Fades out, then the screen is removed once the 0.2 s fade is over.
    /// </summary>
    public override void Back(GameObject button)
    {
        taskView.MoveOut();
        Invoke("BackInvoke", 0.2f);
    }

    protected void BackInvoke()
    {
        Remove();
    }

    #region Static
    /// <summary>
    /// Opens the task screen under PanelRoot, pushed on the UIRoot's controller; delGet runs after
    /// each reward taken.
    /// </summary>
    public static TaskController Create(Constant.VoidVoidDelegate delGet)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewTask"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        go.transform.parent = panelRoot.transform;
        go.transform.localPosition = panelRoot.transform.localPosition;
        go.transform.localScale = panelRoot.transform.localScale;
        go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        go.GetComponent<TaskView>().Init(delGet);

        TaskController controller = go.GetComponent<TaskController>();
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<AbstractController>().PushView(controller);
        return controller;
    }
    #endregion
}
