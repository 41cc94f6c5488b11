using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The worker actions of the worker properties screen, through Game1.Update: a tab, the action
/// button, then the action's own dialog. A Normal call center built through the shop: an office
/// (building 1, columns 12-15) and an operations room for client 0 (building 2, columns 20-23),
/// both on floor 1, in play at 09:00.
/// </summary>
public class WorkerTests : IDisposable
{
    internal static MyCallcenters cc;

    public WorkerTests() => NewCallcenter();

    public void Dispose() => PlayTests.NoMessage();

    internal static void NewCallcenter()
    {
        cc = PlayTests.NewGame(new DateTime(2012, 6, 27, 9, 0, 0));
        ShopMenu.ShopName_ItemIsUnlocked[3][2] = true; // Human Resources
        GameProperties.ResetStuff();
        GameProperties.HRREport_ReturnTo = false;
        for (int i = 0; i < 100; i++)
            Generals.StringNumbers[i] = i.ToString(); // as LoadAssets fills them; salaries read them
        Assert.True(ShopMenuTests.Buy(0, 2, 2110, 500));
        Assert.True(ShopMenuTests.Buy(0, 0, 3310, 500));
        PlayTests.NoMessage();
        GameProperties.PlayState = Generals.PlayStates.Playing; // client 0 chosen for the room
    }

    // Hires at the desk, on a day shift (06:00-20:00, lunch at 13:00) so the worker stays there.
    internal static Worker Hire(int category, int item, int building, int desk)
    {
        Vector2 at = cc.MyBuildings[building].Workstations[desk].Position + new Vector2(5);
        Assert.True(ShopMenuTests.Buy(category, item, at.X, at.Y), ShopMenu.PlacementIsIllegal_Reason);
        Worker w = cc.MyWorkers[cc.MyWorkers.Count - 1];
        w.Time_StartWork = new DateTime(1, 1, 1, 6, 0, 0);
        w.Time_EndsWork = new DateTime(1, 1, 1, 20, 0, 0);
        w.Time_LunchTime = new DateTime(1, 1, 1, 13, 0, 0);
        return w;
    }

    // The worker's properties, as a click on the worker in the world opens them.
    internal static void Open(Worker w)
    {
        GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
        GameProperties.Show_ObjectType = Generals.ObjectTypes.Worker;
        GameProperties.Show_Index[0] = w.WorkerIndex;
        Generals.Properties_MenuIndex = 0;
    }

    // In the open properties: the tab (2 Schedule, 3 Salary, 4 Move, 5 Vacation, 6 Fire), then
    // its action button (ID 11).
    internal static void Act(int tab)
    {
        Input.Click(540, 255 + 45 * tab);
        Input.Click(890, 675);
    }

    // The right button of a NoYes pair: Save, "I'm sure!".
    internal static void Yes() => Input.Click(753, 675);

    [Fact]
    public void NewScheduleAndSalaryAreSavedForTomorrow()
    {
        Worker w = Hire(2, 0, 2, 0);
        Hire(3, 2, 1, 0); // Human Resources: schedules may change
        DateTime start = w.Time_StartWork;
        int salary = w.Salary_Total();

        Open(w);
        Act(2); // Reschedule
        Assert.Equal(Generals.PlayStates.ChangeSchedule, GameProperties.PlayState);
        Input.Frame(Keys.Up);
        Input.Frame(Keys.Up); // +5 minutes each
        Yes();

        Act(3); // Change Salary: a click on the knob's right edge, the hit box Draw sets
        int knob = 503 + salary * 274 / 100;
        GameProperties.Salary_Rect = new Rectangle(knob - 15, 472, 30, 40);
        Input.Click(knob + 14, 490);
        Input.Frame(); // the release
        int raise = w.Salary_Change;
        Assert.InRange(raise, 1, 10);
        Yes();
        Assert.Equal(10, w.Schedule_Change);
        Assert.Equal(salary, w.Salary_Total());

        PlayTests.Midnight();
        Assert.Equal(start.AddMinutes(10), w.Time_StartWork);
        Assert.Equal(salary + raise, w.Salary_Total());
    }

    // A click on the desk, with the camera at zoom 1 and the desk in the screen's middle column.
    static void ClickDesk(int building, int desk)
    {
        Vector2 at = cc.MyBuildings[building].Workstations[desk].Position + new Vector2(5);
        Game1.camera.Zoom = 1;
        Game1.camera.Position = new Vector2(at.X - 640, 0);
        Input.Click(640, (int)at.Y);
    }

