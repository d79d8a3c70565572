using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void EachAchievementReportsItsOwnIdAtFullProgress()
    {
        // Ordering by metadata token keeps declaration order, so the i-th declared method must
        // report ACHIEVEMENT_ID_(i+1). DeclaredOnly leaves out inherited methods.
        var methods = typeof(AchievementUnlockHandler).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .OrderBy(m => m.MetadataToken).ToList();
        for (int i = 0; i < methods.Count; i++)
        {
            methods[i].Invoke(AchievementUnlockHandler.myScript, null);
            Assert.Equal(100, Social.progress["ACHIEVEMENT_ID_" + (i + 1)]);
        }
        // There must be exactly ten achievement methods.
        Assert.Equal(10, Social.progress.Count);
    }

    [Fact]
    public void PlayGamesSignInScreensOnAndroidAndScores()
    {
        Buttons.Call_Authenticate();
        Assert.True(Social.localUser.authenticated);
        // A fresh LocalUser signs the player out, so the second sign-in path is checked on its
        // own.
        Social.localUser = new Social.LocalUser();
        Ads.Call_GPAuthenticate();
        Assert.True(Social.localUser.authenticated);
        Ads.Push_LB(1234);
        Assert.Equal(1234, Social.scores["LEADERBOARD_ID"]);

        Buttons.Call_AchShow();
        Buttons.Call_LbShow();
        // Before the switch to Android, the screens only log a PC message.
        Assert.Equal(new[] { "Calling Achievements in PC", "Calling Leaderboard in PC" }, Debug.logs.TakeLast(2));
        Application.platform = RuntimePlatform.Android;
        Buttons.Call_AchShow();
        Buttons.Call_LbShow();
        Assert.Equal(new[] { "Play Games: achievements screen", "Play Games: leaderboard screen" }, Debug.logs.TakeLast(2));
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Buttons.Call_FBLike();
        Buttons.Call_PromoCode();
        Buttons.Call_MoreGames();
        // Three links open, but lastURL keeps only the last, More Games.
        Assert.Equal(3, Debug.logs.Count(l => l.StartsWith("Open URL: https://")));
        Assert.Equal(PluginManager.Instance.MoreGamesURL, Application.lastURL);
    }

    [Fact]
    public void FacebookShareLogsInAndSharesTheGame()
    {
        Buttons.Call_FbShare();
        Assert.Equal(new[] { "Facebook: logged in", "Facebook: shared " + PluginManager.Instance.GameURL }, Debug.logs.TakeLast(2));
    }

    [Fact]
    public void RatingOpensTheStorePageAndHidesTheRateButton()
    {
        Buttons.Call_RateGame();
        Assert.Equal(PluginManager.Instance.GameURL, Application.lastURL);
        Assert.False(MenuPage.instance.rateButton.activeSelf);
    }

    [Fact]
    public void PagesAreRecordedOnAndroidOnly()
    {
        // This first call runs before the switch to Android, so it must not appear in the
        // analytics list.
        Ads.MenuAd(1);
        Application.platform = RuntimePlatform.Android;
        Ads.MenuAd(1);
        Ads.IngameAd(1);
        Ads.LevelCompAd(1);
        Ads.LevelFailAd(1);
        Assert.Equal(new[] { "Analytics: Menu_Page", "Analytics: Game_Page", "Analytics: Level_Completed", "Analytics: Level_Failed" },
            Debug.logs.Where(l => l.StartsWith("Analytics")));
    }

    [Fact]
    public void NativeRatePromptComesAfterAListedLevelOnceItsGatesAreMet()
    {
        // Each early call misses one gate: bikes not done, then levels not unlocked, then level 6,
        // which is not listed. None may prompt.
        Ads.CheckRate(5, 1);
        PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
        Ads.CheckRate(5, 1);
        PlayerPrefs.SetInt(PlayerPrefManager.levels_Wb_Unlocked, 15);
        Ads.CheckRate(6, 1);
        Host.Advance(2);
        Assert.False(StaticVariables.sv_bisShownRate);

        // With every gate met, level 5 prompts within 1.1 s.
        Ads.CheckRate(5, 1);
        Host.Advance(1.1f);
        Assert.True(StaticVariables.sv_bisShownRate);
        Assert.Contains("Rate dialog: " + PluginManager.Instance.GameURL, Debug.logs);
    }

    [Fact]
    public void DesignedSharePopupShowsOnTheLevelCompleteScreen()
    {
        PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
        PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 15);
        // The Design type shows the game's own popup instead of the native share dialog.
        Ads.PopUpType = MyAdsManager.PopUpTypes.Design;
        Ads.CheckShare(10, 0);
        Host.Advance(0.1f);
        Assert.True(GameController.Instance.lvlCompleteScriptRef.sharePopup.activeSelf && StaticVariables.sv_bisShownShare);
        Assert.DoesNotContain(Debug.logs, l => l.StartsWith("Share dialog"));
    }
}
