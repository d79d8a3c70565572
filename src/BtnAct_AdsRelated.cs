/*
 * Entry points for UI buttons, each passing one action to a plugin or manager singleton: sign-in,
 * more games, share, achievements and leaderboard, rating, purchases and rewarded videos. Apart
 * from the static myScript reference set in Awake, the class keeps no state. Calls guarded by an
 * existence check do nothing when their target is absent.
 */
using UnityEngine;

public class BtnAct_AdsRelated : MonoBehaviour
{

    public static BtnAct_AdsRelated myScript;

    void Awake()
    {
        myScript = this;
    }

    void Start()
    {

    }
    public void Call_Authenticate()
    {
        PluginManager.Instance.GoogleSignIn();

    }
    public void Call_MoreGames()
    {
        // Does nothing if MyAdsManager has not yet run its Awake.
        if (MyAdsManager.myScript != null)
            MyAdsManager.myScript.Check_MoreGamesLink();
    }

    public void Call_FBLike()
    {
        Application.OpenURL("https://www.facebook.com/caltavogames/");
    }

    public void Call_FbShare()
    {
        // FacebookLogin gets the SHARE sign-in mode, so the login call also carries the share
        // action.
        if (PluginManager.Instance)
            PluginManager.Instance.FacebookLogin( FacebookHandler_CaltaVo.SignIn.SHARE);
    }

    public void Call_Feedback()
    {

    }

    public void Call_AchShow()
    {
        // Achievements and leaderboard are only requested on Android; other platforms just print a
        // line.
        if (Application.platform == RuntimePlatform.Android)
            PluginManager.Instance.ShowAcheivments();
        else
            print("Calling Achievements in PC");
    }
    public void Call_LbShow()
    {
        if (Application.platform == RuntimePlatform.Android)
            PluginManager.Instance.ShowLeaderboard();
        else
            print("Calling Leaderboard in PC");
    }

    public void Call_PromoCode()
    {
        Application.OpenURL("https://ralnerio.com/privacypolicy.html");
    }

    public void Call_RateGame()
    {
        PluginManager.Instance.RateUS();
        // After the plugin's rate call, the menu page, if one exists, rechecks its rate button.
        if (MenuPage.instance)
            MenuPage.instance.CheckRateButton();
    }

    public void Call_PuchaseCheck(int _value)
    {
        // _value indexes InAppProducts and must lie inside that list; the product's ProductID is
        // what is bought.
        InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[_value].ProductID);
    }

    public void Call_FBWithOutId()
    {
    }


    public void Call_RewardVideo(RewardType_CaltaVo _videotype)
    {
        if (PluginManager.Instance)
            PluginManager.Instance.ShowRewardedVideoAd(0, _videotype);
    }
    /// <summary>
    /// Int overload mapping 0 to Coins, 1 to Unlock, 2 to WatchToResume and 3 to DoubleReward; any
    /// other value does nothing. Both overloads pass 0 as the first argument.
    /// </summary>
    public void Call_RewardVideo(int _videotype)
    {
        switch (_videotype)
        {
            case 0:
                if (PluginManager.Instance)
                    PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.Coins);
                break;
            case 1:
                if (PluginManager.Instance)
                    PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.Unlock);
                break;
            case 2:
                if (PluginManager.Instance)
                    PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.WatchToResume);
                break;
            case 3:
                if (PluginManager.Instance)
                    PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.DoubleReward);
                break;

        }
    }


}
