/*
 * Builds the game's objects in code: it names the main level, creates GameObjects, adds the game's
 * scripts and fills their fields. AddComponent runs each script's Awake at once, so a script's
 * static instance field is set as soon as its component is added. The Hidden and Set helpers make
 * objects that start inactive or shown, and Set also adds a row of GUITextures. The objects are
 * wired to each other here: the camera follows the body, and the game controller points at the
 * level-complete screen.
 */
using System.Linq;
using UnityEngine;

// Creates the game's objects as Unity's scenes would: managers, menu and store screens, and the ride.
public static class GameScene
{
    public static void Build()
    {
        Application.LoadLevel("Game_Main");
        var managers = new GameObject("Managers");
        managers.AddComponent<ServerDataHandler>();
        managers.AddComponent<GooglePlayGamesHandler>();
        managers.AddComponent<PluginManager>();
        managers.AddComponent<InappPurchaseHandler>();
        managers.AddComponent<AchievementUnlockHandler>();
        managers.AddComponent<MyAdsManager>();
        managers.AddComponent<BtnAct_AdsRelated>();
        // BtnActions adds these 250 coins when a DoubleReward video is watched.
        managers.AddComponent<BtnActions>().levelReward = 250;

        new GameObject("MenuPage").AddComponent<MenuPage>().rateButton = new GameObject("RateButton");
        var store = new GameObject("Store").AddComponent<StoreHandler>();
        store.unlockLevelsButton = new GameObject("UnlockLevelsButton");
        store.unlockBikesButton = new GameObject("UnlockBikesButton");
        // Eleven locks, BikeLock0 to BikeLock10, match the 11 slots UpgradeController_BM reads
        // from bikesUnlocked.
        store.bikeLocks = Enumerable.Range(0, 11).Select(i => new GameObject("BikeLock" + i)).ToArray();
        new GameObject("UnlockPopup").AddComponent<UnlockPopup>();
        // A bought or watched unlock in UpgradeController_BM sets slot 4 of bikesUnlocked to 0.
        new GameObject("Upgrades").AddComponent<UpgradeController_BM>().selectedBike = 4;
        var levelComplete = new GameObject("LevelCompleteScreen").AddComponent<LevelCompleteScreen>();
        // The popups start inactive so that RateIt and Shareit have something to show.
        levelComplete.ratePopup = Hidden("RatePopup");
        levelComplete.sharePopup = Hidden("SharePopup");
        new GameObject("GameController").AddComponent<GameController>().lvlCompleteScriptRef = levelComplete;

        var body = new GameObject("Body");
        body.AddComponent<BodyTriggerCs>();
        var bridge = new GameObject("Bridge");
        var rigidbody = bridge.AddComponent<Rigidbody>();
        // Kinematic and without gravity, the body gets no fall speed, so the bridge stays at y 0
        // until these flags change.
        rigidbody.isKinematic = true;
        rigidbody.useGravity = false;
        var breaking = bridge.AddComponent<Bridge>();
        breaking.effect = new GameObject("BridgeEffect");
        breaking.effect.transform.position = new Vector3(40, 2, 0);
        breaking.Blast = Hidden("Blast");

        // The completion set starts hidden, with its three GUITextures disabled.
        new GameObject("MainView").AddComponent<MainView>().NewlevelCompletesetup = Set("LevelCompleteSet", false);
        new GameObject("Crashsetup").AddComponent<Crashsetup>().NewlevelCompletesetup = Hidden("UserLevelCompleteSet");
        // The set is shown and Controls0 to Controls2 are enabled; the session later reads
        // Controls0.
        Set("Controls", true);
        var follow = new GameObject("Main Camera").AddComponent<SmoothFollowCs>();
        follow.target = body.transform;
        follow.offset = new Vector3(0, 3, -10);
    }

    /// <summary>
    /// Find skips this object while it is inactive.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    // A set of GUITextures, shown or hidden.
    static GameObject Set(string name, bool shown)
    {
        var set = new GameObject(name);
        set.SetActive(shown);
        // Set("Controls", true) gives three children, Controls0, Controls1 and Controls2, each
        // enabled and parented to Controls.
        for (int i = 0; i < 3; i++)
        {
            var child = new GameObject(name + i);
            child.AddComponent<GUITexture>().enabled = shown;
            child.transform.parent = set.transform;
        }
        return set;
    }
}
