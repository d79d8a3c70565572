/*
 * Is the one place the game's scripts call to reach phone-side services: Play Games sign-in and
 * screens, store and publisher links, Facebook sharing, rewarded videos, analytics events and
 * native dialogs. Most methods forward a single call. RateUS also stores the "Rated" flag. Each
 * watched rewarded video is routed to a MyAdsManager success method according to its reward type.
 * Instance is set in Awake.
 */
using UnityEngine;

/// <summary>
/// The one door to the phone-side plugins: Play Games, store links, Facebook, rewarded videos,
/// analytics and the native dialogs.
/// </summary>
public class PluginManager : MonoBehaviour
{
    public static PluginManager Instance;

    public string MoreGamesURL = "https://play.google.com/store/apps/developer?id=Publisher";
    public string GameURL = "https://play.google.com/store/apps/details?id=com.publisher.bikegame";

    void Awake()
    {
        Instance = this;
    }

    public void GoogleSignIn()
    {
        GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.NONE);
    }

    public void ShowAcheivments()
    {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void MoreGames()
    {
        Application.OpenURL(MoreGamesURL);
    }

    public void RateUS()
    {
        Application.OpenURL(GameURL);
        // MenuPage hides its rate button once this is stored.
        PlayerPrefs.SetInt("Rated", 1);
    }

    public void FacebookLogin(FacebookHandler_CaltaVo.SignIn reason)
    {
        // The link is shared only if the login callback reports success.
        Facebook.LogIn(loggedIn =>
        {
            if (loggedIn)
                Facebook.ShareLink(GameURL);
        });
    }

    public void ShowRewardedVideoAd(int placement, RewardType_CaltaVo type)
    {
        // If the video was not watched to the end, no reward is given. Otherwise the reward type
        // picks the MyAdsManager method, and a type outside the four cases gives nothing.
        RewardedAds.Show(watched =>
        {
            if (!watched)
                return;
            switch (type)
            {
                case RewardType_CaltaVo.Coins:
                    MyAdsManager.myScript.VideoSucces_WatchandEarn();
                    break;
                case RewardType_CaltaVo.Unlock:
                    MyAdsManager.myScript.VideoSucces_UpgradeUnlock();
                    break;
                case RewardType_CaltaVo.WatchToResume:
                    MyAdsManager.myScript.VideoSucces_ResumeGame();
                    break;
                case RewardType_CaltaVo.DoubleReward:
                    MyAdsManager.myScript.VideoSucces_DoubleReward();
                    break;
            }
        });
    }

    public void SetReachedPage(AnalyticsHandler_CaltaVo.Page page)
    {
        // The event name is the member's name; for example, Page.Level_Completed logs
        // "Level_Completed".
        Analytics.LogEvent(page.ToString());
    }

    public void ShowRatePopUp()
    {
        NativeUI.ShowRateDialog(GameURL);
    }

    public void ShowSharePopUp()
    {
        NativeUI.ShowShareDialog(GameURL);
    }

    public void ShowSharePopUp(int level)
    {
        NativeUI.ShowShareDialog("I cleared level " + level + "! " + GameURL);
    }

    public void ShowToast(string message)
    {
        NativeUI.ShowToast(message);
    }
}
