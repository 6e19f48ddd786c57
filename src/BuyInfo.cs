/// <summary>
/// One price: the currency it is paid in (a GameData.CurrencyTypeEnum name) and the amount.
/// </summary>
public class BuyInfo
{
    private int id;
    private string typeCurrency;
    private float currency;

    public BuyInfo(int id, string typeCurrency, float currency)
    {
        this.id = id;
        this.typeCurrency = typeCurrency;
        this.currency = currency;
    }

    #region Getter&Setter

    public int Id
    {
        get { return id; }
    }

    public string TypeCurrency
    {
        get { return typeCurrency; }
    }

    public float Currency
    {
        get { return currency; }
    }
    #endregion
}
