// Stand-in for the Steam client (a platform service that is not rebuilt here): this machine's
// stats, achievements and leaderboard scores, kept in memory for the run.
using System.Collections.Generic;

namespace Steamworks
{
    public enum ELeaderboardDataRequest { k_ELeaderboardDataRequestGlobal, k_ELeaderboardDataRequestGlobalAroundUser, k_ELeaderboardDataRequestFriends }

    public enum ELeaderboardUploadScoreMethod { k_ELeaderboardUploadScoreMethodForceUpdate }

    public struct SteamLeaderboard_t { internal ulong m_SteamLeaderboard; }

    public struct SteamLeaderboardEntries_t { internal ulong m_SteamLeaderboardEntries; }

    public struct LeaderboardEntry_t { public int m_nGlobalRank; public int m_nScore; }

    public struct UserStatsReceived_t { public ulong m_nGameID; public EResult m_eResult; }

    public struct UserStatsStored_t { public ulong m_nGameID; public EResult m_eResult; }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public struct LeaderboardFindResult_t { public SteamLeaderboard_t m_hSteamLeaderboard; public byte m_bLeaderboardFound; }

    public struct LeaderboardScoresDownloaded_t { public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries; public int m_cEntryCount; }

    public struct LeaderboardScoreUploaded_t { public byte m_bSuccess; }

    public static class SteamUserStats
    {
        private static Dictionary<string, int> stats = new Dictionary<string, int>();
        private static HashSet<string> achieved = new HashSet<string>();
        // Unlocked since the last StoreStats.
        private static List<string> unlocked = new List<string>();
        private static List<string> leaderboards = new List<string>();
        // This machine's score on each leaderboard, by handle.
        private static Dictionary<ulong, int> scores = new Dictionary<ulong, int>();
        // The entries of each download, by handle less one.
        private static List<LeaderboardEntry_t[]> downloads = new List<LeaderboardEntry_t[]>();

        private static ulong GameID { get { return (ulong)new CGameID(SteamUtils.GetAppID()); } }

        public static bool RequestCurrentStats()
        {
            // The answer here is always k_EResultOK, while Steam's can report a failure.
            Callback<UserStatsReceived_t>.Post(new UserStatsReceived_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool GetStat(string name, out int data) { return stats.TryGetValue(name, out data); }

        public static bool SetStat(string name, int data)
        {
            // Any name is accepted and stored here. Steam returns false for a stat the app does
            // not define, or before the current stats are received.
            stats[name] = data;
            return true;
        }

        public static bool GetAchievement(string name, out bool achievedNow)
        {
            // This is true even for an unknown name, which Steam answers with false.
            achievedNow = achieved.Contains(name);
            return true;
        }

        /// <summary>
        /// No display texts are kept here, so the achievement ID stands for every attribute.
        /// </summary>
        public static string GetAchievementDisplayAttribute(string name, string key) { return name; }

        public static bool SetAchievement(string name)
        {
            if (achieved.Add(name))
                unlocked.Add(name);
            return true;
        }

        public static bool StoreStats()
        {
            Callback<UserStatsStored_t>.Post(new UserStatsStored_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            foreach (string name in unlocked)
                Callback<UserAchievementStored_t>.Post(new UserAchievementStored_t { m_nGameID = GameID, m_rgchAchievementName = name });
            unlocked.Clear();
            return true;
        }

        /// <summary>
        /// A board is made the first time it is asked for.
        /// </summary>
        public static SteamAPICall_t FindLeaderboard(string name)
        {
            if (!leaderboards.Contains(name))
                leaderboards.Add(name);
            SteamLeaderboard_t board = new SteamLeaderboard_t { m_SteamLeaderboard = (ulong)leaderboards.IndexOf(name) + 1 };
            return CallResult<LeaderboardFindResult_t>.Post(new LeaderboardFindResult_t { m_hSteamLeaderboard = board, m_bLeaderboardFound = 1 });
        }

        /// <summary>
        /// This machine's user is the only entry: rank 1, or offset 0 when asked around the user.
        /// </summary>
        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t board, ELeaderboardDataRequest request, int start, int end)
        {
            int rank = request == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser ? 0 : 1;
            bool listed = scores.ContainsKey(board.m_SteamLeaderboard) && start <= rank && rank <= end;
            downloads.Add(listed ? new[] { new LeaderboardEntry_t { m_nGlobalRank = 1, m_nScore = scores[board.m_SteamLeaderboard] } } : new LeaderboardEntry_t[0]);
            SteamLeaderboardEntries_t entries = new SteamLeaderboardEntries_t { m_SteamLeaderboardEntries = (ulong)downloads.Count };
            return CallResult<LeaderboardScoresDownloaded_t>.Post(new LeaderboardScoresDownloaded_t { m_hSteamLeaderboardEntries = entries, m_cEntryCount = listed ? 1 : 0 });
        }

        /// <summary>
        /// False, and an empty entry, past the end of the download.
        /// </summary>
        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
        {
            LeaderboardEntry_t[] entries = downloads[(int)hSteamLeaderboardEntries.m_SteamLeaderboardEntries - 1];
            pLeaderboardEntry = index < entries.Length ? entries[index] : new LeaderboardEntry_t();
            return index < entries.Length;
        }

        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t board, ELeaderboardUploadScoreMethod method, int score, int[] details, int detailsCount)
        {
            // The details are ignored here, unlike Steam, which stores them with the score.
            scores[board.m_SteamLeaderboard] = score;
            return CallResult<LeaderboardScoreUploaded_t>.Post(new LeaderboardScoreUploaded_t { m_bSuccess = 1 });
        }
    }
}
