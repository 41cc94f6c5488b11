using System;
using Microsoft.Xna.Framework;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The day change and the night skip, through Game1.Update frames in play. A fresh Normal call
/// center (reception at X 2400 on floor 1) each time.
/// </summary>
public class DayTests : IDisposable
{
    readonly MyCallcenters cc = PlayTests.NewGame(new DateTime(2012, 6, 27, 8, 0, 0));

    public void Dispose() => PlayTests.NoMessage();

    Building Room(Generals.BuildingTypes type, float x)
    {
        Building b = new Building();
        cc.MyBuildings.Add(b);
        b.Fix(new Vector2(x, 450), type);
        b.BuildingID = cc.MyBuildings.Count - 1;
        return b;
    }

    [Fact]
    public void MidnightOpensTheDailyReportWhoseCloseLeadsToTheSavePrompt()
    {
        cc.Day = 3;
        cc.MyClients[0].Stats[0].Done_Inbound = 120;

        PlayTests.Midnight();

        Assert.Equal(Generals.PlayStates.DailyReports, GameProperties.PlayState);
        Assert.Equal(-1, GameProperties.ReportIndex); // the company page first
        Assert.Equal(4, cc.Day);
        Assert.Equal(120, cc.MyClients[0].Stats[1].Done_Inbound); // the report reads yesterday
        Assert.Single(Generals.MyBirds); // a bird every third day

        Input.Click(900, 670); // Close
        Assert.Equal(Generals.PlayStates.WantToSave, GameProperties.PlayState);
        Input.Click(500, 670); // No
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal(4, cc.Day);
    }

    [Fact]
    public void DayChangeTakesNinePerBuildingFromCashAndTransportCostsOnce()
    {
        Room(Generals.BuildingTypes.Operations, 1800); // client 0's room
        Room(Generals.BuildingTypes.Office, 1200);
        Room(Generals.BuildingTypes.Cafe, 3000).Alive = false; // deconstructed, still in the list
        cc.MyFlowTubes.Add(new Transport_FlowTube());
        cc.MyFlowTubes[0].Fix(new Vector2(3600, 0));
        cc.MyFlowTubes[0].Cost = 15000;
        cc.MyClients[0].Stats[0] = new StatsObject(); // no workload, so no bonus or penalty

        PlayTests.Midnight();

        // Four buildings with the reception: one booked on the client, three on the company.
        Assert.Equal(-9f, cc.MyClients[0].Stats[1].Expenses_Buildings);
        Assert.Equal(-27f - 15000, cc.CompanyStats[1].Expenses_Buildings);
        Assert.Equal(20000 - 4 * 9 - 15000, cc.Game_Cash);

        long cash = cc.Game_Cash;
        PlayTests.Midnight();

        Assert.Equal(cash - 4 * 9, cc.Game_Cash);
        Assert.Equal(-27f, cc.CompanyStats[1].Expenses_Buildings);
    }

    [Fact]
    public void MidnightCarriesOpenBackofficeOverAndCountsAllTenClients()
    {
        for (int i = 1; i < 10; i++)
        {
            cc.MyClients[i].Activated = true;
            cc.MyClients[i].Stats.Add(new StatsObject());
        }
        cc.MyClients[0].Stats[0].Baseline_Backoffice = 100;
        cc.MyClients[0].Stats[0].Offered_Backoffice = 30; // left open
        cc.MyClients[9].Stats[0].Done_Inbound = 50;

        PlayTests.Midnight();

        Assert.Equal(100 + 30, cc.MyClients[0].Stats[0].Offered_Backoffice);
        Assert.Equal(50, cc.MyClients[9].Stats[1].Done_Inbound);
        Assert.Equal(50, Generals.GetDone_Inbound(1)); // the daily report's total
    }

    [Fact]
    public void NightIsSkippedToTheEarliestShiftOnlyWhileEveryoneSleeps()
    {
        Room(Generals.BuildingTypes.Operations, 1800);
        Worker agent = new Worker();
        cc.MyWorkers.Add(agent);
        agent.Fix(Generals.WorkerType.OperationalStaff_CallCenterAgent, cc.MyBuildings[1].Workstations[0].Position, 1, 0, 0);
        cc.MyBuildings[1].Workstations[0].Occupied = true;
        agent.Time_StartWork = new DateTime(1, 1, 1, 6, 0, 0);
        agent.Time_EndsWork = new DateTime(1, 1, 1, 15, 0, 0);
        GameProperties.PlayState = Generals.PlayStates.Playing;
        cc.Game_Time = new DateTime(2012, 6, 28, 5, 50, 0);

        Input.Frame(); // a new hire is up: no skip
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);

        agent.WorkerState = Generals.WorkerStates.Sleeping;
        agent.IsInBuilding = false;
        Input.Frame();
        Assert.Equal(Generals.PlayStates.SkipToDay, GameProperties.PlayState);
        for (int i = 0; i < 20 && GameProperties.PlayState == Generals.PlayStates.SkipToDay; i++)
        {
            Input.Frame(); // 83 s a frame
        }

        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.InRange(cc.Game_Time.TimeOfDay, new TimeSpan(6, 0, 0), new TimeSpan(6, 2, 0));
    }
}
