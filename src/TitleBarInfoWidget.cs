using UnityEngine;

/// <summary>
/// The menu's title bar with the player's info; it slides with a SwitchWidget on its object.
/// </summary>
public class TitleBarInfoWidget : MonoBehaviour
{
}
