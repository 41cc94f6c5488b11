using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Screens over play, through Game1.Update frames: messages, the bird sniper and the end of the
/// game. A fresh Normal call center each time.
/// </summary>
public class PlayTests : IDisposable
{
    readonly MyCallcenters cc = NewGame(new DateTime(2012, 6, 27, 8, 0, 0));

    /// <summary>
    /// A fresh Normal call center in play at this time: no message, dialog button or bird about,
    /// no tip of the day to come, the shop as at a start and the sounds silent.
    /// </summary>
    internal static MyCallcenters NewGame(DateTime time)
    {
        Assets.SFX_Error = Assets.SFX_CashRegister = Assets.SFX_Building = Assets.SFX_Message = Assets.SFX_Gunshot = new SoundEffect(new byte[4], 22050, AudioChannels.Mono);
        NoMessage();
        Array.Fill(DailyTips.isShown, true);
        ShopMenu.Reset();
        GameProperties.GameState = Generals.GameStates.Playing;
        GameProperties.PlayState = Generals.PlayStates.Playing;
        GameProperties.Game_Speed = 1;
        GameProperties.PauseGame = false;
        Generals.MyBirds.Clear();
        Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000, Game_Time = time };
        Game1.MyCallcenter.Initialize();
        return Game1.MyCallcenter;
    }

    /// <summary>
    /// No message queued or on screen and no dialog's buttons, before and after each test.
    /// </summary>
    internal static void NoMessage()
    {
        Messages.MessageList.Clear();
        Messages.ShowingMessage = Messages.Persistant = false;
        Messages.ShowTimer = Messages.MessageTimer = TimeSpan.Zero;
        PCButtons.ButtonList.Clear();
    }

    /// <summary>
    /// A frame of play from 23:59:59 into the next day.
    /// </summary>
    internal static void Midnight()
    {
        GameProperties.PlayState = Generals.PlayStates.Playing;
        Game1.MyCallcenter.Game_Time = Game1.MyCallcenter.Game_Time.Date.AddSeconds(86399);
        Input.Frame();
    }

    public void Dispose() => NoMessage();

    [Fact]
    public void PersistentMessagePausesPlayUntilCloseIsClicked()
    {
        Messages.AddMessage("Congratulations!", "You got an Achievement!", 2, true, true, "Objectives", Generals.WorkerType.Receptionist);

        Input.Frame();
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState);
        DateTime paused = cc.Game_Time;
        Input.Frame();
        Assert.Equal(paused, cc.Game_Time);

        Input.Click(600, 670); // Close
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.False(Messages.Persistant);
        Input.Frame();
        Assert.True(cc.Game_Time > paused);
    }

    [Fact]
    public void TimedMessagesGoFirstAndPersistentOnesWaitForTheShopToClose()
    {
        Messages.AddMessage("Congratulations!", "You got an Achievement!", 2, true, true, "Objectives", Generals.WorkerType.Receptionist);
        Messages.AddMessage("Locked!", "You can't hire this yet.", 2, false, false, "Shopping", Generals.WorkerType.None);
        GameProperties.PlayState = Generals.PlayStates.ShowingShopMenu;

        Messages.Update(Input.Tick);
        Assert.Equal("Locked!", Messages.MessageList[0].Header);
        for (int i = 0; i < 150; i++)
        {
            Messages.Update(Input.Tick);
        }
        Assert.Equal("Congratulations!", Assert.Single(Messages.MessageList).Header);
        Assert.False(Messages.ShowingMessage);
        Assert.Equal(Generals.PlayStates.ShowingShopMenu, GameProperties.PlayState);

        GameProperties.PlayState = Generals.PlayStates.Playing; // shop closed
        Messages.Update(Input.Tick);
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState);
    }

    [Fact]
    public void TimedMessageAddedWhileAnotherIsShownComesNextWithItsWholeTime()
    {
        Messages.AddMessage("Locked!", "You can't hire this yet.", 2, false, false, "Shopping", Generals.WorkerType.None);
        for (int i = 0; i < 30; i++)
        {
            Input.Frame();
        }
        Messages.AddMessage("Sorry", "You have no free workstation.", 2, false, false, "Shopping", Generals.WorkerType.None);
        Input.Frame();
        Assert.Equal("Locked!", Messages.MessageList[0].Header);

        for (int i = 0; i < 150 && Messages.MessageList[0].Header == "Locked!"; i++)
        {
            Input.Frame();
        }
        Assert.Equal("Sorry", Assert.Single(Messages.MessageList).Header);
        Assert.True(Messages.ShowingMessage);
        Assert.Equal(TimeSpan.Zero, Messages.ShowTimer);
    }

    [Fact]
    public void SniperCodeHuntsBirdsForCashUntilEscape()
    {
        GameProperties.PlayState = Generals.PlayStates.EnterCode;
        GameProperties.EnterTextString = "Kill The Birds";
        Input.Frame(Keys.Enter);
        Assert.Equal(Generals.PlayStates.BirdSniper, GameProperties.PlayState);

        // An idle bird in view; the shot aims at its hit box (not at the drawn bird).
        Game1.camera.Zoom = 1;
        Game1.camera.Position = new Vector2(1800, 0);
        Bird bird = new Bird { State = Bird.BirdStates.Idling, Duration = 100000, Position = new Vector2(2200, 400) };
        bird.Update(Input.Tick);
        Generals.MyBirds.Add(bird);
        Point aim = bird.CollRect.Center - Game1.camera.Position.ToPoint();

        // The shot takes the cursor of the frame before: the first click brings the scope there.
        Input.Click(aim.X, aim.Y);
        Input.Click(aim.X, aim.Y);
        Assert.Empty(Generals.MyBirds);
        Assert.Equal(20000 + 5, cc.Game_Cash); // +5 on a bird at rest

        Input.Frame(Keys.Escape);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
    }

    [Fact]
    public void FiftyFourObjectivesOpenTheFinishedScreenOnceAndContinueReturnsToPlay()
    {
        for (int i = 0; i < 54; i++)
        {
            cc.MyObjectives.Add(new ObjectiveItem_Achieved { Index = i });
        }
        cc.Game_Time = new DateTime(2012, 6, 27, 9, 44, 0);

        Input.Frame();
        Assert.Equal(Generals.PlayStates.Finished, GameProperties.PlayState);
        Assert.True(cc.Finished);

        Input.Click(600, 670); // Continue
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        cc.Game_Time = new DateTime(2012, 6, 27, 10, 44, 0);
        Input.Frame();
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
    }
}
