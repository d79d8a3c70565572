/*
 * A static counter shared by scripts; the example session prints it as the crash count.
 */
using UnityEngine;

public class Leveltarget : MonoBehaviour
{
    public static int count;
}
