/// <summary>
/// A gift pack sold through billing, and whether the player has bought it.
/// </summary>
public class GiftInfo
{
    public bool IsGot { get; set; }
}