    [Fact]
    public void MovingTakesAFreeDeskAndSwapsOnAnotherWorkersDesk()
    {
        Worker a = Hire(2, 0, 2, 0), b = Hire(2, 0, 2, 1);
        Open(a);
        Act(4); // Move Worker

        ClickDesk(2, 0);
        Assert.Equal(Generals.PlayStates.MovingWorker, GameProperties.PlayState);
        Assert.Equal("Your employee already works here.", Messages.MessageList[0].Message);

        ClickDesk(1, 3);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal((1, 3), (a.BuildingIndex, a.WorkstationIndex));
        Assert.False(cc.MyBuildings[2].Workstations[0].Occupied);

        Open(a);
        Act(4);
        ClickDesk(2, 1);
        Assert.Equal((2, 1, 1, 3), (a.BuildingIndex, a.WorkstationIndex, b.BuildingIndex, b.WorkstationIndex));
        Assert.Equal((a.WorkerIndex, b.WorkerIndex), (cc.MyBuildings[2].Workstations[1].WorkerListIndex, cc.MyBuildings[1].Workstations[3].WorkerListIndex));
    }

    [Fact]
    public void VacationKeepsTheWorkerHomeForThreeDays()
    {
        Worker w = Hire(2, 0, 2, 0);
        Open(w);
        Act(5); // Give vacation
        Yes();

        Assert.Equal(3, w.VacationDays);
        Assert.Equal((w.WorkerIndex, Generals.AbsenceStates.Vacation), (cc.MyAbsences[0].WorkerID, cc.MyAbsences[0].AbsenceReason));
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState); // the notice waits
        Input.Frame(Keys.Escape);
        Input.Frame();
        Assert.Equal(Generals.WorkerStates.GoingSomewhere, w.WorkerState); // heading home

        PlayTests.Midnight();
        PlayTests.Midnight();
        PlayTests.Midnight();
        Assert.Equal(0, w.VacationDays);
        Assert.Empty(cc.MyAbsences);
    }

    // "Fire Worker", then "I'm sure!"; returns what the confirmation took from the cash.
    static long Fire(Worker w)
    {
        Open(w);
        Act(6);
        long cash = cc.Game_Cash;
        Yes();
        Assert.True(w.Fired);
        return cash - cc.Game_Cash;
    }

    [Fact]
    public void FiringTheLastHumanResourcesWorkerCostsTheUnionFineAndEndsRescheduling()
    {
        Worker agent = Hire(2, 0, 2, 0);
        DateTime start = agent.Time_StartWork;
        Worker hr1 = Hire(3, 2, 1, 0), hr2 = Hire(3, 2, 1, 1);

        Assert.Equal(0, Fire(hr1));
        Assert.True(cc.HasHR); // another living HR worker remains

        Assert.Equal(500, Fire(hr2));
        Assert.False(cc.HasHR);
        Assert.Contains(Messages.MessageList, m => m.Header == "Info"); // the union's fine
        Assert.Equal(start, agent.Time_StartWork); // the HR longer shifts are gone

        Open(agent);
        Act(2);
        Assert.NotEqual(Generals.PlayStates.ChangeSchedule, GameProperties.PlayState);
        Assert.Contains(Messages.MessageList, m => m.Message == "You can not change schedules unless you hire Human Resources staff first.");

        PlayTests.Midnight(); // the daily recount skips the fired
        Assert.False(cc.HasHR);
    }

    [Fact]
    public void JanitorCleansTheDirtyDeskNobodyIsWorkingAt()
    {
        Worker agent = Hire(2, 0, 2, 0); // worker 0
        ShopMenu.ShopName_ItemIsUnlocked[4][0] = true;
        Assert.True(ShopMenuTests.Buy(0, 1, 4510, 500)); // Service, building 3
        Worker janitor = Hire(4, 0, 3, 0);
        agent.WorkerState = janitor.WorkerState = Generals.WorkerStates.Working;
        cc.MyBuildings[2].Workstations[0].TrashAmount = cc.MyBuildings[2].Workstations[1].TrashAmount = 5;

        Input.Frame();

        Assert.False(cc.MyBuildings[2].Workstations[0].JanitorAssigned); // the agent is at it
        Assert.True(cc.MyBuildings[2].Workstations[1].JanitorAssigned);
    }
}
