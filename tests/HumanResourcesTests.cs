using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The staff lists through Game1.Update: My Employees and its filter, the HR report and the
/// vacation requests, on the call center of WorkerTests.
/// </summary>
public class HumanResourcesTests : IDisposable
{
    readonly MyCallcenters cc;

    public HumanResourcesTests()
    {
        WorkerTests.NewCallcenter();
        cc = WorkerTests.cc;
    }

    public void Dispose() => PlayTests.NoMessage();

    // Game Menu -> My Employees.
    static void MyEmployees()
    {
        GameProperties.PlayState = Generals.PlayStates.inGameMenu;
        Input.Click(640, 210);
        Assert.Equal(Generals.PlayStates.MyEmployees, GameProperties.PlayState);
    }

    // A list row (My Employees rows 41 px apart, HR report and requests rows 54), and the
    // 3-button row (My Employees: Properties, Filter, Cancel; requests: Grant, Deny, Close).
    static void Row(int i, int height) => Input.Click(225, 225 + height * i);
    static void Button(int i) => Input.Click(400 + 240 * i, 675);

    [Fact]
    public void MyEmployeesFilterByClientAndTitleListsOnlyMatchingRows()
    {
        cc.MyClients[1].Activated = true; // as an Account Manager's first deal does
        cc.MyClients[1].Stats.Add(new StatsObject());
        Assert.True(ShopMenuTests.Buy(0, 0, 3910, 500)); // building 3, columns 24-27
        cc.MyBuildings[3].ClientListID = 1;
        WorkerTests.Hire(2, 0, 2, 0); // IB agent, client 0
        WorkerTests.Hire(2, 0, 3, 0); // IB agent, client 1
        WorkerTests.Hire(2, 2, 3, 1); // BO agent, client 1
        WorkerTests.Hire(3, 2, 1, 0); // Human Resources
        ShopMenu.ShopName_ItemIsUnlocked[4][2] = true;
        Assert.True(ShopMenuTests.Buy(0, 1, 4510, 500)); // Service, building 4, columns 28-31
        WorkerTests.Hire(4, 2, 4, 0); // Handyman, the last worker type
        WorkerTests.Hire(2, 0, 3, 2).QuitPermanent(true);

        MyEmployees();
        Button(1); // Filter
        Input.Click(330, 165); // client 0 off
        Input.Click(660, 245); // the third title, BO Agent, off
        Input.Click(660, 605); // the twelfth and last title, Handyman, off
        Input.Click(640, 675); // Set Filter
        Assert.Equal(Generals.PlayStates.MyEmployees, GameProperties.PlayState);
        // Staff beyond the agents pass any chosen client.
        Assert.Equal(new[] { 1, 3 }, GameProperties.tmpEmployeeList.Select(w => w.WorkerIndex));

        Row(1, 41);
        Row(2, 41); // below the last listed worker: no row
        Button(0); // Properties
        Assert.Equal(Generals.PlayStates.ShowingProperties_Worker, GameProperties.PlayState);
        Assert.Equal(3, GameProperties.Show_Index[0]);

        Input.Click(640, 675); // Close, back to My Employees
        Button(1); // Filter
        Input.Click(660, 605); // Handyman back on
        Input.Click(640, 675); // Set Filter
        Assert.Equal(new[] { 1, 3, 4 }, GameProperties.tmpEmployeeList.Select(w => w.WorkerIndex));
        Row(2, 41);
        Button(0); // Properties
        Assert.Equal(4, GameProperties.Show_Index[0]);
    }

