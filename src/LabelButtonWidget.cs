using UnityEngine;

/// <summary>
/// A button with a label on its background.
/// </summary>
public class LabelButtonWidget : ImageButtonWidget
{
    public UISprite background;
    public UILabel label;

    #region Interface

    public void SetLabel(int id)
    {
        this.SetLabel(i18n.GetString(id));
    }

    public void SetLabel(string text)
    {
        this.label.text = text;
    }

    public void SetLabelSize(int size)
    {
        this.label.fontSize = size;
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    public void Remove()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Takes no taps.
    /// </summary>
    public void Disabled(bool changeColor)
    {
        UIEventListener.Get(this.gameObject).collider.enabled = false;
    }

    public void Enabled(bool changeColor)
    {
        UIEventListener.Get(this.gameObject).collider.enabled = true;
    }

    /// <summary>
    /// Moves the background and the label up or down by off.
    /// </summary>
    public void AdjustDepth(int off)
    {
        this.background.depth += off;
        this.label.depth += off;
    }

    public int GetDepth()
    {
        return this.background.depth;
    }
    #endregion
}
