public class GameData
{
    /// <summary>
    /// Sprite names of the items in the item atlas.
    /// </summary>
    public enum ItemImgEnum
    {
        item_n2o,
        item_dash,
        item_magnet,
        item_cross,
        item_coin,
        item_diamond
    }

    public enum CurrencyTypeEnum
    {
        RMB,
        COI,
        DIA
    }
}
