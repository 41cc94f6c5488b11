using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The worker actions of the worker properties screen. Their handlers are inline in Game1.Update
/// and take mouse clicks, so the tests call what those handlers call, in their order. A Normal
/// call center built through the shop: an office (building 1, columns 12-15) and an operations
/// room for client 0 (building 2, columns 20-23), both on floor 1.
/// </summary>
public class WorkerTests
{
    internal static readonly GameTime Tick = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
    internal static MyCallcenters cc;

    public WorkerTests()
    {
        NewCallcenter();
    }

    internal static void NewCallcenter()
    {
        Assets.SFX_Error = Assets.SFX_CashRegister = Assets.SFX_Building = new SoundEffect(new byte[4], 22050, AudioChannels.Mono);
        Messages.MessageList.Clear();
        ShopMenu.Reset();
        ShopMenu.ShopName_ItemIsUnlocked[3][2] = true; // Human Resources
        GameProperties.ResetStuff();
        GameProperties.PauseGame = false;
        for (int i = 0; i < 100; i++)
        {
            Generals.StringNumbers[i] = i.ToString(); // as LoadAssets fills them; salaries read them
        }
        cc = Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000, Game_Time = new DateTime(2012, 6, 27, 8, 0, 0) };
        cc.Initialize();
        Buy(0, 2, 2110, 500);
        Buy(0, 0, 3310, 500); // the client choice would follow; client 0 is the default
    }

    /// <summary>
    /// What a click on the grid does in ShopMenu.Update with this item picked.
    /// </summary>
    internal static void Buy(int category, int item, float x, float y)
    {
        ShopMenu.ActiveCategory = category;
        ShopMenu.SelectItem(item);
        PointAt(new Vector2(x, y));
        Assert.True(ShopMenu.PlacementLegality(), ShopMenu.PlacementIsIllegal_Reason);
        ShopMenu.Purchase();
    }

    internal static Worker Hire(int category, int item, int building, int desk)
    {
        Vector2 at = cc.MyBuildings[building].Workstations[desk].Position + new Vector2(5);
        Buy(category, item, at.X, at.Y);
        return cc.MyWorkers[cc.MyWorkers.Count - 1];
    }

    static void PointAt(Vector2 at)
    {
        GameProperties.CursorPosition = at;
        GameProperties.CursorRect.X = (int)at.X;
        GameProperties.CursorRect.Y = (int)at.Y;
    }

    /// <summary>
    /// One frame across midnight: the day change of MyCallcenters.Update.
    /// </summary>
    static void NextDay()
    {
        cc.Game_Time = cc.Game_Time.Date.AddDays(1).AddTicks(-1);
        cc.Update(Tick);
    }

    [Fact]
    public void NewScheduleAndSalaryTakeEffectTomorrow()
    {
        Worker w = Hire(2, 0, 2, 0);
        DateTime start = w.Time_StartWork, end = w.Time_EndsWork, lunch = w.Time_LunchTime;
        int salary = w.Salary_Total();
        w.Schedule_Change = 60; // saved in Change Schedule
        w.Salary_Change = 15; // saved in Change Salary

        cc.Update(Tick);
        Assert.Equal(start, w.Time_StartWork);
        Assert.Equal(salary, w.Salary_Total());

        NextDay();
        Assert.Equal(new[] { start.AddHours(1), end.AddHours(1), lunch.AddHours(1) }, new[] { w.Time_StartWork, w.Time_EndsWork, w.Time_LunchTime });
        Assert.Equal(salary + 15, w.Salary_Total());
        Assert.Equal((0, 0), (w.Schedule_Change, w.Salary_Change));

        // A raise of half the base salary (30) adds half to every mood change.
        w.Mood = 0.5f;
        w.SetMood(0.1f, null, Generals.WorkerEmotions.Happy);
        Assert.Equal(0.65f, w.Mood, 3);
    }

    [Fact]
    public void MovingOntoAnotherWorkersDeskSwapsButNotOntoAFreeOrTheOwnDesk()
    {
        Worker a = Hire(2, 0, 2, 0);
        Hire(2, 0, 2, 1);
        GameProperties.Moving_Worker = new Worker_Moving_Copy();
        GameProperties.Moving_Worker.GetCopy(a.WorkerIndex);

        PointAt(cc.MyBuildings[2].Workstations[1].Position + new Vector2(5));
        Assert.False(ShopMenu.WorkerPlacementLegality());
        Assert.True(ShopMenu.WorkerSwapLegality());
        Assert.Equal(new Point(2, 1), ShopMenu.CollPoint);

        // A free desk is a move, not a swap with nobody.
        PointAt(cc.MyBuildings[1].Workstations[3].Position + new Vector2(5));
        Assert.True(ShopMenu.WorkerPlacementLegality());
        Assert.False(ShopMenu.WorkerSwapLegality());
        Assert.Equal(new Point(1, 3), ShopMenu.CollPoint);

        PointAt(cc.MyBuildings[2].Workstations[0].Position + new Vector2(5));
        Assert.False(ShopMenu.WorkerPlacementLegality() || ShopMenu.WorkerSwapLegality());
        Assert.Equal("Your employee already works here.", ShopMenu.PlacementIsIllegal_Reason);
    }

    [Fact]
    public void VacationKeepsTheWorkerHomeForThreeDays()
    {
        Worker w = Hire(2, 0, 2, 0);
        // What "I'm sure!" of Give vacation leaves: the absence on top and three vacation days.
        cc.MyAbsences.Insert(0, new AbcenceItem { AbsenceReason = Generals.AbsenceStates.Vacation, Day = cc.Day, WorkerID = w.WorkerIndex });
        w.VacationDays = 3;

        w.Update(Tick);
        Assert.Equal(Generals.WorkerStates.GoingSomewhere, w.WorkerState);
        Assert.NotEmpty(w.WalkingTargets);

        NextDay();
        NextDay();
        Assert.Equal(1, w.VacationDays);
        Assert.Single(cc.MyAbsences);
        NextDay();
        Assert.Equal(0, w.VacationDays);
        Assert.Empty(cc.MyAbsences);
    }

    [Fact]
    public void FiringTheLastHumanResourcesWorkerLeavesNoHR()
    {
        Worker agent = Hire(2, 0, 2, 0);
        DateTime start = agent.Time_StartWork;
        Worker hr1 = Hire(3, 2, 1, 0), hr2 = Hire(3, 2, 1, 1);
        Assert.True(cc.HasHR);
        Assert.Equal(start.AddMinutes(-4), agent.Time_StartWork); // each HR lengthens the shifts

        // "I'm sure!" in the Fire dialog, in its order.
        hr1.QuitPermanent(true);
        cc.FireHumanResources();
        Assert.True(cc.HasHR); // another living HR worker remains

        hr2.QuitPermanent(true);
        cc.FireHumanResources();
        Assert.False(cc.HasHR); // so rescheduling is refused and firing costs the union fine
        Assert.Equal(start, agent.Time_StartWork);
        Assert.True(hr2.Fired);
        Assert.False(cc.MyBuildings[1].Workstations[1].Occupied);
        Assert.Equal(new[] { hr2.WorkerIndex, hr1.WorkerIndex }, cc.MyAbsences.ConvertAll(a => a.WorkerID));

        NextDay(); // the daily recount skips the fired
        Assert.False(cc.HasHR);
    }
}
