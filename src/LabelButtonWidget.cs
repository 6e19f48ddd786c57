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
    /// Takes no taps; with changeColor the button is greyed too.
    /// </summary>
    public void Disabled(bool changeColor)
    {
        UIEventListener.Get(this.gameObject).collider.enabled = false;
        if (changeColor)
        {
            this.background.color = Color.gray;
        }
    }

    public void Enabled(bool changeColor)
    {
        UIEventListener.Get(this.gameObject).collider.enabled = true;
        if (changeColor)
        {
            this.background.color = Color.white;
        }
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
