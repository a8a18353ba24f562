// Stand-in for the ad service (AdsManager): no ad network is here, so an ad is printed and its
// callback runs at once. Removing ads is saved in PlayerPrefs, so it lasts.
using System;
using UnityEngine;

public static class AdsManager
{
    public static void ShowRewardAds(Action onReward)
    {
        Console.WriteLine("[ad] rewarded ad watched");
        onReward();
    }

    public static void ShowFullAds(Action onClose, bool interstitial)
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            Console.WriteLine("[ad] full-screen ad shown");
        }
        onClose();
    }

    public static void SetRemoveAds(bool remove)
    {
        PlayerPrefs.SetInt("RemoveAds", remove ? 1 : 0);
        PlayerPrefs.Save();
    }
}
