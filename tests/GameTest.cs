using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's world is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh world, the game's flags cleared, with the example's scene built and started.
public abstract class GameTest
{
    protected static BtnAct_AdsRelated Buttons => BtnAct_AdsRelated.myScript;
    protected static MyAdsManager Ads => MyAdsManager.myScript;
    protected static int[] Bikes => PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 11);

    protected GameTest()
    {
        Host.Reset();
        Motorcycle_Controller.crash = TutorialCheck.inTutorialMoode = MainView.nowinTestMode = Menu.Isdialymode = false;
        Motorcycle_Controller.isControllable = true;
        Leveltarget.count = 0;
        BodyTriggerCs.EditorlevelComplete = StaticVariables.sv_bisShownRate = StaticVariables.sv_bisShownShare = false;
        GameScene.Build();
        Host.Advance(Host.FrameTime);
    }

    // The rider's body touches a new object.
    protected static void Touch(string name, string tag = "Untagged") =>
        GameObject.Find("Body").SendMessage("OnTriggerEnter", new GameObject(name) { tag = tag }.AddComponent<Collider>());

    protected static IEnumerable<GUITexture> Textures(GameObject set) => set.transform.Cast<Transform>().Select(t => t.GetComponent<GUITexture>());
}
