using System;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// A new game: the difficulty click (Menu.cs SelectDifficulty) builds the call center, FadeToGame
/// opens the company name entry, and Generals.GetText reads the name typed there.
/// </summary>
public class NewGameTests
{
    /// <summary>
    /// Types the keys, one a frame, into a text entry of at most maxChars.
    /// </summary>
    internal static void Type(int maxChars, params Keys[] keys)
    {
        foreach (Keys k in keys)
        {
            Input.Press(k);
            Generals.GetText(maxChars);
            Input.Release();
        }
    }

    [Theory]
    [InlineData(Generals.Difficulties.Normal, 500, 200)]
    [InlineData(Generals.Difficulties.Hard, 0, 250)]
    public void NewGameFadesInToNameTheCompany(Generals.Difficulties difficulty, int inbound, int outbound)
    {
        // Left over from a game played before.
        if (Objectives.ObjectiveList.Count == 0)
        {
            Objectives.Initialize();
        }
        Objectives.ObjectiveList[0].Achieved = new DateTime(2012, 6, 30);
        GameProperties.EnterTextString = "Corvin";

        // The difficulty click's calls, in its order; cash and id are set inline there.
        MyCallcenters cc = Game1.MyCallcenter = new MyCallcenters { MyDifficulty = difficulty, Game_Time = new DateTime(2012, 6, 27, 8, 0, 0) };
        cc.Initialize();
        Objectives.LoadObjectives();
        GameProperties.GameState = Generals.GameStates.Menu;
        GameProperties.FadeAlpha = 0;
        Menu.prevMenuState = Menu.MenuStates.MainMenu;
        Menu.MenuState = Menu.MenuStates.FadeToGame;

        for (int i = 0; i < 100 && GameProperties.GameState == Generals.GameStates.Menu; i++)
        {
            Menu.Update(TransportTests.Tick);
        }

        Assert.Equal(Generals.GameStates.Playing, GameProperties.GameState);
        Assert.Equal(Generals.PlayStates.AskForCompanyName, GameProperties.PlayState);
        Assert.Equal("", GameProperties.EnterTextString);
        Assert.Equal(1, cc.Day); // the Tutorial's Close opens the first contract on day 1 at 08:00
        Assert.Equal(inbound, cc.MyClients[0].Stats[0].Offered_Inbound);
        Assert.Equal(outbound, cc.MyClients[0].Stats[0].Offered_Outbound);
        Assert.Equal(new DateTime(1, 1, 1), Objectives.ObjectiveList[0].Achieved);
        Assert.Single(Generals.MyBirds);

        Type(18, Keys.A, Keys.C, Keys.M, Keys.E);
        Input.Press(Keys.Enter);
        Assert.True(Generals.GetText(18));
        Input.Release();
        Assert.Equal("Acme", GameProperties.EnterTextString);
    }

    [Fact]
    public void NameEntryTakesOnlyLettersUpTo18()
    {
        // Backspace on an empty name, digits, signs and Enter add nothing: Okay and Enter stay off.
        GameProperties.EnterTextString = "";
        Type(18, Keys.Back, Keys.D1, Keys.OemPeriod, Keys.Enter);
        Assert.Equal("", GameProperties.EnterTextString);

        GameProperties.EnterTextString = "Abcdefghijklmnopq";
        Type(18, Keys.R, Keys.S);
        Assert.Equal("Abcdefghijklmnopqr", GameProperties.EnterTextString);
    }
}
