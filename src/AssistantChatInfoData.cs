/// <summary>
/// Static table of assistant chat lines, grouped into arrays by scene, that AssistantChatInfoModel
/// searches. Each constant names an entry id, and each entry carries the localization id passed to
/// i18n.GetString when the line is shown. Lookups identify a group by the Scene of its first entry.
/// Every group must therefore be non-empty, and all entries in a group should share one scene.
/// </summary>
public class AssistantChatInfoData
{
    /// <summary>
    /// Entry ids run from 0 to 54 without gaps, in the same order the entries appear in datas. The
    /// twelve main lines, ids 0 to 11, all use the random method, so the model picks one of them at
    /// random for the main scene.
    /// </summary>
    public const int CHAT_MAIN_1 = 0;
    public const int CHAT_MAIN_2 = 1;
    public const int CHAT_MAIN_3 = 2;
    public const int CHAT_MAIN_4 = 3;
    public const int CHAT_MAIN_5 = 4;
    public const int CHAT_MAIN_6 = 5;
    public const int CHAT_MAIN_7 = 6;
    public const int CHAT_MAIN_8 = 7;
    public const int CHAT_MAIN_9 = 8;
    public const int CHAT_MAIN_10 = 9;
    public const int CHAT_MAIN_11 = 10;
    public const int CHAT_MAIN_12 = 11;
    /// <summary>
    /// The ten upgrade lines, ids 12 to 21, are the pool from which a random line is drawn when the
    /// upgrade screen opens and after each upgrade.
    /// </summary>
    public const int CHAT_UPGRADE_1 = 12;
    public const int CHAT_UPGRADE_2 = 13;
    public const int CHAT_UPGRADE_3 = 14;
    public const int CHAT_UPGRADE_4 = 15;
    public const int CHAT_UPGRADE_5 = 16;
    public const int CHAT_UPGRADE_6 = 17;
    public const int CHAT_UPGRADE_7 = 18;
    public const int CHAT_UPGRADE_8 = 19;
    public const int CHAT_UPGRADE_9 = 20;
    public const int CHAT_UPGRADE_10 = 21;
    /// <summary>
    /// Each of the seven coup lines has its own method key rather than random, so a lookup by
    /// method returns exactly one of them.
    /// </summary>
    public const int CHAT_COUP_1 = 22;
    public const int CHAT_COUP_2 = 23;
    public const int CHAT_COUP_3 = 24;
    public const int CHAT_COUP_4 = 25;
    public const int CHAT_COUP_5 = 26;
    public const int CHAT_COUP_6 = 27;
    public const int CHAT_COUP_7 = 28;
    /// <summary>
    /// The opening lines use the plain string scene "OPEN" and store a role name in the method
    /// field instead of an enum name.
    /// </summary>
    public const int CHAT_OPEN_1 = 29;
    public const int CHAT_OPEN_2 = 30;
    public const int CHAT_OPEN_3 = 31;
    public const int CHAT_OPEN_4 = 32;
    public const int CHAT_OPEN_5 = 33;
    /// <summary>
    /// The guide start and guide end lines each sit alone in their own group, so looking up either
    /// scene returns a one-element array.
    /// </summary>
    public const int CHAT_GUIDE_START = 34;
    public const int CHAT_GUIDE_END = 35;
    /// <summary>
    /// Pair ids come in A and B sets, plus a C entry in set 5. Each set forms its own group whose
    /// scene is a number stored as a string and whose method field holds a role name.
    /// </summary>
    public const int CHAT_PAIR_1A = 36;
    public const int CHAT_PAIR_1B = 37;
    public const int CHAT_PAIR_2A = 38;
    public const int CHAT_PAIR_2B = 39;
    public const int CHAT_PAIR_3A = 40;
    public const int CHAT_PAIR_3B = 41;
    public const int CHAT_PAIR_4A = 42;
    public const int CHAT_PAIR_4B = 43;
    public const int CHAT_PAIR_5A = 44;
    public const int CHAT_PAIR_5B = 45;
    public const int CHAT_PAIR_5C = 46;
    public const int CHAT_PAIR_6A = 47;
    public const int CHAT_PAIR_6B = 48;
    public const int CHAT_PAIR_7A = 49;
    public const int CHAT_PAIR_7B = 50;
    public const int CHAT_PAIR_8A = 51;
    public const int CHAT_PAIR_8B = 52;
    public const int CHAT_PAIR_9A = 53;
    public const int CHAT_PAIR_9B = 54;

    /// <summary>
    /// One past the highest id, which gives 55, the count of entry ids defined above.
    /// </summary>
    public const int _ID_MAX = CHAT_PAIR_9B + 1;

    #region Model

