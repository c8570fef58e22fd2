// Stand-in for the Google Analytics plug-in: no server, the screens logged are remembered for a
// run to read.
using System.Collections.Generic;

public class GoogleAnalytics
{
    public static GoogleAnalytics instance = new GoogleAnalytics();
    public List<string> screensLogged = new List<string>();

    public void LogScreen(string screenName)
    {
        screensLogged.Add(screenName);
    }
}
