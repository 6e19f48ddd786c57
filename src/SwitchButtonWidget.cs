using UnityEngine;

/// <summary>
/// An on/off switch with a title. A tap turns it over and calls the delegate of the new state.
/// </summary>
public class SwitchButtonWidget : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelState;
    public UISprite imgState;

    private string textOn, textOff;
    private bool isOn;
    private UIEventListener.VoidDelegate delOn, delOff;

    private void Awake()
    {
        this.gameObject.AddComponent<BoxCollider>();
    }

    public void InitLabel(string title, string on, string off)
    {
        this.labelTitle.text = title;
        this.textOn = on;
        this.textOff = off;
    }

    public void InitDelegate(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        this.delOn = delOn;
        this.delOff = delOff;
    }

    /// <summary>
    /// Shows the state without calling back.
    /// </summary>
    public void TurnOn()
    {
        this.isOn = true;
        this.labelState.text = this.textOn;
        this.imgState.spriteName = "switch_on";
    }

    public void TurnOff()
    {
        this.isOn = false;
        this.labelState.text = this.textOff;
        this.imgState.spriteName = "switch_off";
    }

    public void Disabled()
    {
        this.collider.enabled = false;
    }

    private void OnClick()
    {
        if (this.isOn)
        {
            this.TurnOff();
            this.delOff(this.gameObject);
        }
        else
        {
            this.TurnOn();
            this.delOn(this.gameObject);
        }
    }
}
