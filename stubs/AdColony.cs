// Stand-in for the AdColony video ads SDK. No ad network: a configured zone always has a blank
// video, and showing one only counts it for a run to read.
using System.Linq;

public static class AdColony
{
    static string[] zones = new string[0];
    public static int videosShown;

    public static void Configure(string appVersion, string appId, string[] zoneIds)
    {
        zones = zoneIds;
    }

    public static bool IsVideoAvailable(string zoneId)
    {
        return zoneId != "" && zones.Contains(zoneId);
    }

    public static void ShowVideoAd(string zoneId)
    {
        if (IsVideoAvailable(zoneId))
            videosShown++;
    }
}
