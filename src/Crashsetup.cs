/*
 * Keeps a completion-set object, reachable through the static mee field that Awake sets.
 */
using UnityEngine;

public class Crashsetup : MonoBehaviour
{
    public static Crashsetup mee;

    public GameObject NewlevelCompletesetup;

    void Awake()
    {
        mee = this;
    }
}
