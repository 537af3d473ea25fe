// Stand-in for the ad networks: no ad is shown, each call logs one line saying which would be.
using UnityEngine;

public class ShowAds : MonoBehaviour
{
    public static void ShowUnityadd()
    {
        Debug.Log("ShowAds stand-in: a Unity Ads video would show");
    }

    public static void ShowStartApp()
    {
        Debug.Log("ShowAds stand-in: a StartApp ad would show");
    }

    public static void ShowHeyzapp()
    {
        Debug.Log("ShowAds stand-in: a Heyzap ad would show");
    }
}
