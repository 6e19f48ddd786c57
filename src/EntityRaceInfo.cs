/// <summary>
/// A race mode of the battle levels, with the sprite of its mode image.
/// </summary>
public class EntityRaceInfo
{
    private string modeImg;

    public EntityRaceInfo(string modeImg)
    {
        this.modeImg = modeImg;
    }

    public string ModeImg
    {
        get { return modeImg; }
    }
}
