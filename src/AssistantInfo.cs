/// <summary>
/// Assistant stats for one level: five addition values, plus the purchase id and the BuyInfo
/// fetched from BuyInfoModel when the object is built. AssistantInfoData holds one instance per
/// level. AssistantInfoModel keeps the current one and builds per-level differences from them, and
/// Upgrade overwrites the additions with those of another level.
/// </summary>
public class AssistantInfo
{
    private int level;
    private float additionN2O;
    private float additionDash;
    private float additionMagnet;
    private float additionCross;
    private float additionCoin;
    private int buyId;
    private BuyInfo buyInfo;

    public AssistantInfo(int level, float additionN2O, float additionDash, float additionMagnet, float additionCoin, int? buyId)
    {
        this.level = level;
        this.additionN2O = additionN2O;
        this.additionDash = additionDash;
        this.additionMagnet = additionMagnet;
        // This constructor takes no cross value, so cross is 0 for every level built this way.
        this.additionCross = 0f;
        this.additionCoin = additionCoin;

        // A null purchase id, as used for level 1, is stored as -1, and that -1 is still passed to
        // BuyInfoModel.GetInfo.
        this.buyId = buyId != null ? (int) buyId : -1;
        this.buyInfo = BuyInfoModel.GetInfo(this.buyId);
    }

    /// <summary>
    /// This form sets only the five additions, leaving level and buy id at 0 and BuyInfo null.
    /// </summary>
    public AssistantInfo(float additionN2O, float additionDash, float additionMagnet, float additionCross, float additionCoin)
    {
        this.additionN2O = additionN2O;
        this.additionDash = additionDash;
        this.additionMagnet = additionMagnet;
        this.additionCross = additionCross;
        this.additionCoin = additionCoin;
    }

    /// <summary>
    /// Copies only the five additions. Level, BuyId and BuyInfo keep their existing values.
    /// </summary>
    public void Upgrade(AssistantInfo info)
    {
        additionN2O = info.AdditionN2O;
        additionDash = info.AdditionDash;
        additionMagnet = info.AdditionMagnet;
        additionCross = info.AdditionCross;
        additionCoin = info.AdditionCoin;
    }

    #region Getter&Setter

    public BuyInfo BuyInfo
    {
        get { return buyInfo; }
    }

    public int Level
    {
        get { return level; }
        set { level = value; }
    }

    public float AdditionN2O
    {
        get { return additionN2O; }
        set { additionN2O = value; }
    }

    public float AdditionDash
    {
        get { return additionDash; }
        set { additionDash = value; }
    }

    public float AdditionMagnet
    {
        get { return additionMagnet; }
        set { additionMagnet = value; }
    }

    public float AdditionCross
    {
        get { return additionCross; }
        set { additionCross = value; }
    }

    public float AdditionCoin
    {
        get { return additionCoin; }
        set { additionCoin = value; }
    }

    public int BuyId
    {
        get { return buyId; }
        set { buyId = value; }
    }
    #endregion
}
