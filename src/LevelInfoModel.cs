using UnityEngine;

public class LevelInfoModel
{
    /// <summary>
    /// The level the player chose last, saved as level_selected; the first racing level when none
    /// was chosen or the saved id is unknown.
    /// </summary>
    public static LevelInfo GetSelected()
    {
        int id = PlayerPrefs.GetInt("level_selected", FirstLevelInfo.Id);
        foreach (LevelInfo info in LevelInfoData.datas)
        {
            if (info.Id == id)
            {
                return info;
            }
        }
        return FirstLevelInfo;
    }

    /// <summary>
    /// The first racing level.
    /// </summary>
    public static LevelInfo FirstLevelInfo
    {
        get
        {
            foreach (LevelInfo info in LevelInfoData.datas)
            {
                if (info.IsRacingLevel)
                {
                    return info;
                }
            }
            return null;
        }
    }
}
