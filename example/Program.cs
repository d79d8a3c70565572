// The host's part, in Unity's place: builds the scene on Android, then plays one short session through
// the game's scripts, printing what happens.
using System;
using UnityEngine;

// Set before Build, so every Awake and Start already sees Android.
Application.platform = RuntimePlatform.Android;
GameScene.Build();
// This one frame runs each behaviour's Start, so InappPurchaseHandler has read billing prices
// before the taps.
Host.Advance(Host.FrameTime);
var buttons = BtnAct_AdsRelated.myScript;

Console.WriteLine("== Menu taps");
buttons.Call_Authenticate();
buttons.Call_AchShow();
buttons.Call_RateGame();
buttons.Call_PuchaseCheck(0);
buttons.Call_RewardVideo(0);
// 0.1 s rounds to 6 frames of 1/60 s, and timers and coroutines that fall due in that time run.
Host.Advance(0.1f);
Console.WriteLine($"signed in {Social.localUser.authenticated}, rate button {MenuPage.instance.rateButton.activeSelf}, " +
    $"levels {PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1)}, coins {MyAdsManager.myScript.Get_Coins()}");

Console.WriteLine("== Ride over the bridge");
var bridge = GameObject.Find("Bridge");
// SendMessage calls the one-parameter OnCollisionExit of each component on the bridge.
bridge.SendMessage("OnCollisionExit", new Collision { gameObject = new GameObject("Wheel") { tag = "Rearwheel" } });
// A wait of 0 runs no frames, so the first line prints the state right after the message; 1.5 s
// runs 90 frames and 5 s runs 300.
foreach (float wait in new[] { 0, 1.5f, 5 })
{
    Host.Advance(wait);
    // The cast gives false while Blast is inactive or removed, because Find then returns null.
    Console.WriteLine($"{Host.time:0.0} s: blast {(bool)GameObject.Find("Blast")}, bridge at y {bridge.transform.position.y:0.0}");
}

Console.WriteLine("== Crash, resumed by a video");
var body = GameObject.Find("Body");
body.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
buttons.Call_RewardVideo(2);
Console.WriteLine($"crashes {Leveltarget.count}, crashed {Motorcycle_Controller.crash}, controllable {Motorcycle_Controller.isControllable}");

Console.WriteLine("== Level end");
body.SendMessage("OnTriggerEnter", new GameObject("LevelComplete_End") { tag = "Finish" }.AddComponent<Collider>());
// 1 s is 60 frames and 2.1 s is 126.
foreach (float wait in new[] { 1, 2.1f })
{
    Host.Advance(wait);
    Console.WriteLine($"{Host.time:0.0} s: completion set {MainView.mee.NewlevelCompletesetup.activeSelf}, " +
        $"controls {GameObject.Find("Controls0").GetComponent<GUITexture>().enabled}");
}
