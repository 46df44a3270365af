// Stands in for the ad service, which can't run here: each call logs what it was asked for.
using System.Collections.Generic;
using UnityEngine;

public static class AdCalling
{
    /// <summary>What the ad service was asked for, in order.</summary>
    public static readonly List<string> asked = new List<string>();

    public static void showAd(AdsMainManagerController.AdType adType)
    {
        Ask(adType + " ad");
    }

    internal static void Ask(string what)
    {
        asked.Add(what);
        Debug.Log("Ads: " + what);
    }
}

public class AdsMainManagerController
{
    public enum AdType { GP, EXIT, SELECTION }

    public static AdsMainManagerController instance = new AdsMainManagerController();

    public void Load_Banner_Ad()
    {
        AdCalling.Ask("banner");
    }
}

public class AdsManagerMainMenu
{
    public static AdsManagerMainMenu instance = new AdsManagerMainMenu();
    /// <summary>Null while no big banner shows.</summary>
    public static object big_bannerView;

    public void hide_Big_banner()
    {
        AdCalling.Ask("hide big banner");
        big_bannerView = null;
    }

    public void request_smart_banner()
    {
        AdCalling.Ask("smart banner");
    }
}
