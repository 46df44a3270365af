// Stands in for the store-link helper: opens the store's pages through Application.OpenURL.
using UnityEngine;

public static class ZaldeVexUtils
{
    public static string moreAppsURL = "market://search?q=pub:developer";
    public static string rateUsURL = "market://details?id=com.example.game";

    public static void moreAppsLink()
    {
        Application.OpenURL(moreAppsURL);
    }

    public static void rateUsLink()
    {
        Application.OpenURL(rateUsURL);
    }
}
