using UnityEngine;

/// <summary>
/// A controller whose view a dialog can stand over: the view takes no taps until the dialog closes.
/// </summary>
public class CommonController : AbstractController
{
    public void DisableView()
    {
        SwitchTaps(this.gameObject, false);
    }

    public void EnableView()
    {
        SwitchTaps(this.gameObject, true);
    }
}
