using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Menu screens a player clicks through: the front-end save list's Delete (Menu.cs ShowLoads,
/// AreYouSure) and, from the Game Menu, Options (Game1.cs ~_MASTER VOLUME), Enter Code
/// (~_ENTER CODE) and Quit without saving (~_DON'T SAVE ARE YOU SURE?).
/// </summary>
public class MenuTests : IDisposable
{
    public MenuTests()
    {
        PlayTests.NewGame(new DateTime(2012, 6, 27, 9, 0, 0));
    }

    public void Dispose() => PlayTests.NoMessage(); // a code's message would stay up for the next test

    [Fact]
    public void DeleteRemovesBothFilesOfTheSelectedSave()
    {
        string saves = Path.Combine(SaveTests.NewAppData(), "SOCCC", "SaveGames");
        SaveTests.NewCallcenter("Acme").SaveCallcenter();
        SaveTests.NewCallcenter("Bolt").SaveCallcenter();
        string kept = GameProperties.SaveInfoList[0].CompanyName;
        string gone = GameProperties.SaveInfoList[1].CallcenterID;
        GameProperties.GameState = Generals.GameStates.Menu;
        GameProperties.PlayState = Generals.PlayStates.Playing;
        Menu.MenuState = Menu.MenuStates.ShowLoads;
        Menu.Load_ActiveIndex = 0;

        Input.Click(640, 280 + 38 + 18); // the second row
        Input.Click(640, 675); // Delete
        Assert.Equal(Menu.MenuStates.AreYouSure, Menu.MenuState);
        Input.Click(512, 675); // I'm sure!

        Assert.Equal(Menu.MenuStates.ShowLoads, Menu.MenuState);
        Assert.Equal(2, Directory.GetFiles(saves).Length);
        Assert.Empty(Directory.GetFiles(saves, gone + "_*"));
        Assert.Equal(kept, Assert.Single(GameProperties.SaveInfoList).CompanyName);
    }

    [Fact]
    public void QuitWithoutSavingFadesToTheMainMenuAndWritesNothing()
    {
        string dir = SaveTests.NewAppData();
        GameProperties.PlayState = Generals.PlayStates.DontSaveAreYouSure;
        GameProperties.FadeAlpha = 0;

        Input.Click(530, 675); // Yes, quit!
        for (int i = 0; i < 200 && Menu.MenuState != Menu.MenuStates.MainMenu; i++)
        {
            Input.Frame();
        }

        Assert.Equal(Generals.GameStates.Menu, GameProperties.GameState);
        Assert.Equal(Menu.MenuStates.MainMenu, Menu.MenuState);
        Assert.Empty(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
    }

    [Fact]
    public void VolumeSetOnTheKnobIsSavedOnRelease()
    {
        SaveTests.NewAppData();
        GameProperties.PlayState = Generals.PlayStates.Options;
        GameProperties.MasterVolume_Music = 0.25f;
        GameProperties.Options_Music_Rect = new Rectangle(563, 334, 40, 40); // as Draw places the knob at 0.25

        Input.Click(590, 350); // 76 px past 514
        Input.Frame(); // the release

        GameProperties.MasterVolume_Music = 1;
        Generals.LoadSettings();
        Assert.Equal(0.281f, GameProperties.MasterVolume_Music, 3);
    }

    [Fact]
    public void CorvinGivesAMillionAndUnknownCodesAreInvalid()
    {
        EnterCode(Keys.C, Keys.O, Keys.R, Keys.V, Keys.I, Keys.N);
        Assert.Equal(1020000, Game1.MyCallcenter.Game_Cash);
        Assert.Equal("CHEATER!", Messages.MessageList.Last().Header);
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState); // shown at once
        Input.Frame(Keys.Escape);

        EnterCode(Keys.C, Keys.O, Keys.R, Keys.V, Keys.I, Keys.N, Keys.E);
        Assert.Equal(1020000, Game1.MyCallcenter.Game_Cash);
        Assert.StartsWith("Invalid code", Messages.MessageList.Last().Message);
    }

    /// <summary>
    /// Types the code into the blank entry the Game Menu opens, then Enter.
    /// </summary>
    static void EnterCode(params Keys[] code)
    {
        GameProperties.PlayState = Generals.PlayStates.EnterCode;
        GameProperties.EnterTextString = "";
        NewGameTests.Type(code);
        Input.Frame(Keys.Enter);
    }
}
