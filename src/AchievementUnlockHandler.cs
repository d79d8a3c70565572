/*
 * Reports ten achievements as fully complete through GooglePlayGamesHandler.Instance, one public
 * method per achievement ID, so any script can trigger one through the static myScript reference
 * that Awake sets.
 */
using UnityEngine;

public class AchievementUnlockHandler : MonoBehaviour
{
    /// <summary>
    /// Holds the instance that ran Awake most recently; with several in a scene the last one wins,
    /// and it is null until one wakes.
    /// </summary>
    public static AchievementUnlockHandler myScript;

    void Awake()
    {
        myScript = this;
    }

    //Achievements
    public void BikeOn_First()
    {
        // Progress 100 reports the achievement as complete, not partway; calling the method again
        // sends the same report again.
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_1", 100);
    }

    public void EasyPeasy_Second()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_2", 100);
    }

    public void NeverGiveUp_Third()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_3", 100);
    }

    public void JustHalfwayThere_Forth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_4", 100);
    }

    public void BikerSkull_Fifth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_5", 100);
    }

    public void RichGhost_Sixth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_6", 100);
    }

    public void Journeyman_Seventh()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_7", 100);
    }

    public void BillionaireGhost_Eigth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_8", 100);
    }

    public void GhostBiker_Ninth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_9", 100);
    }
    public void GhostUnBeaten_Tenth()
    {
        GooglePlayGamesHandler.Instance.ReportProgress("ACHIEVEMENT_ID_10", 100);
    }
}
