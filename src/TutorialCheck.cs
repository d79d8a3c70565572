/*
 * One static flag, false by default, that any script can read or set.
 */
using UnityEngine;

public class TutorialCheck : MonoBehaviour
{
    public static bool inTutorialMoode;
}
