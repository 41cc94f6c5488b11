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
        SteamManager.Update();
        SteamManager.Update();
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
        Assert.False(SteamManager.Stats.StoreStats);
    }
}
