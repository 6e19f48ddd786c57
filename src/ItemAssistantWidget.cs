using UnityEngine;

/// <summary>
/// The companion girl standing on a screen, with what she says.
/// </summary>
public class ItemAssistantWidget : MonoBehaviour
{
    public static readonly Vector3 POS_MIDDLE_BOTTOM = new Vector3(0f, -160f, 0f);

    public UISprite imgAssistant;
    public UILabel labelChat;

    public void SetChat(string chat)
    {
        this.labelChat.text = chat;
    }

    /// <summary>
    /// Puts companion number assistantId under parent at the position, saying chat.
    /// </summary>
    public static ItemAssistantWidget Create(GameObject parent, int assistantId, Vector3 position, string chat)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemAssistant"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = position;
        ItemAssistantWidget widget = go.GetComponent<ItemAssistantWidget>();
        widget.imgAssistant.spriteName = "img_assistant_" + Utils.FormatDoubleDigit(assistantId);
        widget.SetChat(chat);
        return widget;
    }
}
