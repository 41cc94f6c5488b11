/*
 * Wraps Steamworks user stats, achievements and one leaderboard. Update must be called repeatedly:
 * first it requests the user's stats and looks up the leaderboard, and the stats callback fills
 * the local achievement and stat caches and sets statsValid. After that, each Update pushes the
 * stats whenever StoreStats is set. A score upload first downloads the user's own entry, uploads
 * only a better score, and then raises ScoreUploaded. The three download requests share one
 * callback, which fills LeaderboardEntries and keeps the paging offset in rangeStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Steamworks;
namespace Steam
{
    /// <summary>
    /// Signals the end of an upload attempt, whether the score was sent, was not better, or the
    /// download failed.
    /// </summary>
    public delegate void ScoreUploadedDelegate();

    public class SteamStats
    {
        public event ScoreUploadedDelegate ScoreUploaded;

        /// <summary>
        /// UnlockAchievement indexes this array by (int)AchievementType, so the entry at position n
        /// must have the type whose value is n. Names and descriptions stay empty until
        /// OnUserStatsReceived fills them from Steam.
        /// </summary>
        private Achievement[] achievements = new Achievement[] {   new Achievement(AchievementType.BusinessDevelopment, "", "", false, 0),
                                                                          new Achievement(AchievementType.Imgoinghome, "", "", false, 0),
                                                                          new Achievement(AchievementType.Ineedtopee, "", "", false, 0),
                                                                          new Achievement(AchievementType.Imhungry, "", "", false, 0),
                                                                          new Achievement(AchievementType.TGIF, "", "", false, 0),
                                                                          new Achievement(AchievementType.Getouttahere, "", "", false, 0),
                                                                          new Achievement(AchievementType.Hotshotemployer1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Hotshotemployer2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Hotshotemployer3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Hotshotemployer4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Contractor1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Contractor2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Contractor3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Contractor4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tower1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tower2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tower3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tower4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Richrichrich1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Richrichrich2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Richrichrich3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Richrichrich4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Gotmycashback1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Gotmycashback2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Gotmycashback3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Gotmycashback4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goldwatch1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goldwatch2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goldwatch3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goldwatch4, "", "", false, 0),
                                                                          new Achievement(AchievementType.TeleMania1, "", "", false, 0),
                                                                          new Achievement(AchievementType.TeleMania2, "", "", false, 0),
                                                                          new Achievement(AchievementType.TeleMania3, "", "", false, 0),
                                                                          new Achievement(AchievementType.TeleMania4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goodservice1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goodservice2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goodservice3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Goodservice4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Staplegods1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Staplegods2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Staplegods3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Staplegods4, "", "", false, 0),
                                                                          new Achievement(AchievementType.AgentUniversity1, "", "", false, 0),
                                                                          new Achievement(AchievementType.AgentUniversity2, "", "", false, 0),
                                                                          new Achievement(AchievementType.AgentUniversity3, "", "", false, 0),
                                                                          new Achievement(AchievementType.AgentUniversity4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Improvements1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Improvements2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Improvements3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Improvements4, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tycoon1, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tycoon2, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tycoon3, "", "", false, 0),
                                                                          new Achievement(AchievementType.Tycoon4, "", "", false, 0) };

        /// <summary>
        /// This is a local cache of stat values. Each key is sent to Steam by its enum name, so the
        /// names must match the stat API names.
        /// </summary>
        private Dictionary<StatType, int> stats = new Dictionary<StatType, int>() {
                                                                            { StatType.STAT_PROGRESS, 0},
                                                                            { StatType.STAT_RANK, 0},
                                                                            { StatType.STAT_ENEMIESDEFEATED, 0},
                                                                            { StatType.STAT_TELEPORTERSUSED, 0},
                                                                            { StatType.STAT_TOKENSUSED, 0}};

        /// <summary>
        /// Holds the latest downloaded page. Only the first NumLeaderboardEntries slots are valid.
        /// </summary>
        public LeaderboardEntry_t[] LeaderboardEntries = new LeaderboardEntry_t[10];
        public int NumLeaderboardEntries = 0;

        /// <summary>
        /// Type.ToString() is the API name used in every Steam call for the achievement.
        /// </summary>
        private class Achievement
        {
            public AchievementType Type;
            public string Name;
            public string Description;
            public bool Achieved;
            public int IconImage;

            public Achievement(AchievementType achievement, string name, string desc, bool achieved, int icon)
            {
                Type = achievement;
                Name = name;
                Description = desc;
                Achieved = achieved;
                IconImage = icon;
            }
        }

        /// <summary>
        /// The callback objects are kept in fields so they are not collected. Steam reports their
        /// results to the handlers below.
        /// </summary>
        public SteamStats()
        {
            // The app id is kept so that each callback can ignore results for other games.
            gameID = new CGameID(SteamUtils.GetAppID());
            userStatsReceived = new Callback<UserStatsReceived_t>(OnUserStatsReceived);
            userStatsStored = new Callback<UserStatsStored_t>(OnUserStatsStored);
            achievementStored = new Callback<UserAchievementStored_t>(OnAchievementStored);
        }

        /// <summary>
        /// If Steam is not initialised, requestedStats is set anyway. The request is then never
        /// retried, statsValid stays false and nothing is ever stored. If RequestCurrentStats
        /// fails, requestedStats stays false, so the next Update retries and also starts a new
        /// leaderboard lookup.
        /// </summary>
        public void Update()
        {
            if (!requestedStats)
            {
                if (!SteamManager.Initialised)
                {
                    requestedStats = true;
                    return;
                }

                bool success = SteamUserStats.RequestCurrentStats();

                SteamAPICall_t pRequest = SteamUserStats.FindLeaderboard("LeaderboardName");
                leaderboardFindResult = new CallResult<LeaderboardFindResult_t>(OnLeaderboardFindResult, pRequest);

                requestedStats = success;
            }

            // Nothing is written until the server's values have arrived, so local defaults cannot
            // overwrite them.
            if (!statsValid)
                return;

            StoreStatsIfNecessary();
        }

        /// <summary>
        /// Only keys already in the cache are accepted; an unknown type returns false and adds
        /// nothing. StoreStats is not set here, so the new value reaches Steam only when something
        /// else sets the flag.
        /// </summary>
        public bool SetStat(StatType type, int amount)
        {
            if (stats.ContainsKey(type))
            {
                stats[type] = amount;
                return true;
            }

            return false;
        }

        /// <summary>
        /// This uses the same key rule as SetStat, with the amount added to the cached value. It
        /// does not schedule a store either.
        /// </summary>
        public bool AddToStat(StatType type, int amount)
        {
            if (stats.ContainsKey(type))
            {
                stats[type] += amount;
                return true;
            }

            return false;
        }

        /// <summary>
        /// An unknown type returns 0, which cannot be told apart from a stored zero.
        /// </summary>
        public int GetStatValue(StatType type)
        {
            if (stats.ContainsKey(type))
                return stats[type];

            return 0;
        }

        /// <summary>
        /// An achievement already marked achieved returns early, so Steam is told only once per
        /// session or after a sync that reported it achieved. Setting StoreStats makes the next
        /// Update with valid stats commit it.
        /// </summary>
        public void UnlockAchievement(AchievementType type)
        {
            Achievement achievement = achievements[(int)type];

            if (achievement.Achieved)
                return;

            achievement.Achieved = true;
            achievement.IconImage = 0;

            SteamUserStats.SetAchievement(type.ToString());
            StoreStats = true;
        }

        /// <summary>
        /// Every cached stat is written, then committed. If StoreStats returns false, the flag
        /// stays set and the whole batch is retried on the next Update.
        /// </summary>
        private void StoreStatsIfNecessary()
        {
            if (StoreStats)
            {
                foreach (KeyValuePair<StatType, int> entry in stats)
                {
                    SteamUserStats.SetStat(entry.Key.ToString(), entry.Value);
                }

                bool success = SteamUserStats.StoreStats();
                StoreStats = !success;
            }
        }

        private CGameID gameID;
        private bool requestedStats;
        private bool statsValid;
        /// <summary>
        /// This field is public, so callers can force a commit after SetStat or AddToStat.
        /// </summary>
        public bool StoreStats;

        private Callback<UserStatsReceived_t> userStatsReceived;
        private Callback<UserStatsStored_t> userStatsStored;
        private Callback<UserAchievementStored_t> achievementStored;
        private CallResult<LeaderboardFindResult_t> leaderboardFindResult;
        private CallResult<LeaderboardScoresDownloaded_t> leaderboardReplaceIfBetter;
        private CallResult<LeaderboardScoreUploaded_t> leaderboardUploadScore;
        private CallResult<LeaderboardScoresDownloaded_t> leaderboardDownloadScores;

        /// <summary>
        /// This is null until the lookup succeeds; until then every upload and download method
        /// returns false without asking Steam.
        /// </summary>
        private Nullable<SteamLeaderboard_t> leaderboard;

        /// <summary>
        /// On failure the handle stays null. A new lookup happens only when Update issues another
        /// request, which is only while requestedStats is false.
        /// </summary>
        private void OnLeaderboardFindResult(LeaderboardFindResult_t pCallback, bool failed)
        {
            if (!SteamManager.Initialised) return;
            if (!failed && pCallback.m_bLeaderboardFound != 0)
            {
                leaderboard = pCallback.m_hSteamLeaderboard;
            }
            else
            {
                Console.WriteLine("Find leaderboard - failed");
            }
        }

        /// <summary>
        /// rangeStart is the first rank of the current page. Global paging, friends paging and the
        /// player lookup all share it.
        /// </summary>
        int rangeStart = 0;
        /// <summary>
        /// This flag marks that the next download result answers the around-user request.
        /// </summary>
        bool getPlayerScore = false;

        /// <summary>
        /// The range 0 to 0 around the user asks for just the user's own entry. The score waits in
        /// newScore for the callback, so a second call before that callback replaces both the score
        /// and the pending call.
        /// </summary>
        public bool UploadLeaderboardScore(int score)
        {
            if (!leaderboard.HasValue) return false;
            newScore = score;
            SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntries(leaderboard.Value, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser, 0, 0);
            leaderboardReplaceIfBetter = new CallResult<LeaderboardScoresDownloaded_t>(OnLeaderboardReplaceIfBetter, hSteamAPICall);
            return true;
        }

        private int newScore;
        private void OnLeaderboardReplaceIfBetter(LeaderboardScoresDownloaded_t pCallback, bool failed)
        {
            if (!failed)
            {
                // The previous score is read from the download (0 if the user has none); only a
                // better score is force-uploaded.
                int oldScore = 0;
                LeaderboardEntry_t entry;
                // With no downloaded entry the old score is 0, so a new score of 0 or below is
                // never uploaded for a user with no entry.
                if (pCallback.m_cEntryCount > 0 && SteamUserStats.GetDownloadedLeaderboardEntry(pCallback.m_hSteamLeaderboardEntries, 0, out entry, null, 0))
                    oldScore = entry.m_nScore;

                // Example: with an old score of 500, a new score of 450 only raises ScoreUploaded,
                // while 600 is force-uploaded and replaces it.
                if (newScore > oldScore)
                {
                    SteamAPICall_t hSteamAPICall = SteamUserStats.UploadLeaderboardScore(leaderboard.Value, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodForceUpdate, newScore, null, 0);
                    leaderboardUploadScore = new CallResult<LeaderboardScoreUploaded_t>(OnLeaderboardUploadScore, hSteamAPICall);
                }
                else
                {
                    ScoreUploaded();
                }
            }
            else
            {
                Console.WriteLine("Leaderboard scores download - failed");
                ScoreUploaded();
            }
        }

        /// <summary>
        /// ScoreUploaded is raised whether or not the upload worked; failure is only logged.
        /// </summary>
        private void OnLeaderboardUploadScore(LeaderboardScoreUploaded_t pCallback, bool failed)
        {
            if (failed || !Convert.ToBoolean(pCallback.m_bSuccess))
            {
                Console.WriteLine("Leaderboard score upload - failed");
            }
            ScoreUploaded();
        }

        public bool DownloadLeaderboardScores(int pageUpDown)
        {
            if (!leaderboard.HasValue) return false;
            // A pageUpDown of 0 returns to the top, and each step of plus or minus one moves ten
            // ranks, never below 0. For example, from 10 a value of -2 gives max(-10, 0) = 0. The
            // callback keeps at most ten entries.
            rangeStart = (pageUpDown == 0) ? 0 : Math.Max(rangeStart + pageUpDown * 10, 0);
            SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntries(leaderboard.Value, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal, rangeStart, rangeStart + 10);
            leaderboardDownloadScores = new CallResult<LeaderboardScoresDownloaded_t>(OnLeaderboardDownloadScores, hSteamAPICall);
            return true;
        }

        public bool DownloadLeaderboardScoresPlayer()
        {
            if (!leaderboard.HasValue) return false;
            getPlayerScore = true;
            // The range -4 to 5 asks for four entries above the user, the user, and five below.
            SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntries(leaderboard.Value, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser, -4, 5);
            leaderboardDownloadScores = new CallResult<LeaderboardScoresDownloaded_t>(OnLeaderboardDownloadScores, hSteamAPICall);
            return true;
        }

        public bool DownloadLeaderboardScoresFriends(int pageUpDown)
        {
            if (!leaderboard.HasValue) return false;
            // This uses the same arithmetic and the same rangeStart as global paging, so switching
            // between lists keeps the offset unless pageUpDown is 0.
            rangeStart = (pageUpDown == 0) ? 0 : Math.Max(rangeStart + pageUpDown * 10, 0);
            SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntries(leaderboard.Value, ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends, rangeStart, rangeStart + 10);
            leaderboardDownloadScores = new CallResult<LeaderboardScoresDownloaded_t>(OnLeaderboardDownloadScores, hSteamAPICall);
            return true;
        }

        /// <summary>
        /// All three download requests end here, and getPlayerScore tells the player lookup apart
        /// from plain paging.
        /// </summary>
        private void OnLeaderboardDownloadScores(LeaderboardScoresDownloaded_t pCallback, bool failed)
        {
            if (!failed)
            {
                // The count is capped at the array size, and that many entries are copied into
                // LeaderboardEntries.
                NumLeaderboardEntries = Math.Min(pCallback.m_cEntryCount, LeaderboardEntries.Length);
                for (int i = 0; i < NumLeaderboardEntries; i++)
                    SteamUserStats.GetDownloadedLeaderboardEntry(pCallback.m_hSteamLeaderboardEntries, i, out LeaderboardEntries[i], null, 0);
                // when getting the user's score, it may be the case that the user doesn't have a score on the board
                // if so, pull down the the top 10
                if (getPlayerScore && NumLeaderboardEntries == 0)
                {
                    // The flag is cleared before the fallback so that its result is treated as
                    // ordinary paging. DownloadLeaderboardScores(0) also resets rangeStart to 0.
                    getPlayerScore = false;
                    DownloadLeaderboardScores(0);
                }
                // if the user has a score, display the leaderboard around them
                if (getPlayerScore && NumLeaderboardEntries > 0)
                {
                    getPlayerScore = false;
                    // The page starts at the global rank of the first entry downloaded around the
                    // user.
                    rangeStart = LeaderboardEntries[0].m_nGlobalRank;
                }
            }
            else
            {
                Console.WriteLine("Leaderboard scores download - failed");
            }
        }

        /// <summary>
        /// Only a successful result for this game counts. It sets statsValid, which allows Update
        /// to store. Each achievement's achieved flag, name and description are read using its type
        /// name.
        /// </summary>
        private void OnUserStatsReceived(UserStatsReceived_t pCallback)
        {
            if (!SteamManager.Initialised)
                return;

            if ((ulong)gameID == pCallback.m_nGameID)
            {
                if (EResult.k_EResultOK == pCallback.m_eResult)
                {
                    Console.WriteLine("Received stats and achievements from Steam\n");
                    statsValid = true;

                    foreach (Achievement achievement in achievements)
                    {
                        SteamUserStats.GetAchievement(achievement.Type.ToString(), out achievement.Achieved);
                        achievement.Name = SteamUserStats.GetAchievementDisplayAttribute(achievement.Type.ToString(), "name");
                        achievement.Description = SteamUserStats.GetAchievementDisplayAttribute(achievement.Type.ToString(), "desc");
                    }

                    int statValue;

                    // The keys are copied first because assigning stats[key] while enumerating the
                    // dictionary's own key collection would throw.
                    List<StatType> statKeys = stats.Keys.ToList();
                    foreach (StatType key in statKeys)
                    {
                        SteamUserStats.GetStat(key.ToString(), out statValue);
                        stats[key] = statValue;
                    }
                }
                else
                {
                    Console.WriteLine("RequestStats - failed, " + pCallback.m_eResult);
                }
            }
        }

        /// <summary>
        /// The result is only logged, except when validation failed.
        /// </summary>
        private void OnUserStatsStored(UserStatsStored_t pCallback)
        {
            if ((ulong)gameID == pCallback.m_nGameID)
            {
                if (EResult.k_EResultOK == pCallback.m_eResult)
                {
                    Console.WriteLine("StoreStats - success");
                }
                else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
                {
                    // Steam rejected some values, so a successful receive is simulated. This
                    // reloads the server's values into the caches, replaces the local ones and
                    // keeps statsValid set.
                    Console.WriteLine("StoreStats - some failed to validate");
                    UserStatsReceived_t callback = new UserStatsReceived_t();
                    callback.m_eResult = EResult.k_EResultOK;
                    callback.m_nGameID = (ulong)gameID;
                    OnUserStatsReceived(callback);
                }
                else
                {
                    Console.WriteLine("StoreStats - failed, " + pCallback.m_eResult);
                }
            }
        }

        private void OnAchievementStored(UserAchievementStored_t pCallback)
        {
            if ((ulong)gameID == pCallback.m_nGameID)
            {
                // A max progress of 0 marks a full unlock; any other value is a progress notice.
                // Both cases are only logged.
                if (0 == pCallback.m_nMaxProgress)
                {
                    Console.WriteLine("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
                }
                else
                {
                    Console.WriteLine("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
                }
            }
        }
    }
}
