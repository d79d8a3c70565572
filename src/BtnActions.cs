using UnityEngine;

/// <summary>
/// In-game button actions; here what a watched reward video gives back.
/// </summary>
public class BtnActions : MonoBehaviour
{
    public static BtnActions instance;

    // Coins this level pays on completion.
    public int levelReward;

    void Awake()
    {
        instance = this;
    }

    public void ReturnWatchRewardVideoSuccess(RewardType_CaltaVo type)
    {
        if (type == RewardType_CaltaVo.WatchToResume)
        {
            Motorcycle_Controller.crash = false;
            Motorcycle_Controller.isControllable = true;
        }
        else if (type == RewardType_CaltaVo.DoubleReward)
            StoreManager.AddCoins(levelReward, true);
    }
}
