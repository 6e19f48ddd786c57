/// <summary>
/// The game's side of the phone's platform SDK: feedback screen and billing channel.
/// </summary>
public class PlatformUtil
{
    private static PlatformUtil instance = new PlatformUtil();

    public static PlatformUtil Instance
    {
        get { return instance; }
    }

    public static void ShowFeedBack()
    {
        PlatformSdk.OpenFeedback();
    }

    public string Pay_GetWMChannelID()
    {
        return PlatformSdk.ChannelId;
    }
}
