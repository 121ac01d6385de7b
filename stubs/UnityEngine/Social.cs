// Stand-in for Unity's Social API (the sign-in, achievement and leaderboard service). No service is
// reached: it records and prints what it is told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Social.Record("sign-in");
            callback?.Invoke(true);
        }
    }

    public static class Social
    {
        /// <summary>Everything reported, in order.</summary>
        public static readonly List<string> Reports = new List<string>();
        public static readonly LocalUser localUser = new LocalUser();

        internal static void Record(string what)
        {
            Reports.Add(what);
            Debug.Log("[Social] " + what);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Record("achievement " + achievementID + " " + progress);
            callback?.Invoke(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Record("score " + board + " " + score);
            callback?.Invoke(true);
        }

        public static void ShowAchievementsUI() { Record("show achievements"); }
        public static void ShowLeaderboardUI() { Record("show leaderboard"); }
    }
}
