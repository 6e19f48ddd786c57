/*
 * Builds one task row from the ItemTask prefab. Create parents it to the grid, binds the task
 * whose id equals the row index, fills in the i18n text and the coin reward and sets the state
 * sprite, all before any frame runs. The get button gets its label and click handler only in
 * Start. A click claims the award through GameSettings, redraws the state, then calls the screen's
 * delGet if one was given.
 */
using UnityEngine;

/// <summary>
/// One row of the task screen: the task's text, its reward and its state; a completed task whose
/// reward is not taken shows its get button.
/// </summary>
public class ItemTaskWidget : MonoBehaviour
{
    private const float ROW_HEIGHT = 90f;

    public UILabel labelContent;
    public UILabel labelAward;
    public UISprite imgState;
    public LabelButtonWidget btnGet;

    private TaskInfo taskInfo;
    private Constant.VoidVoidDelegate delGet;

    private void Start()
    {
        btnGet.SetLabel(342);
        btnGet.SetDelegate(GetAward);
    }

    private void UpdateState()
    {
        if (taskInfo.IsGot)
        {
            imgState.spriteName = "task_got";
        }
        else if (taskInfo.IsCompleted)
        {
            imgState.spriteName = "task_completed";
        }
        else
        {
            imgState.spriteName = "task_doing";
        }
        btnGet.gameObject.SetActive(taskInfo.IsCompleted && !taskInfo.IsGot);
    }

    private void GetAward(GameObject button)
    {
        GameSettings.GetTaskAward(taskInfo);
        UpdateState();
        if (null != delGet)
        {
            delGet();
        }
    }

    public static ItemTaskWidget Create(GameObject grid, int index, Constant.VoidVoidDelegate delGet)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemTask"));
        go.transform.parent = grid.transform;
        // Rows stack downward 90 units apart, so index 3 sits at y = -270.
        go.transform.localPosition = new Vector3(0f, -index * ROW_HEIGHT, 0f);
        go.name = "task" + index;

        ItemTaskWidget item = go.GetComponent<ItemTaskWidget>();
        // The row index is used directly as the task id.
        item.taskInfo = TaskInfoModel.GetTaskInfoById(index);
        item.delGet = delGet;
        item.labelContent.text = i18n.GetString(item.taskInfo.TextId);
        item.labelAward.text = item.taskInfo.Coin.ToString();
        item.UpdateState();
        return item;
    }
}
