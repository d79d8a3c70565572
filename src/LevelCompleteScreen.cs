using UnityEngine;

/// <summary>
/// The level-complete screen, with its own designed rate and share popups.
/// </summary>
public class LevelCompleteScreen : MonoBehaviour
{
    public GameObject ratePopup;
    public GameObject sharePopup;

    public void RateIt()
    {
        ratePopup.SetActive(true);
    }

    public void Shareit()
    {
        sharePopup.SetActive(true);
    }
}
