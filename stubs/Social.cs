// Stand-in for the Play Games service behind Unity's Social API, not the service: sign-in succeeds at once,
// and it keeps each achievement's progress and each leaderboard's score in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        public static Dictionary<string, double> progress = new Dictionary<string, double>();
        public static Dictionary<string, long> scores = new Dictionary<string, long>();

        public static void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            progress[achievementID] = value;
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            callback(true);
        }

        public static void ShowAchievementsUI() => Debug.Log("Play Games: achievements screen");

        public static void ShowLeaderboardUI() => Debug.Log("Play Games: leaderboard screen");

        public class LocalUser
        {
            public bool authenticated;

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }
    }
}
