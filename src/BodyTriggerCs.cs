/*
 * Watches trigger contacts on the object this is attached to and turns them into finish, crash or
 * level-complete outcomes, kept in static flags that Motorcycle_Controller, Leveltarget and other
 * scripts also read. Touching an end marker starts a completion flow that runs three seconds later
 * by Invoke, picked by scene and Menu.Isdialymode: the editor or tutorial panel, the daily-mode
 * result scene, or the downloaded-level panel. In the tutorial scene, a click on the createlvlyes
 * texture leaves the tutorial and loads the level editor through the Loading scene.
 */
using System;
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {
    public static bool finish;
    public static bool EditorlevelComplete = false;
    bool nextLevel;

    public static BodyTriggerCs mee;
    /// <summary>
    /// Set when a LEVEL_USERS level is finished; nothing in this class clears it.
    /// </summary>
    public static bool UserCreatedLevelComple;

    public static bool Islevelcompleted = false;
    GameObject coinEffectObject;


    void Start () {
        // Statics keep their values across scene loads, so Start resets the completion and finish
        // flags; EditorlevelComplete and UserCreatedLevelComple are not reset here.
        Islevelcompleted = false;

        finish = false;
        mee = this;
        coinEffectObject = GameObject.Find("coinParticlesEffect");
    }

    void OnTriggerEnter(Collider obj)
    {
        print(obj.name + "  +++ lvl complete??");

        // The end markers are matched by name, not tag, and the crash test below still runs for
        // the same contact.
        if ((obj.name == "LevelComplete_End") || (obj.name == "LevelComplete_End1"))
        {
            print("lvl complete??");

            Islevelcompleted = true;

            // Any scene other than LEVEL_USERS takes this path; setting EditorlevelComplete here
            // also stops later contacts from counting as crashes.
            if (Application.loadedLevelName != "LEVEL_USERS")
            {
                print("LevelCompleted");
                EditorlevelComplete = true;
                // Invoke finds the method by its name string after 3 seconds, so renaming
                // Levelcomplete, Dailymodecompleted or Downloadedlevel breaks these calls without
                // a compile error.
                Invoke("Levelcomplete", 3f);

            }
            else
            {
                UserCreatedLevelComple = true;
                print(Menu.Isdialymode + " is dailymode");

                if (Menu.Isdialymode)
                {
                    Invoke("Dailymodecompleted", 3f);

                }
                else
                {
                    Invoke("Downloadedlevel", 3f);


                }
            }

        }


        // A Finish-tagged contact only counts while not crashed, and clearing isControllable takes
        // steering away from Motorcycle_Controller.
        if (obj.gameObject.tag == "Finish" && Motorcycle_Controller.crash == false)
        {
            finish = true;
            Motorcycle_Controller.isControllable = false;
        }
        else if (Motorcycle_Controller.crash == false)
        {
            if (!EditorlevelComplete)
            {
                // Any contact that is not a coin, inventory item, save point or one of the listed
                // body-part names counts as a crash; for example, touching an object named Rock
                // while crash is false sets crash and raises Leveltarget.count by one.
                if ((obj.gameObject.tag != "Coin") && (obj.name != "Head001") && (obj.name != "Spine003") && (obj.name != "LeftArm001") && (obj.name != "Savepoint1") && (obj.name != "RightArm001") && (obj.tag != "Inventory") && (obj.tag != "Savepoint1"))
                {
                    Motorcycle_Controller.crash = true;
                    // Because crash is now true, later contacts skip this branch until crash is
                    // cleared, so one crash adds exactly one to the count.
                    Leveltarget.count++;
                    print("Now Crash :: " + obj.name);
                }
            }
        }
    }







    /// <summary>
    /// Runs 3 seconds after an end marker in a non-user level. Outside tutorial mode it shows
    /// MainView's completion setup, turns on the GUITexture of every child of that setup and turns
    /// off every child of Controls; each child needs a GUITexture, or GetComponent gives null and
    /// the loop throws.
    /// </summary>
    public void Levelcomplete()
    {

        print("tut completed 111  " + TutorialCheck.inTutorialMoode);

        if (!TutorialCheck.inTutorialMoode)
        {
            MainView.mee.NewlevelCompletesetup.SetActive(true);

            foreach (Transform child in MainView.mee.NewlevelCompletesetup.transform)
            {
                child.GetComponent<GUITexture>().enabled = true;
            }
            foreach (Transform child in GameObject.Find("Controls").transform)
            {
                child.GetComponent<GUITexture>().enabled = false;
            }
        }
        else
        {

            // In tutorial mode the three tutorial objects animate in with iTween after a 0.5 s
            // delay: two move to the given y values and createAlpha fades to 0.3.
            iTween.MoveTo(GameObject.Find("tutorcompleteimage").gameObject, iTween.Hash("y", 0.352613, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("createlvlyes").gameObject, iTween.Hash("y", 0.26, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
            iTween.FadeTo(GameObject.Find("createAlpha").gameObject, iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        }
    }
    void Update()
    {
        #region Mouse..

        // Every left-button press is passed on, and clickcontrol decides whether it matters.
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }

        #endregion

    }


    #region Mouse_Functions..

    void clickcontrol(Vector2 pos)
    {
        // Acts only in TutorialScene, only when createlvlyes exists and its screen rect contains
        // the click; it then leaves tutorial and test mode, clears EditorlevelComplete so crashes
        // count again, and loads Loading with LevelEditor as the next level.
        if (Application.loadedLevelName == "TutorialScene")
            if (GameObject.Find("createlvlyes"))
            {
                if (GameObject.Find("createlvlyes").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
                {
                    TutorialCheck.inTutorialMoode = false;
                    MainView.nowinTestMode = false;
                    EditorlevelComplete = false;
                    loading.levelname = "LevelEditor";
                    Application.LoadLevel("Loading");
                }
            }
    }

    #endregion




    public void Dailymodecompleted()
    {
        Application.LoadLevel("Userlevelcomplete");
    }


    /// <summary>
    /// Runs 3 seconds after finishing a LEVEL_USERS level outside daily mode: shows Crashsetup's
    /// completion setup, stops the camera from following, places it at the world origin and hides
    /// the Controls textures.
    /// </summary>
    public void Downloadedlevel()
    {
        print("BodyTrigger Downloadedlevel existing complete");
        Crashsetup.mee.NewlevelCompletesetup.SetActive(true);

        GameObject.Find("Main Camera").GetComponent<SmoothFollowCs>().enabled = false;
        GameObject.Find("Main Camera").transform.position = Vector3.zero;
        foreach (Transform child in GameObject.Find("Controls").transform)
        {
            child.GetComponent<GUITexture>().enabled = false;
        }
    }
}
