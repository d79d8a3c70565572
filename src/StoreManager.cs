/*
 * Adds coins to the total stored under TotalCashA, and also saves PlayerPrefs when asked to.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public static void AddCoins(int coins, bool save)
    {
        // MyAdsManager.Get_Coins reads this key.
        PlayerPrefs.SetInt("TotalCashA", PlayerPrefs.GetInt("TotalCashA") + coins);
        if (save)
            PlayerPrefs.Save();
    }
}
