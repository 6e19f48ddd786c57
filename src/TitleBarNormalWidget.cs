using UnityEngine;

/// <summary>
/// A screen's title bar: its title and its back button.
/// </summary>
public class TitleBarNormalWidget : MonoBehaviour
{
    public UILabel labelTitle;
    public ImageButtonWidget btnBack;

    public void SetTitle(string title)
    {
        this.labelTitle.text = title;
    }

    public void SetDelBack(UIEventListener.VoidDelegate delBack)
    {
        this.btnBack.SetDelegate(delBack);
    }
}
