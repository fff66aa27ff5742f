/// <summary>
/// Static settings shared across the game: the regionshowbanneradmob flag, three ad unit id
/// strings, and timerad, 30 by default.
/// </summary>
public class GlobalVariable
{
    public static bool regionshowbanneradmob;
    public static string banneradmob = "ca-app-pub-0000000000000000/0000000001";
    public static string interadmob = "ca-app-pub-0000000000000000/0000000002";
    public static string rewardedvideo = "ca-app-pub-0000000000000000/0000000003";
    public static float timerad = 30f;
}
