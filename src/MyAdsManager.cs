/*
 * Handles monetization outcomes: analytics page markers, Google Play Games sign-in and leaderboard
 * scores, rate and share prompts, coin grants, purchase results and rewarded-video rewards. Other
 * scripts reach it through the static myScript set in Awake, and most work is passed to
 * PluginManager, GooglePlayGamesHandler, ServerDataHandler, InappPurchaseHandler and the store
 * scripts. Purchase results come in through InAppSucces, which maps a product index to an unlock
 * or a coin pack; the level, upgrade and coin-pack paths all end in CheckInAppBtns so StoreHandler
 * refreshes its buttons. Rate and share prompts are chosen per level from BaseData and shown after
 * a delay via Invoke.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MyAdsManager : MonoBehaviour
{

	public static MyAdsManager myScript;

	/// <summary>
	/// Chooses how the delayed rate and share prompts appear: Design uses the level-complete
	/// screen's popup through GameController, and Native uses the plugin's popup.
	/// </summary>
	public enum PopUpTypes
	{
		Native,
		Design
	}

	public PopUpTypes PopUpType;
	/// <summary>
	/// PlayerPrefs key for the coin total; it is assigned only in Start and read by Get_Coins.
	/// </summary>
	public static string TotalCoins;

	public static string IsDiscPurhcased;

	public static bool Is_OnlyOnce = false;

	[HideInInspector]
	public string TextMsg_Discount;

	void Awake(){
		myScript = this;
	}


	void Start ()
	{
        TotalCoins = "TotalCashA";
        // Reads the discount text from ServerDataHandler, so its CommonData must already be loaded
        // when this object starts.
        TextMsg_Discount = ServerDataHandler.Instance.CommonData.Discount.DisCountText;

	}


    public void Check_MoreGamesLink()
    {
        PluginManager.Instance.MoreGames();
    }

    #region AdsRelated

    public void MenuAd(int CurrentLevel)
	{
		// Each of these four page methods only reports the page reached to the plugin, and only on
		// Android; other platforms do nothing.
		if (Application.platform == RuntimePlatform.Android)
		{
			PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Menu_Page);
		}
	}

    public void Set_DiscountText(Text _text)
    {
        _text.text = "" + ServerDataHandler.Instance.CommonData.Discount.DisCountText;
    }

	public void IngameAd(int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Game_Page);
		}
	}

	public void LevelCompAd(int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Level_Completed);
		}
	}

	public void LevelFailAd(int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Level_Failed);
		}
	}

	#endregion



	#region  GooglePlayGames


	public void Call_GPAuthenticate()
	{	
		GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.NONE);
	}

	public static void ShowGPlusBtn()
	{
	}

	public static void HideGPlusBtn()
	{
	}
	#endregion


	//InAppResponse..

	public void InAppPacks_Succes(int CoinsCount)
	{
		Add_Coins (CoinsCount);
		UpdateInGameCoinText ();
		CheckInAppBtns();
	}

	public void UnlockAll_Levels()
	{
        // StorePage takes priority, and StoreHandler unlocks the levels only when no StorePage
        // exists, so at most one of them does the unlock.
        if (StorePage.Instance)
            StorePage.Instance.unlockalllevels();
        else if(StoreHandler.instance)
            StoreHandler.instance.UnlockLevels();

        CheckInAppBtns();
	}

    public void UnlockAll_Upgrades()
    {
        // Bike data is saved first. Then every store script present is told, not just one, and in
        // the Game_Main scene the unlock popup also gets the No action.
        UnlockAllBikes_Data();
        if (StorePage.Instance)
            StorePage.Instance.CheckForUnlockBikes();
        if (StoreHandler.instance)
            StoreHandler.instance.UnlockBikes();

        if (SceneManager.GetActiveScene().name.Equals("Game_Main"))
        {
            UnlockPopup.Instance.UnlockActions("No");

        }
        CheckInAppBtns();
    }

    public void UnlockAllBikes_Data()
    {
        // Reads the saved bike array and sets indices 0 through 9 to 0 (i runs 1 to 10 and writes
        // i - 1), saving the array on every pass; index 10 is left alone. AllbikesDone is then
        // stored as the string true, which CheckRate and CheckShare require.
        int[] bikes = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 11);
        for (int i = 1; i < 11; i++)
        {
            bikes[i - 1] = 0;
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, bikes);
        }
        PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");

    }

    public void UnlockAll_UpgradesnLevels()
	{
        // Each unlock already ends in CheckInAppBtns, so StoreHandler's check runs three times in
        // all.
        UnlockAll_Upgrades();
        UnlockAll_Levels();
        CheckInAppBtns();
	}

    #region LeaderBoard

    public void Push_LB(int score)
    {
        // The int and long overloads send the same leaderboard ID, so callers can pass either
        // score type.
        GooglePlayGamesHandler.Instance.ReportScore("LEADERBOARD_ID", score);
        print("Score Push Here");
    }

    public void Push_LB(long score)
    {
        GooglePlayGamesHandler.Instance.ReportScore("LEADERBOARD_ID", score);
        print("Score Push Here");
    }


    #endregion


    #region OtherFunctions

    public void CheckRate(int CurrentLevel,float Delay)
	{
		// A new BaseData supplies the levels that trigger the prompt. For each entry equal to
		// CurrentLevel, CallRateAfterDelay is scheduled if AllbikesDone is the string true and
		// either levels_Wa_Unlocked or levels_Wb_Unlocked is 15 or more; for example, level 5
		// listed, AllbikesDone true and Wa at 16 schedules it after Delay seconds. A level listed
		// twice is scheduled twice, because continue only moves on to the next entry.
		BaseData _basedata = new BaseData();
		for(int i=0;i<_basedata.RatePopUp.levelNumbers.Count;i++)
		{
			if(_basedata.RatePopUp.levelNumbers[i] == CurrentLevel)
			{
                if (PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true")
                {

                    if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= 15 ||
                        PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= 15)
                    {
                        Invoke("CallRateAfterDelay", Delay);
                        continue;
                    }
                }
            }
		}
	}
	
	public void CheckShare(int CurrentLevel,float Delay)
	{
		// Uses the same gate as CheckRate but schedules CallShareAfterDelay.
		BaseData _basedata = new BaseData();
		for(int i=0;i<_basedata.SharePopUp.levelNumbers.Count;i++)
		{
			if(_basedata.SharePopUp.levelNumbers[i] == CurrentLevel)
			{
                if (PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true")
                {

                    if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= 15 ||
                        PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= 15)
                    {
                        Invoke("CallShareAfterDelay", Delay);
                        continue;
                    }
                }
            }
        }
	}


	void CallRateAfterDelay()
	{
		if(PopUpType == PopUpTypes.Design)
		{
            if (GameController.Instance)
                GameController.Instance.lvlCompleteScriptRef.RateIt();
		}
		else if(PopUpType == PopUpTypes.Native)
		{
			Native_Rate();
		}

		// The rate prompt is marked as shown even when Design mode finds no GameController and
		// nothing appears; CallShareAfterDelay does the same for share.
		StaticVariables.sv_bisShownRate = true;
	}
	
	void CallShareAfterDelay()
	{
        if (PopUpType == PopUpTypes.Design)
        {
            if (GameController.Instance)
                GameController.Instance.lvlCompleteScriptRef.Shareit();
        }
        else if (PopUpType == PopUpTypes.Native)
        {
            Native_Share();
        }

        StaticVariables.sv_bisShownShare = true;
	}

	public void ShowPromoPopup (string Description)
	{
    }

	public void CheckAch_Unlock()
	{
	}

	public void Add_Coins(int _coins)
	{
        // Coins go to StoreManager.AddCoins with true as its second argument, while Get_Coins
        // reads PlayerPrefs directly under the TotalCoins key.
        StoreManager.AddCoins(_coins,true);
		UpdateInGameCoinText ();
	}

	public int Get_Coins()
	{
		return PlayerPrefs.GetInt(TotalCoins);
	}

	public void Native_Share()
	{
        PluginManager.Instance.ShowSharePopUp();
	}


    public void Native_Share(int _currentlevel)
    {
      PluginManager.Instance.ShowSharePopUp(_currentlevel);
    }

    public void Native_Rate()
    {
        PluginManager.Instance.ShowRatePopUp();
    }


    //RewardVideos..

    public void VideoSucces_WatchandEarn()
	{
        // A finished watch-and-earn video grants a fixed 500 coins and shows a toast saying so.
        Add_Coins(500);
        ShowToastMsg("Congratulations you got 500 Coins..");
    }


    public void VideoSucces_UpgradeUnlock()
    {
        // The other video rewards go back to whichever screen is open; if UpgradeController_BM.mee
        // or BtnActions.instance is missing, nothing happens.
        if (UpgradeController_BM.mee)
        {
            UpgradeController_BM.mee.WatchVideoSuccess();
        }
    }

    public void VideoSucces_ResumeGame()
	{
        if (BtnActions.instance)
            BtnActions.instance.ReturnWatchRewardVideoSuccess(RewardType_CaltaVo.WatchToResume);


    }

    public void VideoSucces_DoubleReward()
    {
        if (BtnActions.instance)
            BtnActions.instance.ReturnWatchRewardVideoSuccess(RewardType_CaltaVo.DoubleReward);
    }

    public void Set_InAppPrice(Text _text, int _idcount)
    {
        Debug.Log(_idcount);
        // Shows BUY until the purchase handler has products; after that the price is looked up by
        // the ProductID at _idcount, so that ID must be among the loaded products.
        _text.text = "BUY";
        if (InappPurchaseHandler.Instance.products.Count > 0)
        {
            _text.text = InappPurchaseHandler.Instance.products[InappPurchaseHandler.Instance.InAppProducts[_idcount].ProductID].price;
           
        }
    }

    public void ShowToastMsg(string _string)
    {
        StartCoroutine(ShowToastMessage(_string, 0));
    }

    public void ShowToastMsg(string _string, float _delay)
    {
        StartCoroutine(ShowToastMessage(_string, _delay));
    }


    IEnumerator ShowToastMessage(string _string, float _delay)
    {
        // Waits _delay seconds (0 for the one-argument overload) before the plugin shows the
        // toast; the wait stops if this object is disabled or destroyed first.
        yield return new WaitForSeconds(_delay);
        PluginManager.Instance.ShowToast(_string);
    }

    public void InAppSucces(int _inAppId)
    {
        // Maps a purchase index to its reward: 0 unlocks levels, 1 unlocks upgrades, 2 and 9
        // unlock both, 3 to 8 grant coin packs from 5000 up to 300000, 10 only prints, and 11 buys
        // a single bike; any other index does nothing.
        switch (_inAppId) // inap
        {
            case 0:
                UnlockAll_Levels();
                break;
            case 1:
                UnlockAll_Upgrades();
                break;
            case 2:
                UnlockAll_UpgradesnLevels();
                break;
            case 3:
                InAppPacks_Succes(5000);
                break;
            case 4:
                InAppPacks_Succes(12000);
                break;
            case 5:
                InAppPacks_Succes(30000);
                break;
            case 6:
                InAppPacks_Succes(75000);
                break;
            case 7:
                InAppPacks_Succes(200000);
                break;

            case 8:
                InAppPacks_Succes(300000);
                break;

            case 9:
                UnlockAll_UpgradesnLevels();
                break;

            case 10:
                print("purchase success");
                break;

            case 11:
                // With the upgrade controller present, its own flow finishes the buy; otherwise
                // index 1 of the saved bike array is set to 0 and the unlock popup, if present,
                // gets the Close action.
                if (UpgradeController_BM.Instance)
                {
                    UpgradeController_BM.Instance.BuyItemYes();
                }
                else
                {
                    int[] bikes = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 11);
                    bikes[1] = 0;
                    PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, bikes);
                    if (UnlockPopup.Instance)
                    {
                        UnlockPopup.Instance.UnlockActions("Close");
                    }
                }
                break;

            default:
                break;
        }
    }
    public void UpdateInGameCoinText()
    {

    }

    public void CheckInAppBtns()
    {
        print("Check Buttons");
        if(StoreHandler.instance)
            StoreHandler.instance.CheckUnlock();
    }

    public bool CheckIfRated()
    {
        return false;
    }

    public bool Check_DiscountPopUp()
    {
        // Only while PlayerPrefs has no IsDiscPurhcased key and the server reports a discount does
        // the ISNEED_DISC pref toggle: 0 becomes 1 and returns false, 1 becomes 0 and returns
        // true. So the first call returns false, the second true and the third false, and the
        // toggle persists across sessions.
        if (!Is_OnlyOnce && !PlayerPrefs.HasKey(IsDiscPurhcased))
        {
            Is_OnlyOnce = false;
            if (ServerDataHandler.Instance.CommonData.Discount.isAvailable)
            {
                if (PlayerPrefs.GetInt("ISNEED_DISC") == 1)
                {
                    PlayerPrefs.SetInt("ISNEED_DISC", 0);
                    return true;
                }
                else
                {
                    PlayerPrefs.SetInt("ISNEED_DISC", 1);
                    return false;
                }
            }
            print("Am Here");
            return false;
        }

        return false;
    }
    #endregion
}
