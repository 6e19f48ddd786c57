/*
 * Progress bar with an item icon. The one-argument Init only sets the item label, for bars that
 * have no icon or full value.
 */
using System;
using UnityEngine;

public class AssistantUpgradeProgressWidget : ProgressContinuousWidget
{
    public UISprite imgItem;
    
    public void Init(String imgItem, String itemStr, float fullVal)
    {
        Init(itemStr, fullVal);
        this.imgItem.spriteName = imgItem;
    }
    
	public void Init(String itemStr)
	{
		SetLabelItem(itemStr);
	}
}
