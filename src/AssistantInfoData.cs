/// <summary>
/// Per-level assistant table with 25 rows, where the row for level n sits at index n - 1.
/// AssistantInfoModel relies on this index rule.
/// </summary>
public class AssistantInfoData
{
    #region Model property
    /// <summary>
    /// Columns are level, N2O, dash, magnet, coin and purchase id. From level 2 onward, one of the
    /// first three timers rises by 0.5 per level in turn and coin rises by 0.01; for example, level
    /// 5 has 1.0, 0.5, 0.5 and 0.13. Purchase ids run from 85 to 108, one per level after the
    /// first.
    /// </summary>
    public static readonly AssistantInfo[] datas = {
		new AssistantInfo(1,    0.0f,   0.0f,   0.0f,   0.00f,  null),
		new AssistantInfo(2,    0.5f,   0.0f,   0.0f,   0.1f,    85),
		new AssistantInfo(3,    0.5f,   0.5f,   0.0f,   0.11f,   86),
		new AssistantInfo(4,    0.5f,   0.5f,   0.5f,   0.12f,   87),
		new AssistantInfo(5,    1.0f,   0.5f,   0.5f,   0.13f,   88),
		new AssistantInfo(6,    1.0f,   1.0f,   0.5f,   0.14f,   89),
		new AssistantInfo(7,    1.0f,   1.0f,   1.0f,   0.15f,   90),
		new AssistantInfo(8,    1.5f,   1.0f,   1.0f,   0.16f,   91),
		new AssistantInfo(9,    1.5f,   1.5f,   1.0f,   0.17f,   92),
		new AssistantInfo(10,   1.5f,   1.5f,   1.5f,   0.18f,   93),
		new AssistantInfo(11,   2.0f,   1.5f,   1.5f,   0.19f,   94),
		new AssistantInfo(12,   2.0f,   2.0f,   1.5f,   0.20f,   95),
		new AssistantInfo(13,   2.0f,   2.0f,   2.0f,   0.21f,   96),
		new AssistantInfo(14,   2.5f,   2.0f,   2.0f,   0.22f,   97),
		new AssistantInfo(15,   2.5f,   2.5f,   2.0f,   0.23f,   98),
		new AssistantInfo(16,   2.5f,   2.5f,   2.5f,   0.24f,   99),
		new AssistantInfo(17,   3.0f,   2.5f,   2.5f,   0.25f,   100),
		new AssistantInfo(18,   3.0f,   3.0f,   2.5f,   0.26f,   101),
		new AssistantInfo(19,   3.0f,   3.0f,   3.0f,   0.27f,   102),
		new AssistantInfo(20,   3.5f,   3.0f,   3.0f,   0.28f,   103),
		new AssistantInfo(21,   3.5f,   3.5f,   3.0f,   0.29f,   104),
		new AssistantInfo(22,   3.5f,   3.5f,   3.5f,   0.30f,   105),
		new AssistantInfo(23,   4.0f,   3.5f,   3.5f,   0.31f,   106),
		new AssistantInfo(24,   4.0f,   4.0f,   3.5f,   0.32f,   107),
		new AssistantInfo(25,   4.0f,   4.0f,   4.0f,   0.33f,   108)
	};
    #endregion
}
