using UnityEngine;

/// <summary>
/// The built-in levels' screen, with the set of GUITextures shown when a level is complete.
/// </summary>
public class MainView : MonoBehaviour
{
    public static MainView mee;
    public static bool nowinTestMode;

    public GameObject NewlevelCompletesetup;

    void Awake()
    {
        mee = this;
    }
}
