public class Utils
{
    /// <summary>
    /// Two digits at least: 3 gives "03".
    /// </summary>
    public static string FormatDoubleDigit(int number)
    {
        return number.ToString("00");
    }

    /// <summary>
    /// The position of item index among count items laid spacing apart, centred on 0.
    /// </summary>
    public static float GetPositionOfList(int index, int count, float spacing)
    {
        return (index - (count - 1) / 2f) * spacing;
    }
}
