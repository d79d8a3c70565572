/// <summary>
/// The reward a watched video gives; PluginManager maps each one to a MyAdsManager success call.
/// </summary>
public enum RewardType_CaltaVo
{
    Coins,
    Unlock,
    WatchToResume,
    DoubleReward
}
