using UnityEngine;

public class BuyInfoModel
{
    /// <summary>
    /// Null for an id with no price, such as -1.
    /// </summary>
    public static BuyInfo GetInfo(int id)
    {
        foreach (BuyInfo info in BuyInfoData.datas)
        {
            if (info.Id == id)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Pays the price from the coin wallet and calls back; with too few coins an alert stands over
    /// the parent and nothing is paid.
    /// </summary>
    public static void Buy(int id, CommonController commonController, AbstractController parent, Constant.VoidStringDelegate delSuccess)
    {
        BuyInfo info = GetInfo(id);
        if (GameSettings.Coin >= info.Currency)
        {
            GameSettings.Coin -= (int)info.Currency;
            delSuccess(null);
        }
        else
        {
            ComponentConstant.CreateAlert(commonController, parent, i18n.GetString(569), null, null);
        }
    }
}
