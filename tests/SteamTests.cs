using Steam;
using Steamworks;
using Xunit;

public class SteamTests
{
    [Fact]
    public void UnlockedAchievementIsStoredWithSteam()
    {
        Assert.True(SteamManager.Initialise());
        SteamManager.Update();
        SteamManager.Update();

        SteamManager.Stats.UnlockAchievement(AchievementType.Tower2);
        SteamManager.Update();

        bool achieved;
        SteamUserStats.GetAchievement("Tower2", out achieved);
        Assert.True(achieved);
        Assert.False(SteamManager.Stats.StoreStats);
    }
}
