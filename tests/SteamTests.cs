/*
 * Drives the Steam wrapper against a running Steam client: an objective reached in play must set
 * and store its achievement, and a lower leaderboard upload must not replace a higher one. Both
 * tests call Initialise, then pump SteamManager.Update so queued callbacks are handled before the
 * checks.
 */
using System;
using Smooth_Operators;
using Steam;
using Steamworks;
using Xunit;

public class SteamTests
{
    [Fact]
    public void ReachedObjectiveUnlocksAndStoresItsAchievement()
    {
        Assert.True(SteamManager.Initialise());
        GC.Collect();
        GC.WaitForPendingFinalizers();
        SteamManager.Update();
        SteamManager.Update();
        // ObjectiveList is static, so it is filled only by whichever test reaches here first.
        if (Objectives.ObjectiveList.Count == 0)
            Objectives.Initialize();
        Game1.MyCallcenter = new MyCallcenters();
        Game1.MyCallcenter.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
        Game1.MyCallcenter.Initialize();

        Objectives.AddObjective(1);
        SteamManager.Update();

        bool achieved;
        SteamUserStats.GetAchievement(Objectives.ObjectiveList[1].A_Type.ToString(), out achieved);
        Assert.True(achieved);
        // StoreStats reads false once the update after AddObjective has handled the store.
        Assert.False(SteamManager.Stats.StoreStats);
    }

    [Fact]
    public void LowerScoreLeavesTheBetterOneOnTheDownloadedLeaderboard()
    {
        Assert.True(SteamManager.Initialise());
        SteamManager.Update();
        SteamManager.Update();
        int uploaded = 0;
        // Counts ScoreUploaded events so each upload can be waited on for at most 5 updates before
        // the next starts.
        ScoreUploadedDelegate count = () => uploaded++;
        SteamManager.Stats.ScoreUploaded += count;

        Assert.True(SteamManager.Stats.UploadLeaderboardScore(500));
        for (int frame = 0; frame < 5 && uploaded < 1; frame++)
            SteamManager.Update();
        Assert.True(SteamManager.Stats.UploadLeaderboardScore(300));
        for (int frame = 0; frame < 5 && uploaded < 2; frame++)
            SteamManager.Update();
        Assert.True(SteamManager.Stats.DownloadLeaderboardScores(0));
        SteamManager.Update();
        // Unhooked so the counter does not outlive this test on the shared Stats object.
        SteamManager.Stats.ScoreUploaded -= count;

        Assert.Equal(1, SteamManager.Stats.NumLeaderboardEntries);
        // Only 500 is listed, so the later 300 left the kept score alone.
        Assert.Equal(500, SteamManager.Stats.LeaderboardEntries[0].m_nScore);
        Assert.Equal(1, SteamManager.Stats.LeaderboardEntries[0].m_nGlobalRank);
    }
}
