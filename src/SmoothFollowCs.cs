using UnityEngine;

/// <summary>
/// The camera's follow: while enabled it stays at its target's position plus an offset.
/// </summary>
public class SmoothFollowCs : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;

    void Update()
    {
        transform.position = target.position + offset;
    }
}
