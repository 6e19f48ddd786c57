using System;
using UnityEngine;

/// <summary>
/// A named bar with its value written beside it.
/// </summary>
public class ProgressContinuousWidget : MonoBehaviour
{
    private const int BAR_WIDTH = 300;

    public UILabel labelItem;
    public UILabel labelValue;
    public UISprite spriteBar;

    private float fullVal;

    public void Init(String itemStr, float fullVal)
    {
        this.SetLabelItem(itemStr);
        this.fullVal = fullVal;
    }

    public void SetLabelItem(String itemStr)
    {
        this.labelItem.text = itemStr;
    }

    /// <summary>
    /// The bar fills to (baseVal + val) of (baseVal + full); the label shows val in the format.
    /// </summary>
    public void SetValue(float val, float baseVal, String format)
    {
        this.SetValue(val, format);
        this.spriteBar.width = (int)(BAR_WIDTH * (baseVal + val) / (baseVal + this.fullVal));
    }

    public void SetValue(float val, String format)
    {
        this.labelValue.text = String.Format(format, val);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
