// Stand-ins for the phone-side services the plugin layer uses; none is the real service, each logs what it
// is asked. RewardedAds: the video is watched to the end. Billing: no prices and every purchase answers
// unpaid, unless a test's own code sets them. Facebook, Analytics, NativeUI (toast, rate and share dialogs).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class RewardedAds
{
    public static void Show(Action<bool> finished)
    {
        Debug.Log("Ads: rewarded video watched to the end");
        finished(true);
    }
}

public static class Billing
{
    public static Dictionary<string, string> prices = new Dictionary<string, string>();
    public static bool answersPaid;

    public static void Purchase(string productID, Action<bool> paid)
    {
        Debug.Log("Billing: " + productID + (answersPaid ? " paid" : " unpaid"));
        paid(answersPaid);
    }
}

public static class Facebook
{
    public static void LogIn(Action<bool> loggedIn)
    {
        Debug.Log("Facebook: logged in");
        loggedIn(true);
    }

    public static void ShareLink(string url) => Debug.Log("Facebook: shared " + url);
}

public static class Analytics
{
    public static void LogEvent(string name) => Debug.Log("Analytics: " + name);
}

public static class NativeUI
{
    public static void ShowToast(string message) => Debug.Log("Toast: " + message);
    public static void ShowRateDialog(string url) => Debug.Log("Rate dialog: " + url);
    public static void ShowShareDialog(string text) => Debug.Log("Share dialog: " + text);
}
