/// <summary>
/// Holds eighteen fixed task rows with ids 0 to 17. Each row gives two keys (race or total, then a
/// kind such as win, coin or drift), a float amount and two ints. ItemTaskWidget shows a task's
/// TextId through i18n and its Coin as the reward. A new task takes id 18 at the end of the list.
/// </summary>
public class TaskInfoData
{
    #region Model property
    /// <summary>
    /// Index equals the task id, so rows must stay ordered by id with no gaps.
    /// </summary>
    public static readonly TaskInfo[] datas = {
		new TaskInfo(0,     "race",     "win",          1f,         689,    100),
		new TaskInfo(1,     "total",    "win",          5f,         690,    300),
		new TaskInfo(2,     "total",    "win",          20f,        691,    1000),
		new TaskInfo(3,     "race",     "rank",         3f,         692,    150),
		new TaskInfo(4,     "race",     "coin",         500f,       693,    200),
		new TaskInfo(5,     "race",     "coin",         1000f,      694,    500),
		new TaskInfo(6,     "total",    "coin",         5000f,      695,    400),
		new TaskInfo(7,     "total",    "coin",         20000f,     696,    1200),
		new TaskInfo(8,     "race",     "drift",        10f,        697,    200),
		new TaskInfo(9,     "race",     "drift",        30f,        698,    600),
		new TaskInfo(10,    "total",    "drift",        200f,       699,    800),
		new TaskInfo(11,    "race",     "n2o",          3f,         700,    150),
		new TaskInfo(12,    "total",    "n2o",          50f,        701,    600),
		new TaskInfo(13,    "race",     "distance",     5000f,      702,    300),
		new TaskInfo(14,    "total",    "distance",     50000f,     703,    700),
		new TaskInfo(15,    "total",    "distance",     200000f,    704,    2000),
		new TaskInfo(16,    "total",    "upgrade",      1f,         705,    100),
		new TaskInfo(17,    "total",    "upgrade",      10f,        706,    800)
	};
    #endregion
}
