/// <summary>
/// Static access to the assistant level table. It provides the highest level, the row for the saved
/// GameSettings.AssistantLevel, an in-place upgrade, and the stat gain of the next level. The max
/// level and the current info are cached on first read.
/// </summary>
public class AssistantInfoModel
{
    private static int maxLevel = -1;
    private static AssistantInfo maxAssistantInfo;
    private static AssistantInfo currentAssistantInfo;

    public static int MaxLevel
    {
        get
        {
            if (maxLevel < 0)
            {
                maxLevel = AssistantInfoData.datas.Length;
            }

            return maxLevel;
        }
    }

    public static AssistantInfo MaxAssistantInfo
    {
        get
        {
            if (maxAssistantInfo == null)
            {
                maxAssistantInfo = AssistantInfoData.datas[MaxLevel - 1];
            }

            return maxAssistantInfo;
        }
    }

    public static AssistantInfo CurrentAssistantInfo
    {
        get
        {
            if (currentAssistantInfo == null)
            {
                // Caches a reference to the table row object itself, not a copy, so later Upgrade
                // calls write into that row.
                currentAssistantInfo = AssistantInfoData.datas[GameSettings.AssistantLevel - 1];
            }
            return currentAssistantInfo;
        }
    }

    public static void UpgradeAssistant()
    {
        if (GameSettings.AddAssistantLevel())
        {
            // Relies on an earlier read of CurrentAssistantInfo having filled the cache. The new
            // level's additions are then copied into the cached object.
            currentAssistantInfo.Upgrade(AssistantInfoData.datas[GameSettings.AssistantLevel - 1]);
        }
    }

    public static AssistantInfo NextAssistantInfo()
    {
        int level = GameSettings.AssistantLevel + 1;

        if (level > MaxLevel)
        {
            return null;
        }
        // Index AssistantLevel holds the next level's row and index AssistantLevel - 1 the current
        // one. At level 4 the result has level 5, N2O 0.5, dash 0, magnet 0, coin about 0.01 and
        // buy id 88.
        AssistantInfo currentInfo = AssistantInfoData.datas[GameSettings.AssistantLevel];
        AssistantInfo lastInfo = AssistantInfoData.datas[GameSettings.AssistantLevel - 1];
        return new AssistantInfo(currentInfo.Level, currentInfo.AdditionN2O - lastInfo.AdditionN2O
            , currentInfo.AdditionDash - lastInfo.AdditionDash
            , currentInfo.AdditionMagnet - lastInfo.AdditionMagnet
            , currentInfo.AdditionCoin - lastInfo.AdditionCoin, currentInfo.BuyId);
    }
}
