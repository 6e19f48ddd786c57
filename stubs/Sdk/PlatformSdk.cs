// Stand-in for the phone-side SDKs that the game talks to through PlatformUtil and UMengConstant:
// the analytics SDK (events are printed), the feedback screen (printed) and the billing channel's
// id (a setting, the example's --channel).
using System;

public static class PlatformSdk
{
    public static string ChannelId = "1000";

    public static void SendEvent(string eventId, string label)
    {
        Console.WriteLine("[analytics] " + eventId + (label == null ? string.Empty : " " + label));
    }

    public static void OpenFeedback()
    {
        Console.WriteLine("[feedback] the feedback screen opens");
    }
}
