using UnityEngine;
using Xunit;

public class RideTests : GameTest
{
    [Fact]
    public void RearWheelLeavingTheBridgeBlastsDropsAndResetsIt()
    {
        var bridge = GameObject.Find("Bridge");
        var body = bridge.GetComponent<Rigidbody>();
        // An untagged wheel leaving the bridge must not set off the blast.
        bridge.SendMessage("OnCollisionExit", new Collision { gameObject = new GameObject("FrontWheel") });
        Assert.Null(GameObject.Find("Blast"));

        bridge.SendMessage("OnCollisionExit", new Collision { gameObject = new GameObject("Wheel") { tag = "Rearwheel" } });
        Assert.Equal(new Vector3(40, 2, 0), GameObject.Find("Blast").transform.position);
        // This is the timeline: kinematic at 0.05 s, released by 1.2 s with the blast still there,
        // blast gone by 1.3 s, below zero after 5 s more, then reset to zero and kinematic again.
        Host.Advance(0.05f);
        Assert.True(body.isKinematic);
        Host.Advance(1.15f);
        Assert.True(body.useGravity && !body.isKinematic && GameObject.Find("Blast"));
        Host.Advance(0.1f);
        Assert.Null(GameObject.Find("Blast"));
        Host.Advance(5);
        Assert.True(bridge.transform.position.y < 0);
        Host.Advance(0.2f);
        Assert.Equal(Vector3.zero, bridge.transform.position);
        Assert.True(body.isKinematic && !body.useGravity);
    }

    [Fact]
    public void LevelEndShowsTheCompletionSetAfterThreeSecondsAndStopsCrashes()
    {
        Touch("LevelComplete_End");
        var set = MainView.mee.NewlevelCompletesetup;
        // The set must appear between 2.9 s and 3.1 s after the finish.
        Host.Advance(2.9f);
        Assert.False(set.activeSelf);
        Host.Advance(0.2f);
        Assert.True(set.activeSelf);
        Assert.All(Textures(set), t => Assert.True(t.enabled));
        Assert.All(Textures(GameObject.Find("Controls")), t => Assert.False(t.enabled));
        // Once the level has ended, obstacles no longer crash the rider.
        Touch("Rock");
        Assert.False(Motorcycle_Controller.crash);
        // Reaching the finish takes control away from the rider.
        Touch("FinishLine", "Finish");
        Assert.False(Motorcycle_Controller.isControllable);
    }

    [Fact]
    public void TutorialLevelEndSlidesTheTutorialButtonsIn()
    {
        TutorialCheck.inTutorialMoode = true;
        var image = new GameObject("tutorcompleteimage");
        new GameObject("createlvlyes");
        var alpha = new GameObject("createAlpha").AddComponent<GUITexture>();
        Touch("LevelComplete_End1");
        Host.Advance(5);
        // Compared to four decimal places.
        Assert.Equal(0.352613f, image.transform.position.y, 4);
        Assert.Equal(0.3f, alpha.color.a, 4);
        Assert.False(MainView.mee.NewlevelCompletesetup.activeSelf);
    }

    [Fact]
    public void UserLevelEndShowsCrashsetupOrLoadsTheDailyCompletion()
    {
        // A user level shows Crashsetup's set instead of MainView's.
        Application.LoadLevel("LEVEL_USERS");
        Touch("LevelComplete_End", "Finish");
        Host.Advance(3.2f);
        Assert.True(Crashsetup.mee.NewlevelCompletesetup.activeSelf && !MainView.mee.NewlevelCompletesetup.activeSelf);
        Assert.Equal(Vector3.zero, GameObject.Find("Main Camera").transform.position);
        Assert.All(Textures(GameObject.Find("Controls")), t => Assert.False(t.enabled));

        Menu.Isdialymode = true;
        Touch("LevelComplete_End", "Finish");
        Host.Advance(3.1f);
        Assert.Equal("Userlevelcomplete", Application.loadedLevelName);
    }

    [Fact]
    public void OnlyObstaclesCrashTheRiderAndOnlyOnce()
    {
        // Body parts, the savepoint and pickup tags must never count as obstacles.
        foreach (var name in new[] { "Head001", "Spine003", "LeftArm001", "RightArm001", "Savepoint1" })
            Touch(name);
        foreach (var tag in new[] { "Coin", "Savepoint1", "Inventory" })
            Touch("Pickup", tag);
        Assert.False(Motorcycle_Controller.crash);
        Touch("Rock");
        Touch("Tree");
        Touch("FinishLine", "Finish");
        // Only the first obstacle counts. The finish reached after a crash does not set finish.
        Assert.True(Motorcycle_Controller.crash);
        Assert.Equal(1, Leveltarget.count);
        Assert.False(BodyTriggerCs.finish);
    }

    [Fact]
    public void ClickOnCreateLevelLeavesTheTutorialForTheEditor()
    {
        Application.LoadLevel("TutorialScene");
        TutorialCheck.inTutorialMoode = MainView.nowinTestMode = true;
        var button = new GameObject("createlvlyes");
        // The button spans x 640 − 100 to 640 + 100 (540 to 740) and y 187.2 − 40 to 187.2 + 40. A
        // click at x 500 misses it, and one at x 700 hits it.
        button.transform.position = new Vector3(0.5f, 0.26f, 0);
        button.AddComponent<GUITexture>().pixelInset = new Rect(-100, -40, 200, 80);
        Host.Click(new Vector2(500, 190));
        Assert.True(TutorialCheck.inTutorialMoode);

        Host.Click(new Vector2(700, 190));
        Assert.False(TutorialCheck.inTutorialMoode || MainView.nowinTestMode);
        new GameObject("Loading").AddComponent<loading>();
        // One frame lets loading run, and it loads LevelEditor.
        Host.Advance(Host.FrameTime);
        Assert.Equal("LevelEditor", Application.loadedLevelName);
    }
}
