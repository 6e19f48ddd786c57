/*
 * Sets the bar's title in Awake but passes delBack only in Start, so a delBack set after creation
 * still arrives.
 */
using UnityEngine;

public class PersonalInfoView : AbstractView
{
    public TitleBarNormalWidget titleBar;

    public UIEventListener.VoidDelegate delBack;

    private void Awake()
    {
        titleBar.SetTitle(i18n.GetString(426));
    }

    private void Start()
    {
        titleBar.SetDelBack(delBack);
    }
}
