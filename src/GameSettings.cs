using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's settings and progress. The switches are read from PlayerPrefs once (1 when
/// missing) and then kept here; saving them is the settings listener's work. The companion level,
/// the coin wallet, tasks and level results are saved at once.
/// </summary>
public class GameSettings
{
    private static Dictionary<string, int> switches = new Dictionary<string, int>();

	#region Switches

    public static int ControlWay
    {
        get { return GetSwitch("control_way"); }
        set { switches["control_way"] = value; }
    }

    public static int DriveView
    {
        get { return GetSwitch("drive_view"); }
        set { switches["drive_view"] = value; }
    }

    public static int MusicSwitch
    {
        get { return GetSwitch("music_switch"); }
        set { switches["music_switch"] = value; }
    }

    public static int SoundSwitch
    {
        get { return GetSwitch("sound_switch"); }
        set { switches["sound_switch"] = value; }
    }

    public static int FluencySwitch
    {
        get { return GetSwitch("fluency_switch"); }
        set { switches["fluency_switch"] = value; }
    }

    public static bool GravitySensorEnable
    {
        get { return SystemInfo.supportsAccelerometer; }
    }

    private static int GetSwitch(string key)
    {
        if (!switches.ContainsKey(key))
        {
            switches[key] = PlayerPrefs.GetInt(key, 1);
        }
        return switches[key];
    }
	#endregion

	#region Progress

    public static int AssistantLevel
    {
        get { return PlayerPrefs.GetInt("assistant_level", 1); }
    }

    /// <summary>
    /// False when the companion is already at the top level.
    /// </summary>
    public static bool AddAssistantLevel()
    {
        if (AssistantLevel >= AssistantInfoModel.MaxLevel)
        {
            return false;
        }
        PlayerPrefs.SetInt("assistant_level", AssistantLevel + 1);
        return true;
    }

    public static int Coin
    {
        get { return PlayerPrefs.GetInt("coin", 0); }
        set { PlayerPrefs.SetInt("coin", value); }
    }

    /// <summary>
    /// Marks an open task completed; TaskInfoModel.CompleteTask passes no task already completed
    /// or whose reward was taken.
    /// </summary>
    public static void CompletedTask(TaskInfo task)
    {
        PlayerPrefs.SetInt(task.StateKey, TaskInfo.STATE_COMPLETED);
    }

    public static void GetTaskAward(TaskInfo task)
    {
        Coin += task.Coin;
        PlayerPrefs.SetInt(task.StateKey, TaskInfo.STATE_GOT);
    }

    /// <summary>
    /// Keeps the level's best result: a higher score, or the same score in less time.
    /// </summary>
    public static void RefreshLevelResult(LevelInfo levelInfo, int score, float time, bool isUploaded)
    {
        string key = "level_" + levelInfo.Id;
        int bestScore = PlayerPrefs.GetInt(key + "_score", -1);
        if (score > bestScore || (score == bestScore && time < PlayerPrefs.GetFloat(key + "_time", float.MaxValue)))
        {
            PlayerPrefs.SetInt(key + "_score", score);
            PlayerPrefs.SetFloat(key + "_time", time);
        }
        if (isUploaded)
        {
            PlayerPrefs.SetInt(key + "_uploaded", 1);
        }
    }
	#endregion
}
