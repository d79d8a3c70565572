using UnityEngine;

/// <summary>
/// The popup that offers to unlock a bike.
/// </summary>
public class UnlockPopup : MonoBehaviour
{
    public static UnlockPopup Instance;

    void Awake()
    {
        Instance = this;
    }

    public void UnlockActions(string action)
    {
        if (action == "No" || action == "Close")
            gameObject.SetActive(false);
    }
}
