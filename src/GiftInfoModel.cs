public class GiftInfoModel
{
    private static GiftInfo superGiftInfo = new GiftInfo();

    /// <summary>
    /// The super gift is bought through billing, which answers unpaid here.
    /// </summary>
    public static GiftInfo GetSuperGiftInfo()
    {
        return superGiftInfo;
    }
}
