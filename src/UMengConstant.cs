/*
 * Wraps PlatformSdk.SendEvent. CheckFirst sends its event with a null label only while the pref
 * key is 0 or unset, and it sets the key to 1 before sending, so every later call for that key
 * sends nothing until the key is cleared.
 */
using UnityEngine;

/// <summary>
/// Analytics events. The "first" events are sent once per install, remembered in PlayerPrefs.
/// </summary>
public class UMengConstant
{
    public static void CheckFirstLaunch()
    {
        CheckFirst("first_launch", "FirstLaunch");
    }

    public static void CheckFirstAssistView()
    {
        CheckFirst("first_assist_view", "FirstAssistView");
    }

    public static void CheckFirstAssistUp()
    {
        CheckFirst("first_assist_up", "FirstAssistUp");
    }

    public static void CheckFirstEndRace()
    {
        CheckFirst("first_end_race", "FirstEndRace");
    }

    public static void OnEvent(string eventId, string label)
    {
        PlatformSdk.SendEvent(eventId, label);
    }

    private static void CheckFirst(string key, string eventId)
    {
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            OnEvent(eventId, null);
        }
    }
}
