using UnityEngine;

/// <summary>
/// The menu's store page. Its unlock logic is shared with StoreHandler.
/// </summary>
public class StorePage : MonoBehaviour
{
    public static StorePage Instance;

    // Lock icon of each bike slot, in slot order.
    public GameObject[] bikeLocks;

    void Awake()
    {
        Instance = this;
    }

    public void unlockalllevels()
    {
        UnlockLevels();
    }

    public void CheckForUnlockBikes()
    {
        ShowBikeLocks(bikeLocks);
    }

    public static void UnlockLevels()
    {
        PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, PlayerPrefManager.levelsInWorld);
        PlayerPrefs.SetInt(PlayerPrefManager.levels_Wb_Unlocked, PlayerPrefManager.levelsInWorld);
    }

    // A lock icon shows while its slot is locked; 0 means unlocked.
    public static void ShowBikeLocks(GameObject[] locks)
    {
        int[] bikes = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, locks.Length);
        for (int i = 0; i < locks.Length; i++)
            locks[i].SetActive(bikes[i] != 0);
    }
}
