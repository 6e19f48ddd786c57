using UnityEngine;

/// <summary>
/// Saves each setting the settings screen reports in PlayerPrefs under its key, so that the next
/// start sees it.
/// </summary>
public class SettingSaver : SettingController.SettingChangedListener
{
    public void OnSettingChanged(string key, int val)
    {
        PlayerPrefs.SetInt(key, val);
    }

    public void OnSettingBack()
    {
    }
}
