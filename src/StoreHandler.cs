/*
 * Shows the lock icon of each bike slot, and shows or hides the store's two unlock buttons
 * according to the progress stored in PlayerPrefs. The unlock logic is delegated to StorePage's
 * static methods.
 */
using UnityEngine;

/// <summary>
/// The in-game store: bike lock icons and the unlock buttons, hidden once bought.
/// </summary>
public class StoreHandler : MonoBehaviour
{
    public static StoreHandler instance;

    public GameObject unlockLevelsButton;
    public GameObject unlockBikesButton;
    public GameObject[] bikeLocks;

    void Awake()
    {
        instance = this;
    }

    public void UnlockLevels()
    {
        StorePage.UnlockLevels();
    }

    public void UnlockBikes()
    {
        StorePage.ShowBikeLocks(bikeLocks);
    }

    public void CheckUnlock()
    {
        // The button is shown while either world has fewer than 30 levels unlocked, and a missing
        // key counts as 1. For example, Wa at 30 and Wb at 12 keep it shown.
        unlockLevelsButton.SetActive(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) < PlayerPrefManager.levelsInWorld ||
            PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) < PlayerPrefManager.levelsInWorld);
        // The button is hidden only when AllbikesDone holds exactly "true".
        unlockBikesButton.SetActive(PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) != "true");
    }
}
