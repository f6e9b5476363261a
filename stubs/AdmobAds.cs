// Stand-in for the AdMob ads wrapper: no ad is shown here; each call is logged.
using UnityEngine;

namespace AdmobAds
{
    public static class Ads
    {
        public static void ShowTopCentreBanner() => Debug.Log("ad: top centre banner shown");
        public static void RemoveTopCentreBanner() => Debug.Log("ad: top centre banner removed");
        public static void LevelFailedAdsCall() => Debug.Log("ad: level failed interstitial");
        public static void LevelCompleteOrPauseAdsCall() => Debug.Log("ad: level complete or pause interstitial");
    }
}
