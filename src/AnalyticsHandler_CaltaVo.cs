/// <summary>
/// The page names that PluginManager.SetReachedPage logs as analytics events.
/// </summary>
public class AnalyticsHandler_CaltaVo
{
    public enum Page
    {
        Menu_Page,
        Game_Page,
        Level_Completed,
        Level_Failed
    }
}
