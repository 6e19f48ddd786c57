/// <summary>
/// Holds a fixed price table in which each BuyInfo pairs a row id with the currency name and a coin
/// amount; the currency name is read once from GameData.CurrencyTypeEnum.COI. Prices rise by 300 a
/// row, from 500 at row 85 to 7400 at row 108, so row n costs 500 + 300 × (n − 85); for row 90 that
/// is 500 + 1500 = 2000.
/// </summary>
public class BuyInfoData
{
    private static readonly string COI = GameData.CurrencyTypeEnum.COI.ToString();

    #region Model property
    /// <summary>
    /// Rows 85 to 108 are the prices of the companion's levels 2 to 25, in coins.
    /// </summary>
    public static readonly BuyInfo[] datas = {
		new BuyInfo(85,	COI,	500),
		new BuyInfo(86,	COI,	800),
		new BuyInfo(87,	COI,	1100),
		new BuyInfo(88,	COI,	1400),
		new BuyInfo(89,	COI,	1700),
		new BuyInfo(90,	COI,	2000),
		new BuyInfo(91,	COI,	2300),
		new BuyInfo(92,	COI,	2600),
		new BuyInfo(93,	COI,	2900),
		new BuyInfo(94,	COI,	3200),
		new BuyInfo(95,	COI,	3500),
		new BuyInfo(96,	COI,	3800),
		new BuyInfo(97,	COI,	4100),
		new BuyInfo(98,	COI,	4400),
		new BuyInfo(99,	COI,	4700),
		new BuyInfo(100,	COI,	5000),
		new BuyInfo(101,	COI,	5300),
		new BuyInfo(102,	COI,	5600),
		new BuyInfo(103,	COI,	5900),
		new BuyInfo(104,	COI,	6200),
		new BuyInfo(105,	COI,	6500),
		new BuyInfo(106,	COI,	6800),
		new BuyInfo(107,	COI,	7100),
		new BuyInfo(108,	COI,	7400)
	};
    #endregion
}
