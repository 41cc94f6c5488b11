using System;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// A new game as a player starts it: the difficulty click in the front-end menu (Menu.cs
/// SelectDifficulty), the fade into play, the company name (Game1.cs ~_ASK FOR COMPANY NAME)
/// and the Tutorial's Close (Game1.cs ~_PLAYSTATE -> Tutorial).
/// </summary>
public class NewGameTests
{
    readonly MyCallcenters cc = PlayTests.NewGame(new DateTime(2012, 6, 27, 8, 0, 0));

    /// <summary>
    /// One frame for each key, one key a frame.
    /// </summary>
    internal static void Type(params Keys[] keys)
    {
        foreach (Keys k in keys)
        {
            Input.Frame(k);
        }
    }

    [Theory]
    [InlineData(222, Generals.Difficulties.Normal, 20000)]
    [InlineData(729, Generals.Difficulties.Hard, 10000)]
    public void DifficultyClickFadesIntoNamingTheCompanyThenTheTutorial(int boxX, Generals.Difficulties difficulty, int cash)
    {
        SaveTests.NewAppData();
        GameProperties.SaveFileList_Loaded = false; // fewer than 8 saves: the boxes are offered
        GameProperties.GameState = Generals.GameStates.Menu;
        GameProperties.PlayState = Generals.PlayStates.Playing; // as a game quit earlier left it
        Menu.prevMenuState = Menu.MenuStates.MainMenu;
        Menu.MenuState = Menu.MenuStates.SelectDifficulty;
        GameProperties.FadeAlpha = 0;
        GameProperties.EnterTextString = "Corvin";

        Input.Click(boxX + 170, 440);

        MyCallcenters game = Game1.MyCallcenter;
        Assert.NotSame(cc, game); // a new one
        Assert.Equal(difficulty, game.MyDifficulty);
        Assert.Equal(cash, game.Game_Cash);
        Assert.Equal(5, game.CallcenterID.Length);
        Assert.Equal(Menu.MenuStates.FadeToGame, Menu.MenuState);

        for (int i = 0; i < 100 && GameProperties.GameState == Generals.GameStates.Menu; i++)
        {
            Input.Frame();
        }
        GameProperties.FadeAlpha = 0; // Draw fades it out in play
        Assert.Equal(Generals.GameStates.Playing, GameProperties.GameState);
        Assert.Equal(Generals.PlayStates.AskForCompanyName, GameProperties.PlayState);
        Assert.Equal("", GameProperties.EnterTextString);

        // Okay (the close button) is off while the name is empty.
        Input.Click(640, 675);
        Assert.Equal(Generals.PlayStates.AskForCompanyName, GameProperties.PlayState);

        Type(Keys.A, Keys.C, Keys.M, Keys.E, Keys.Enter);
        Assert.Equal("Acme", game.Game_CompanyName);
        Assert.Equal(Generals.PlayStates.Tutorial, GameProperties.PlayState);
        Assert.Equal(new DateTime(2012, 6, 27, 8, 0, 0), game.Game_Time); // paused since the click
    }

    [Fact]
    public void NameTakesOnlyLettersUpTo18()
    {
        GameProperties.PlayState = Generals.PlayStates.AskForCompanyName;
        GameProperties.EnterTextString = "Abcdefghijklmnopq";

        Type(Keys.D1, Keys.OemPeriod, Keys.R, Keys.S);

        Assert.Equal("Abcdefghijklmnopqr", GameProperties.EnterTextString);
    }

    [Fact]
    public void TutorialCloseOpensTheFirstContractOnlyOnDayOneAt8()
    {
        cc.Game_Time = new DateTime(2012, 6, 27, 9, 0, 0);
        GameProperties.PlayState = Generals.PlayStates.Tutorial;

        Input.Frame(Keys.Escape); // Esc, as Close
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal(1, GameProperties.Game_Speed); // the Tutorial held it at 0

        cc.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
        GameProperties.PlayState = Generals.PlayStates.Tutorial;
        GameProperties.ChoseClientIndex = 3;
        Input.Click(990, 675);
        Assert.Equal(Generals.PlayStates.ShowFirstContract, GameProperties.PlayState);
        Assert.Equal(0, GameProperties.ChoseClientIndex);
    }
}
