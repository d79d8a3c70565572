/*
 * Gives static access, set in Awake, to the level-complete screen.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController Instance;

    public LevelCompleteScreen lvlCompleteScriptRef;

    void Awake()
    {
        Instance = this;
    }
}
