/*
 * Drives the in-game menu one Game1.Update frame at a time on a fresh game at 09:00. Each test
 * puts the play state in the menu, picks the highlighted entry and presses keys, then checks the
 * play state and flags the frame leaves behind.
 */
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

public class GameMenuTests : System.IDisposable
{
    public GameMenuTests()
    {
        // The returned call center is not kept, because these tests read only GameProperties and
        // the menu's button state.
        PlayTests.NewGame(new System.DateTime(2012, 6, 27, 9, 0, 0));
    }

    public void Dispose() => PlayTests.NoMessage();

    // One frame of the game in the Game Menu on entry activeIndex with these keys newly down.
    static void Frame(int activeIndex, params Keys[] keys)
    {
        GameProperties.PlayState = Generals.PlayStates.inGameMenu;
        inGameMenu.ActiveIndex = activeIndex;
        Input.Frame(keys);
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
        // Opening the report also takes the menu's buttons away.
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
        // Trial mode is switched back off before the asserts, so a failing assert cannot leave it
        // on in the static state the next tests share.
        GameProperties.IsTrialMode = false;

        // In trial mode the refusal shows at once.
        Assert.Equal(trial ? Generals.PlayStates.ShowingMessage : Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal(!trial, GameProperties.QuitSave);
        Assert.Equal(!trial, GameProperties.CallCenterIsFading);
        // Clearing the fade this frame started keeps it out of the next test.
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
