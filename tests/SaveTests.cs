/*
 * Gives each test its own empty config directory and a saved call center to work on, then checks
 * that errors, saves and settings written there can be read back. NewAppData points
 * XDG_CONFIG_HOME at a fresh temp folder holding SOCCC/SaveGames and SOCCC/ErrorLogs, and the
 * tests then look for files only under that folder. NewCallcenter must come after NewAppData,
 * since it replaces the static Game1.MyCallcenter that SaveCallcenter writes out.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Smooth_Operators;
using Xunit;

public class SaveTests
{
    internal static string NewAppData()
    {
        // The GUID makes a new folder on every call, so files left by an earlier test never show
        // up in a directory listing here.
        string dir = Path.Combine(Path.GetTempPath(), "soccc-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        Directory.CreateDirectory(Path.Combine(dir, "SOCCC", "SaveGames"));
        Directory.CreateDirectory(Path.Combine(dir, "SOCCC", "ErrorLogs"));
        return dir;
    }

    internal static MyCallcenters NewCallcenter(string name)
    {
        Game1.MyCallcenter = new MyCallcenters();
        Game1.MyCallcenter.MyDifficulty = Generals.Difficulties.Hard;
        Game1.MyCallcenter.Game_Cash = 12345;
        Game1.MyCallcenter.Game_CompanyName = name;
        Game1.MyCallcenter.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
        Game1.MyCallcenter.Initialize();
        // Set after Initialize so it overrides whatever ID Initialize gave; "t" plus 4 hex digits
        // is 5 characters, the length a new game's ID has, and differs per call so two saves in
        // one folder do not clash.
        Game1.MyCallcenter.CallcenterID = "t" + Guid.NewGuid().ToString("N").Substring(0, 4);
        return Game1.MyCallcenter;
    }

    [Fact]
    public void ErrorIsLoggedUnderADateWithSlashes()
    {
        string dir = NewAppData();
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The current culture is process-wide, so it is put back straight after the one call that
        // names the log file.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // short date MM/dd/yyyy
        GameProperties.LogError("Error code: U8");
        CultureInfo.CurrentCulture = culture;

        string log = Assert.Single(Directory.GetFiles(Path.Combine(dir, "SOCCC", "ErrorLogs")));
        // Trimmed because the log may end in a line break.
        Assert.Equal("Error code: U8", File.ReadAllText(log).Trim());
    }

    [Fact]
    public void SavedCallCenterIsListedAndLoadsBack()
    {
        string dir = NewAppData();
        MyCallcenters saved = NewCallcenter("Acme");
        saved.Day = 4;
        saved.MyAbsences.Add(new AbcenceItem { WorkerID = 0, AbsenceReason = Generals.AbsenceStates.Sick, Day = 3 });

        saved.SaveCallcenter();

        // An empty ErrorLogs folder shows the save raised no error that was written to the log.
        Assert.Empty(Directory.GetFiles(Path.Combine(dir, "SOCCC", "ErrorLogs")));
        SaveInfo info = Assert.Single(GameProperties.SaveInfoList);
        Assert.Equal(saved.CallcenterID, info.CallcenterID);
        Assert.Equal("Acme", info.CompanyName);
        Assert.Equal(4, info.Day);
        Assert.Equal((int)Generals.Difficulties.Hard, info.Difficulty);

        // A blank call center in Game1.MyCallcenter; the asserts read Game1.MyCallcenter again
        // after the load, not this local.
        Game1.MyCallcenter = new MyCallcenters();
        Game1.MyCallcenter.LoadCallcenter(saved.CallcenterID);

        MyCallcenters loaded = Game1.MyCallcenter;
        Assert.NotSame(saved, loaded);
        Assert.Equal(12345, loaded.Game_Cash);
        Assert.Equal(4, loaded.Day);
        Assert.Equal(saved.MyBuildings.Count, loaded.MyBuildings.Count);
        Assert.Equal(saved.MyClients[0].ClientName, loaded.MyClients[0].ClientName);
        Assert.Single(loaded.MyClients[0].Stats);
        Assert.Null(loaded.MyClients[0].MyCampaign);
        Assert.Equal(Generals.AbsenceStates.Sick, Assert.Single(loaded.MyAbsences).AbsenceReason);
    }

    [Fact]
    public void SettingsWrittenAreReadBack()
    {
        NewAppData();
        GameProperties.MasterVolume_Music = 0.25f;
        GameProperties.MasterVolume_Sound = 0.75f;
        GameProperties.isFullscreen = false;
        Generals.SaveSettings();

        // Each value is changed away from what was saved, so the asserts pass only if LoadSettings
        // really read the file.
        GameProperties.MasterVolume_Music = 1;
        GameProperties.MasterVolume_Sound = 1;
        GameProperties.isFullscreen = true;
        Generals.LoadSettings();

        Assert.Equal(0.25f, GameProperties.MasterVolume_Music);
        Assert.Equal(0.75f, GameProperties.MasterVolume_Sound);
        Assert.False(GameProperties.isFullscreen);
    }
}
