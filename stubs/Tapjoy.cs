// Stand-in for the Tapjoy offers SDK (TapjoyPlugin). No server: a connect request fails at once,
// and the other requests are only remembered for a run to read.
using System;

public static class TapjoyPlugin
{
    public static Action connectCallSucceeded, connectCallFailed;
    public static bool connectRequested, tapPointsRequested, displayAdRequested;

    public static void EnableLogging(bool enable) { }

    public static void RequestTapjoyConnect(string appId, string secretKey)
    {
        connectRequested = true;
        connectCallFailed?.Invoke();
    }

    public static void GetTapPoints()
    {
        tapPointsRequested = true;
    }

    public static void GetDisplayAd()
    {
        displayAdRequested = true;
    }
}
