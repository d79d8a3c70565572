using UnityEngine;

/// <summary>
/// The main menu page; its rate button goes once the player has rated.
/// </summary>
public class MenuPage : MonoBehaviour
{
    public static MenuPage instance;

    public GameObject rateButton;

    void Awake()
    {
        instance = this;
    }

    public void CheckRateButton()
    {
        // PluginManager.RateUS stores "Rated".
        rateButton.SetActive(PlayerPrefs.GetInt("Rated") == 0);
    }
}
