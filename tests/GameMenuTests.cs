using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

public class GameMenuTests
{
    public GameMenuTests()
    {
        // Every key press plays the click.
        Assets.SFX_Click = new SoundEffect(new byte[2], 44100, AudioChannels.Mono);
    }

    // One frame of the Game Menu on entry activeIndex with these keys newly down. The keys go
    // where SDL's key events put them, so Keyboard.GetState() reads them.
    static void Frame(int activeIndex, params Keys[] keys)
    {
        MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);
        setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
        GameProperties.prevKeyb = new KeyboardState();
        GameProperties.PlayState = Generals.PlayStates.inGameMenu;
        inGameMenu.ActiveIndex = activeIndex;
        inGameMenu.Update();
        setKeys.Invoke(null, new object[] { new List<Keys>() });
    }

    [Fact]
    public void EnterOnRealTimeReportOpensTheLiveReport()
    {
        GameProperties.Report_IsRTM = false;
        GameProperties.ReportIndex = 2;

        Frame(0, Keys.Enter);

        Assert.Equal(Generals.PlayStates.DailyReports, GameProperties.PlayState);
        Assert.True(GameProperties.Report_IsRTM);
        Assert.Equal(-1, GameProperties.ReportIndex);
        Assert.False(PCButtons.CategoryExist("inGameMenu"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SaveAndQuitFadesOutToSaveExceptInTrialMode(bool trial)
    {
        GameProperties.IsTrialMode = trial;
        GameProperties.QuitSave = false;
        GameProperties.CallCenterIsFading = false;

        Frame(7, Keys.Enter);
        GameProperties.IsTrialMode = false;

        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal(!trial, GameProperties.QuitSave);
        Assert.Equal(!trial, GameProperties.CallCenterIsFading);
        GameProperties.CallCenterIsFading = false;
    }

    [Fact]
    public void EscapeClosesTheMenu()
    {
        Frame(3, Keys.Escape);

        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.False(PCButtons.CategoryExist("inGameMenu"));
    }
}
