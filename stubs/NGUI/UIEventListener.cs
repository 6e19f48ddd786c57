// Small replacement for NGUI's UIEventListener: a tap reaches an object as the OnClick message.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    private void OnClick()
    {
        if (this.onClick != null)
        {
            this.onClick(this.gameObject);
        }
    }

    /// <summary>The listener of an object, added when it has none; in the editor every tappable object carries a collider, so one is added with it.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
            if (go.collider == null)
            {
                go.AddComponent<BoxCollider>();
            }
        }
        return listener;
    }
}
