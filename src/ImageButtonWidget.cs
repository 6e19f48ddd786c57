using UnityEngine;

/// <summary>
/// A button drawn as an image; a tap runs its delegate.
/// </summary>
public class ImageButtonWidget : MonoBehaviour
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        UIEventListener.Get(this.gameObject).onClick = del;
    }
}
