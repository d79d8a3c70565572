/*
 * Static crash and control flags; a WatchToResume reward clears crash and restores control.
 */
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour
{
    public static bool crash;
    public static bool isControllable = true;
}
