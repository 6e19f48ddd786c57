public class Constant
{
    public delegate void VoidVoidDelegate();
    public delegate void VoidStringDelegate(string msg);

    /// <summary>
    /// Screen ratios against the 960x540 design, set by Welcome; 1 until then.
    /// </summary>
    public static float ratioWidth = 1f;
    public static float ratioHeight = 1f;
    public static float ratioChanged = 1f;

    public const string VAL_HOMEPAGE = "www.example.com";

    /// <summary>
    /// The ranking server's address, on this machine unless changed.
    /// </summary>
    public static string URL_RANK_SERVER = "http://127.0.0.1:8650/";
}
