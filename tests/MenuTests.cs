using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Screens the Game Menu opens: Enter Code (Game1.cs ~_ENTER CODE) and Quit without saving
/// (Game1.cs ~_DON'T SAVE ARE YOU SURE?, then the fade in MyCallcenters.Update and Menu.Update).
/// </summary>
public class MenuTests
{
    static MyCallcenters NewCallcenter()
    {
        Messages.MessageList.Clear();
        Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000, Game_Time = new DateTime(2012, 6, 27, 9, 0, 0) };
        Game1.MyCallcenter.Initialize();
        GameProperties.GameState = Generals.GameStates.Playing;
        return Game1.MyCallcenter;
    }

    /// <summary>
    /// Types the code into the blank entry the Game Menu opens, and runs it as Enter does.
    /// </summary>
    static void EnterCode(params Keys[] code)
    {
        GameProperties.EnterTextString = "";
        NewGameTests.Type(26, code);
        Generals.EnterCode(GameProperties.EnterTextString.ToLower());
    }

    [Fact]
    public void CorvinGivesAMillionAndUnknownCodesAreInvalid()
    {
        MyCallcenters cc = NewCallcenter();

        EnterCode(Keys.C, Keys.O, Keys.R, Keys.V, Keys.I, Keys.N);
        Assert.Equal(1020000, cc.Game_Cash);
        Assert.Equal("CHEATER!", Messages.MessageList.Last().Header);

        EnterCode(Keys.C, Keys.O, Keys.R, Keys.V, Keys.I, Keys.N, Keys.E);
        Assert.Equal(1020000, cc.Game_Cash);
        Assert.StartsWith("Invalid code", Messages.MessageList.Last().Message);
    }

    [Fact]
    public void QuitWithoutSavingFadesToTheMainMenuAndWritesNothing()
    {
        string dir = SaveTests.NewAppData();
        MyCallcenters cc = NewCallcenter();
        cc.CallcenterID = "quit1";

        // As "Yes, quit!" leaves it.
        GameProperties.CallCenterIsFading = true;
        GameProperties.QuitSave = false;
        GameProperties.PlayState = Generals.PlayStates.Playing;
        GameProperties.FadeAlpha = 0;
        for (int i = 0; i < 100 && GameProperties.GameState == Generals.GameStates.Playing; i++)
        {
            cc.Update(TransportTests.Tick);
        }
        Assert.Equal(Generals.GameStates.Menu, GameProperties.GameState);
        Assert.Equal(Menu.MenuStates.FadeToMenu, Menu.MenuState);

        // The main menu sizes its buttons from textures, which tests lack: stand them in.
        PCButtons.ClearButtons("MainMenu");
        PCButtons.AddButton(0, Rectangle.Empty, "MainMenu");
        for (int i = 0; i < 100 && Menu.MenuState == Menu.MenuStates.FadeToMenu; i++)
        {
            Menu.Update(TransportTests.Tick);
        }
        Assert.Equal(Menu.MenuStates.MainMenu, Menu.MenuState);
        Assert.Empty(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
    }
}
