/*
 * Defines seven fixed reward entries in one static array, and _ID_MAX equals the number of
 * entries.
 */
using UnityEngine;

public class DailyInfoData
{
	public const int DAY_1 = 0; 
	public const int DAY_2 = 1;
	public const int DAY_3 = 2;
	public const int DAY_4 = 3;
	public const int DAY_5 = 4;
	public const int DAY_6 = 5;
	public const int DAY_7 = 6;
	public const int _ID_MAX = 7;
	
	/// <summary>
	/// Each entry's id equals its index, so datas[DAY_3] is the entry built with id 2 and showing
	/// "item_CAR_CAMARO".
	/// </summary>
	public static readonly DailyInfo[] datas = new DailyInfo[]
	{
		new DailyInfo (DAY_1, "coin", "item_coin", 5, 2000),
		new DailyInfo (DAY_2, "n2o", "item_n2o", 8, 10),
		new DailyInfo (DAY_3, "car", "item_CAR_CAMARO", 295, 2),
		new DailyInfo (DAY_4, "dash", "item_dash", 9, 10),
		new DailyInfo (DAY_5, "magnet", "item_magnet", 10, 20),
		new DailyInfo (DAY_6, "dash", "item_dash", 9, 20),
		new DailyInfo (DAY_7, "car", "item_CAR_F458", 298, 5),
	};
}