    /// <summary>
    /// The outer index is the group and the inner index is the line's order within it. Text ids run
    /// from 712 to 740 for the main, upgrade and coup groups, and from 835 to 860 for the rest.
    /// </summary>
    public static readonly AssistantChatInfo[][] datas = {
        // Main
        new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_MAIN_1, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 712),
			new AssistantChatInfo(CHAT_MAIN_2, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 713),
			new AssistantChatInfo(CHAT_MAIN_3, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 714),
			new AssistantChatInfo(CHAT_MAIN_4, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 715),
			new AssistantChatInfo(CHAT_MAIN_5, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 716),
			new AssistantChatInfo(CHAT_MAIN_6, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 717),
			new AssistantChatInfo(CHAT_MAIN_7, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 718),
			new AssistantChatInfo(CHAT_MAIN_8, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 719),
			new AssistantChatInfo(CHAT_MAIN_9, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 720),
			new AssistantChatInfo(CHAT_MAIN_10, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 721),
			new AssistantChatInfo(CHAT_MAIN_11, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 722),
			new AssistantChatInfo(CHAT_MAIN_12, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 723)
		},
        // Upgrade
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_UPGRADE_1, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 724),
			new AssistantChatInfo(CHAT_UPGRADE_2, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 725),
			new AssistantChatInfo(CHAT_UPGRADE_3, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 726),
			new AssistantChatInfo(CHAT_UPGRADE_4, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 727),
			new AssistantChatInfo(CHAT_UPGRADE_5, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 728),
			new AssistantChatInfo(CHAT_UPGRADE_6, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 729),
			new AssistantChatInfo(CHAT_UPGRADE_7, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 730),
			new AssistantChatInfo(CHAT_UPGRADE_8, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 731),
			new AssistantChatInfo(CHAT_UPGRADE_9, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 732),
			new AssistantChatInfo(CHAT_UPGRADE_10, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 733)
		},
        // COUP
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_COUP_1, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.time.ToString(), 734),
			new AssistantChatInfo(CHAT_COUP_2, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.rank.ToString(), 735),
			new AssistantChatInfo(CHAT_COUP_3, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.impact.ToString(), 736),
			new AssistantChatInfo(CHAT_COUP_4, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.survivor.ToString(), 737),
			new AssistantChatInfo(CHAT_COUP_5, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.coin.ToString(), 738),
			new AssistantChatInfo(CHAT_COUP_6, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.drift.ToString(), 739),
			new AssistantChatInfo(CHAT_COUP_7, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.general.ToString(), 740)
		},
        // OPEN
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_OPEN_1, "OPEN", "ROLE_SXY_KL", 835),
			new AssistantChatInfo(CHAT_OPEN_2, "OPEN", "ROLE_DF_PZ", 836),
			new AssistantChatInfo(CHAT_OPEN_3, "OPEN", "ROLE_SXY_KL", 837),
			new AssistantChatInfo(CHAT_OPEN_4, "OPEN", "ROLE_DF_BQ", 838),
			new AssistantChatInfo(CHAT_OPEN_5, "OPEN", "ROLE_SXY_KX", 839)
		},
        // GUIDE
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_GUIDE_START, "GUIDE_START", "ROLE_SXY_YS", 840)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_GUIDE_END, "GUIDE_END", "ROLE_DF_CS", 841)
		},
        // First Pair
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_1A, 3, "ROLE_XJ", 842),
			new AssistantChatInfo(CHAT_PAIR_1B, 3, "ROLE_DF_PZ", 843)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_2A, 8, "ROLE_SS", 844),
			new AssistantChatInfo(CHAT_PAIR_2B, 8, "ROLE_DF_BQ", 845)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_3A, 17, "ROLE_LTC", 846),
			new AssistantChatInfo(CHAT_PAIR_3B, 17, "ROLE_DF_BQ", 847)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_4A, 23, "ROLE_HZM", 848),
			new AssistantChatInfo(CHAT_PAIR_4B, 23, "ROLE_DF_BQ", 849)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_5A, 32, "ROLE_ZTL", 850),
			new AssistantChatInfo(CHAT_PAIR_5B, 32, "ROLE_DF_PZ", 851),
			new AssistantChatInfo(CHAT_PAIR_5C, 32, "ROLE_ZTL", 852)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_6A, 38, "ROLE_LIUF", 853),
			new AssistantChatInfo(CHAT_PAIR_6B, 38, "ROLE_DF_BQ", 854)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_7A, 47, "ROLE_LENGF", 855),
			new AssistantChatInfo(CHAT_PAIR_7B, 47, "ROLE_DF_BQ", 856)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_8A, 53, "ROLE_ZTS", 857),
			new AssistantChatInfo(CHAT_PAIR_8B, 53, "ROLE_DF_BQ", 858)
		},
		new AssistantChatInfo[] {
			new AssistantChatInfo(CHAT_PAIR_9A, 59, "ROLE_HYC", 859),
			new AssistantChatInfo(CHAT_PAIR_9B, 59, "ROLE_DF_BQ", 860)
		}
	};

    #endregion
}
