using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Steam;
using Xunit;

/// <summary>
/// Screens over play: messages, the bird sniper and the end of the game. Their close keys and
/// clicks are inline in Game1.Update; these tests drive what it calls.
/// </summary>
public class PlayTests
{
    static readonly GameTime Tick = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
    readonly MyCallcenters cc;

    public PlayTests()
    {
        Assets.SFX_Message = new SoundEffect(new byte[2], 44100, AudioChannels.Mono);
        Messages.MessageList.Clear();
        Messages.ShowingMessage = Messages.Persistant = false;
        Messages.ShowTimer = TimeSpan.Zero;
        GameProperties.PlayState = Generals.PlayStates.Playing;
        GameProperties.Game_Speed = 1;
        cc = Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000 };
        cc.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
        cc.Initialize();
    }

    /// <summary>
    /// Count frames of Messages.Update with these keys newly down.
    /// </summary>
    static void Frames(int count, params Keys[] keys)
    {
        Input.Press(keys);
        for (int i = 0; i < count; i++)
        {
            Messages.Update(Tick);
        }
        Input.Release();
    }

    [Fact]
    public void PersistentMessagePausesPlayUntilBackClosesIt()
    {
        Messages.AddMessage("Congratulations!", "You got an Achievement!", 2, true, true, "Objectives", Generals.WorkerType.Receptionist);

        Frames(180); // 3 s, past its 2 s
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState);
        Assert.True(Messages.Persistant);
        Assert.True(Assert.Single(Messages.MessageList).Offset >= 0); // dropped in from the top

        Frames(1, Keys.Back);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.False(Messages.Persistant);

        Frames(30); // fades and falls away
        Assert.Empty(Messages.MessageList);
        Assert.False(Messages.ShowingMessage);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
    }

    [Fact]
    public void TimedMessagesGoFirstAndPersistentOnesWaitForTheShopToClose()
    {
        Messages.AddMessage("Congratulations!", "You got an Achievement!", 2, true, true, "Objectives", Generals.WorkerType.Receptionist);
        Messages.AddMessage("Locked!", "You can't hire this yet.", 2, false, false, "Shopping", Generals.WorkerType.None);
        GameProperties.PlayState = Generals.PlayStates.ShowingShopMenu;

        Frames(1);
        Assert.True(Messages.ShowingMessage);
        Assert.Equal("Locked!", Messages.MessageList[0].Header);
        Frames(150);
        Assert.Equal("Congratulations!", Assert.Single(Messages.MessageList).Header);
        Assert.False(Messages.ShowingMessage);
        Assert.Equal(Generals.PlayStates.ShowingShopMenu, GameProperties.PlayState);

        GameProperties.PlayState = Generals.PlayStates.Playing; // shop closed
        Frames(1);
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState);
    }

    [Fact]
    public void SniperCodeStartsTheHuntOnBirdsWhoseHitBoxFliesWithThem()
    {
        GameProperties.PlayState = Generals.PlayStates.EnterCode;
        Generals.EnterCode("kill the birds");
        Assert.Equal(Generals.PlayStates.BirdSniper, GameProperties.PlayState);

        // Game1 hits a bird when the 15 px cursor box, at the scope's centre, meets CollRect.
        Bird bird = new Bird { State = Bird.BirdStates.Across, Duration = 100000, Position = new Vector2(2000, 0) };
        bird.Update(Tick);
        Rectangle before = Aim(bird);
        for (int i = 0; i < 60; i++)
        {
            bird.Update(Tick);
        }
        Assert.True(Aim(bird).Intersects(bird.CollRect));
        Assert.False(before.Intersects(bird.CollRect)); // 120 px on

        // Esc leaves; the key is used up for the rest of the frame.
        Input.Press(Keys.Escape);
        Assert.True(Generals.KeyPressed(Keys.Escape));
        Assert.False(Generals.KeyPressed(Keys.Escape));
        Input.Release();
    }

    /// <summary>
    /// The cursor box with the scope on the middle of the drawn bird (16x12 frames at scale 2).
    /// </summary>
    static Rectangle Aim(Bird b)
    {
        return new Rectangle((int)b.Position.X + 16, (int)(b.Position.Y + b.yOffset) + 12, 15, 15);
    }

    [Fact]
    public void TheFiftyFourthObjectiveCompletesTheSetTheFinishedScreenWaitsFor()
    {
        if (SteamManager.Stats == null)
            SteamManager.Initialise();
        if (Objectives.ObjectiveList.Count == 0)
            Objectives.Initialize();
        Assert.Equal(54, Objectives.ObjectiveList.Count);
        int last = Objectives.ObjectiveList.FindIndex(o => o.Header == "Tycoon #4");
        for (int i = 0; i < 54; i++)
        {
            if (i != last)
                Objectives.AddObjective(i);
        }
        Objectives.AddObjective(0); // reached again, counted once
        Assert.Equal(53, cc.MyObjectives.Count);

        // MyCallcenters.Update checks objectives at minutes 15 and 45.
        cc.Day = 100;
        cc.Game_Time = new DateTime(2012, 6, 27, 9, 44, 59);
        cc.Update(Tick);

        Assert.Equal(54, cc.MyObjectives.Count);
        Assert.Equal(last, cc.MyObjectives[53].Index);
        Assert.False(cc.Finished); // Game1 sets it, opening the screen, at the next minute 44
        Messages.MessageList.Clear();
    }
}
