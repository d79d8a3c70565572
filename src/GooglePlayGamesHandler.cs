/*
 * Passes Play Games sign-in, achievement progress and leaderboard scores to Unity's Social API,
 * and prints each callback's success. PluginManager calls it through Instance, which Awake sets.
 */
using UnityEngine;

/// <summary>
/// Play Games sign-in, achievement progress and leaderboard scores, through Unity's Social API.
/// </summary>
public class GooglePlayGamesHandler : MonoBehaviour
{
    public static GooglePlayGamesHandler Instance;

    public enum SignInType
    {
        NONE
    }

    void Awake()
    {
        Instance = this;
    }

    public void SignIn(SignInType type)
    {
        Social.localUser.Authenticate(success => print("Play Games sign-in: " + success));
    }

    public void ReportProgress(string id, double progress)
    {
        Social.ReportProgress(id, progress, success => print(id + ": " + success));
    }

    public void ReportScore(string id, long score)
    {
        // Social.ReportScore takes the score first and the board ID second, the reverse of this
        // method's order.
        Social.ReportScore(score, id, success => print(id + ": " + success));
    }
}
