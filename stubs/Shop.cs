// Plain stand-ins for the ad network and the app store.
using System;

// Shows nothing; every rewarded video is watched to the end.
public static class AdNetwork
{
    public static void ShowRewardedVideo(Action onWatchedToEnd) => onWatchedToEnd();
}

// Takes no payment, so it answers unpaid unless a test sets paid.
public static class AppStore
{
    public static bool paid;

    public static bool Buy(string productId) => paid;
}
