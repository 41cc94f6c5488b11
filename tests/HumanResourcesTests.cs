using System;
using System.Linq;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The staff lists: the HR report, the vacation requests and the My Employees filter, on the
/// call center of WorkerTests. Their screens are inline in Game1.Update; the tests call what
/// files the rows and what the screens rely on.
/// </summary>
public class HumanResourcesTests
{
    MyCallcenters cc;

    public HumanResourcesTests()
    {
        WorkerTests.NewCallcenter();
        cc = WorkerTests.cc;
    }

    [Fact]
    public void HRReportListsTheNewestAbsenceFirst()
    {
        Worker sick = WorkerTests.Hire(2, 0, 2, 0), fired = WorkerTests.Hire(2, 0, 2, 1);
        cc.MyVacationRequests.Add(new VacationRequestItem { WorkerID = fired.WorkerIndex, Length = 2 });
        sick.Day_Sick = cc.Day;
        sick.Mood = 0.5f;

        sick.Update(WorkerTests.Tick);
        Assert.InRange(sick.Day_Absence_Sick_Duration, 1, 3);
        Assert.Equal(Generals.WorkerStates.GoingSomewhere, sick.WorkerState);
        Assert.Equal("HR Message", Messages.MessageList[0].Header);

        fired.QuitPermanent(true);
        Assert.Equal(new[] { (fired.WorkerIndex, Generals.AbsenceStates.Fired), (sick.WorkerIndex, Generals.AbsenceStates.Sick) },
            cc.MyAbsences.Select(a => (a.WorkerID, a.AbsenceReason)));
        Assert.Empty(cc.MyVacationRequests); // a fired worker's request goes with them
    }

    [Fact]
    public void VacationRequestIsFiledAndOneIgnoredForDaysAngersTheWorker()
    {
        Worker w = WorkerTests.Hire(2, 0, 2, 0);
        w.Time_StartWork = new DateTime(1, 1, 1, 6, 0, 0);
        w.Time_EndsWork = new DateTime(1, 1, 1, 20, 0, 0);
        w.Time_LunchTime = new DateTime(1, 1, 1, 13, 0, 0);
        w.Day_RequestVacation = cc.Day;

        w.Update(WorkerTests.Tick);
        VacationRequestItem request = Assert.Single(cc.MyVacationRequests);
        Assert.Equal((w.WorkerIndex, cc.Day), (request.WorkerID, request.RequestDay));
        Assert.InRange(request.Length, 2, 4);
        Assert.InRange(w.Day_RequestVacation, cc.Day + 20, cc.Day + 59);

        // Unanswered for three days, at 09:01 with the worker at the desk between two calls.
        cc.Day += 3;
        cc.Game_Time = new DateTime(2012, 6, 27, 9, 1, 0);
        w.Time_NextWorkItem = cc.Game_Time.AddHours(1);
        cc.Update(WorkerTests.Tick);
        Assert.Empty(cc.MyVacationRequests);
        Assert.Equal(0.75f, w.Mood, 3);
        Assert.Equal("JUST GIMME VACATION!", w.ThoughtList[0].ThoughtText);
    }

    [Theory]
    [InlineData(new[] { 1 }, null, new[] { 1, 2, 3 })] // staff beyond the agents pass any client
    [InlineData(new[] { 0, 1 }, new[] { 20 }, new[] { 0, 1 })]
    [InlineData(new int[0], null, new int[0])]
    public void MyEmployeesShowsLivingWorkersOfTheChosenClientsAndTitles(int[] clients, int[] titles, int[] shown)
    {
        cc.MyClients[1].Activated = true; // as an Account Manager's first deal does
        cc.MyClients[1].Stats.Add(new StatsObject());
        WorkerTests.Buy(0, 0, 3910, 500); // building 3, columns 24-27
        cc.MyBuildings[3].ClientListID = 1;
        WorkerTests.Hire(2, 0, 2, 0); // IB agent, client 0
        WorkerTests.Hire(2, 0, 3, 0); // IB agent, client 1
        WorkerTests.Hire(2, 2, 3, 1); // BO agent, client 1
        WorkerTests.Hire(3, 2, 1, 0); // Human Resources
        WorkerTests.Hire(2, 0, 3, 2).QuitPermanent(true);
        GameProperties.MyEmp_Filter_Clients = clients.ToList();
        if (titles != null)
        {
            GameProperties.MyEmp_Filer_WorkerType = titles.ToList();
        }
        GameProperties.MenuScrollOffset = 3;

        GameProperties.SetFilterList();

        Assert.Equal(shown, GameProperties.tmpEmployeeList.Select(w => w.WorkerIndex));
        Assert.Equal(0, GameProperties.MenuScrollOffset);
    }
}