    [Fact]
    public void HRReportListsTheNewestAbsenceFirstAndLocateReturnsToIt()
    {
        Worker sick = WorkerTests.Hire(2, 0, 2, 0), fired = WorkerTests.Hire(2, 0, 2, 1);
        cc.MyVacationRequests.Add(new VacationRequestItem { WorkerID = fired.WorkerIndex, Length = 2 });
        sick.Day_Sick = cc.Day;
        sick.Mood = 0.5f;
        Input.Frame();
        Assert.Equal("HR Message", Messages.MessageList[0].Header);
        Input.Frame(Keys.Escape);

        MyEmployees();
        Row(1, 41);
        Button(0); // Properties
        WorkerTests.Act(6);
        WorkerTests.Yes(); // fired
        Assert.Empty(cc.MyVacationRequests); // a fired worker's request goes with them

        Input.Click(1100, 110); // the HR report on the HUD
        Input.Click(512, 675); // Locate, the top row
        Assert.Equal((Generals.PlayStates.ShowingProperties_Worker, fired.WorkerIndex), (GameProperties.PlayState, GameProperties.Show_Index[0]));
        Input.Click(640, 675); // Close
        Assert.Equal(Generals.PlayStates.HRReport, GameProperties.PlayState);

        Row(1, 54);
        Input.Click(512, 675); // Locate
        Assert.Equal(sick.WorkerIndex, GameProperties.Show_Index[0]);

        // Eight absences, six rows drawn: Down stops where the oldest is the last row.
        cc.MyAbsences.InsertRange(0, Enumerable.Range(0, 6).Select(_ => new AbcenceItem { WorkerID = fired.WorkerIndex, Day = cc.Day }));
        Input.Click(640, 675); // Close
        for (int i = 0; i < 3; i++)
            Input.Frame(Keys.Down);
        Row(5, 54);
        Input.Click(512, 675); // Locate
        Assert.Equal((Generals.PlayStates.ShowingProperties_Worker, sick.WorkerIndex), (GameProperties.PlayState, GameProperties.Show_Index[0]));
    }

    // Two workers due to ask for vacation, and a frame of play at this time of day.
    Worker[] AskForVacation(int hour, int minute)
    {
        Worker[] ws = { WorkerTests.Hire(2, 0, 2, 0), WorkerTests.Hire(2, 0, 2, 1) };
        ws[0].Day_RequestVacation = ws[1].Day_RequestVacation = cc.Day;
        cc.Game_Time = new DateTime(2012, 6, 27, hour, minute, 0);
        Input.Frame();
        return ws;
    }

    [Fact]
    public void VacationRequestsAreFiledThenGrantedOrDenied()
    {
        Worker[] ws = AskForVacation(9, 0);
        Assert.Equal(ws.Reverse().Select(w => w.WorkerIndex), cc.MyVacationRequests.Select(r => r.WorkerID)); // newest first
        int length = cc.MyVacationRequests[0].Length;
        Assert.InRange(length, 2, 4);
        Assert.InRange(ws[0].Day_RequestVacation, cc.Day + 20, cc.Day + 59);

        // Eight requests, six rows drawn: Down stops where the oldest is the last row.
        int oldest = cc.MyVacationRequests[1].Length;
        cc.MyVacationRequests.InsertRange(0, Enumerable.Range(0, 6).Select(_ => new VacationRequestItem { WorkerID = ws[1].WorkerIndex, RequestDay = cc.Day, Length = 9 }));
        Input.Click(1100, 180); // the requests on the HUD
        for (int i = 0; i < 3; i++)
            Input.Frame(Keys.Down);
        Row(5, 54);
        Button(0); // Grant
        Assert.Equal(oldest, ws[0].VacationDays);

        // No row clicked: the selection steps back to the new oldest, the second worker's own request.
        float mood = ws[1].Mood;
        Button(1); // Deny
        Assert.Equal(mood - 0.25f, ws[1].Mood, 3);
        Assert.Equal("JUST GIMME VACATION!", ws[1].ThoughtList[0].ThoughtText);
        Assert.Equal(0, ws[1].VacationDays);
        Assert.Equal(6, cc.MyVacationRequests.Count);
        Assert.All(cc.MyVacationRequests, r => Assert.Equal(9, r.Length));

        // The window scrolled back, so the sixth row is the sixth request; with five left, it is no row.
        for (int left = 5; left >= 4; left--)
        {
            Row(5, 54);
            Button(0); // Grant
            Assert.Equal(left, cc.MyVacationRequests.Count);
        }
    }

    [Fact]
    public void AVacationRequestIgnoredForThreeDaysAngersTheWorker()
    {
        Worker w = AskForVacation(9, 1)[0];
        cc.MyVacationRequests.RemoveAt(0); // one request, the first worker's
        cc.Day += 3;
        w.Time_NextWorkItem = cc.Game_Time.AddHours(1); // between two calls
        float mood = w.Mood;

        Input.Frame(); // in the first minute of an hour

        Assert.Empty(cc.MyVacationRequests);
        Assert.Equal(mood - 0.25f, w.Mood, 3);
    }
}
