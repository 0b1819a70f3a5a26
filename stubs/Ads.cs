// Stand-ins for the two ad plug-ins that src/ calls, DorbeVan and AdmobScript. Ad services are not
// rebuilt: each call shows nothing and writes one log line.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { left_top, left_bottom, top_center, bottom_center, right_top, right_bottom }

    public static void ShowAddBanner(TeldetixAdPostion position) { Debug.Log("ad: banner at " + position); }
    public static void HideAddBanner() { Debug.Log("ad: banner hidden"); }
    public static void ShowUnityAd() { Debug.Log("ad: unity ad"); }
    public static void ShowChartboost() { Debug.Log("ad: chartboost"); }
}

public class AdmobScript
{
    public static readonly AdmobScript instance = new AdmobScript();

    public void showInterstitial() { Debug.Log("ad: admob interstitial"); }
    public void RequestInterstitial() { Debug.Log("ad: admob interstitial requested"); }
}
