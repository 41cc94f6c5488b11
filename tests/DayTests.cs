using System;
using Microsoft.Xna.Framework;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The day change as MyCallcenters.Update runs it at midnight, and the night the game skips
/// while everyone sleeps. A fresh Normal call center (reception at X 2400 on floor 1) each time.
/// </summary>
public class DayTests
{
    static readonly GameTime Tick = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
    readonly MyCallcenters cc;

    public DayTests()
    {
        GameProperties.Game_Speed = 1;
        GameProperties.PauseGame = false;
        GameProperties.PlayState = Generals.PlayStates.Playing;
        Generals.MyBirds.Clear();
        cc = Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000 };
        cc.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
        cc.Initialize();
    }

    Building Room(Generals.BuildingTypes type, float x)
    {
        Building b = new Building();
        cc.MyBuildings.Add(b);
        b.Fix(new Vector2(x, 450), type);
        b.BuildingID = cc.MyBuildings.Count - 1;
        return b;
    }

    /// <summary>
    /// One frame from 23:59:59 of the current date into the next day.
    /// </summary>
    void Midnight()
    {
        cc.Game_Time = cc.Game_Time.Date.AddSeconds(86399);
        cc.Update(Tick);
    }

    [Fact]
    public void MidnightOpensTheDailyReportOfTheDayJustEnded()
    {
        cc.Day = 3;
        cc.MyClients[0].Stats[0].Done_Inbound = 120;
        GameProperties.Report_IsRTM = true;
        GameProperties.ReportIndex = 2;

        Midnight();

        Assert.Equal(Generals.PlayStates.DailyReports, GameProperties.PlayState);
        Assert.False(GameProperties.Report_IsRTM); // Close leads on to the save prompt
        Assert.Equal(-1, GameProperties.ReportIndex); // the company page first
        Assert.Equal(4, cc.Day);
        Assert.Equal(120, cc.MyClients[0].Stats[1].Done_Inbound); // the report reads index 1
        Assert.Equal(0, cc.MyClients[0].Stats[0].Done_Inbound);
        Assert.Equal(2, cc.CompanyStats.Count);
        Assert.Single(Generals.MyBirds); // a bird every third day

        cc.Update(Tick);
        Assert.Equal(4, cc.Day);
    }

    [Fact]
    public void DayChangeTakesNinePerBuildingFromCashAndTransportCostsOnce()
    {
        Building ops = Room(Generals.BuildingTypes.Operations, 1800); // client 0's room
        Room(Generals.BuildingTypes.Office, 1200);
        Building gone = Room(Generals.BuildingTypes.Cafe, 3000);
        gone.Alive = false; // deconstructed, still in the list
        cc.MyFlowTubes.Add(new Transport_FlowTube());
        cc.MyFlowTubes[0].Fix(new Vector2(3600, 0));
        cc.MyFlowTubes[0].Cost = 15000;
        cc.MyClients[0].Stats[0] = new StatsObject(); // no workload, so no bonus or penalty

        Midnight();

        // Four buildings with the reception: one booked on the client, three on the company.
        Assert.Equal(-9f, cc.MyClients[0].Stats[1].Expenses_Buildings);
        Assert.Equal(-27f - 15000, cc.CompanyStats[1].Expenses_Buildings);
        Assert.Equal(20000 - 4 * 9 - 15000, cc.Game_Cash);
        Assert.Equal(20000 + Generals.GetExpenses_Buildings(1) + (int)cc.CompanyStats[1].Expenses_Buildings, cc.Game_Cash);
        Assert.Equal(0f, cc.MyFlowTubes[0].Cost);
        Assert.Equal(0.0025f, ops.Deteriorate);
        Assert.Equal(0f, gone.Deteriorate);
        Assert.Equal(0f, cc.MyBuildings[0].Deteriorate); // the reception never wears

        long cash = cc.Game_Cash;
        Midnight();

        Assert.Equal(cash - 4 * 9, cc.Game_Cash);
        Assert.Equal(-27f, cc.CompanyStats[1].Expenses_Buildings);
    }

    [Fact]
    public void SleepersWaitForTheirShiftWhileTheJanitorWorksTheNight()
    {
        // Game1's "SKIP NIGHT" fast-forwards from 00:02 while no worker is awake, up to the
        // earliest shift start; the simulation must keep sleepers asleep until then.
        Room(Generals.BuildingTypes.Operations, 1800);
        Room(Generals.BuildingTypes.Service, 1200);
        Worker agent = AtHome(Generals.WorkerType.OperationalStaff_CallCenterAgent, 1, 6, 15);
        Worker janitor = AtHome(Generals.WorkerType.ServiceStaff_Janitor, 2, 22, 6);
        cc.Game_Time = new DateTime(2012, 6, 28, 3, 0, 0);

        cc.Update(Tick);
        Assert.Equal(Generals.WorkerStates.Sleeping, agent.WorkerState);
        Assert.Equal(Generals.WorkerStates.GoingSomewhere, janitor.WorkerState); // no skip tonight

        cc.Game_Time = new DateTime(2012, 6, 28, 6, 0, 30); // where the skip stops
        cc.Update(Tick);
        Assert.Equal(Generals.WorkerStates.GoingSomewhere, agent.WorkerState);
        Assert.NotEmpty(agent.WalkingTargets);
    }

    Worker AtHome(Generals.WorkerType type, int building, int start, int end)
    {
        Worker w = new Worker();
        cc.MyWorkers.Add(w);
        w.Fix(type, cc.MyBuildings[building].Workstations[0].Position, building, 0, 0);
        cc.MyBuildings[building].Workstations[0].Occupied = true;
        cc.MyBuildings[building].Workstations[0].WorkerListIndex = w.WorkerIndex;
        w.WorkerState = Generals.WorkerStates.Sleeping;
        w.IsInBuilding = false;
        w.Position = new Vector2(3400, 503);
        w.Time_StartWork = new DateTime(1, 1, 1, start, 0, 0);
        w.Time_EndsWork = new DateTime(1, 1, 1, end, 0, 0);
        return w;
    }
}
