using UnityEngine;

/// <summary>
/// The bike upgrade screen; a watched video or a purchase unlocks the selected bike.
/// </summary>
public class UpgradeController_BM : MonoBehaviour
{
    public static UpgradeController_BM mee;
    public static UpgradeController_BM Instance;

    // Slot of the selected bike in PlayerPrefManager.bikesUnlocked.
    public int selectedBike;

    void Awake()
    {
        mee = this;
        Instance = this;
    }

    public void WatchVideoSuccess()
    {
        BuyItemYes();
    }

    public void BuyItemYes()
    {
        int[] bikes = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 11);
        bikes[selectedBike] = 0;
        PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, bikes);
    }
}
