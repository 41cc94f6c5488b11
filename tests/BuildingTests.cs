using System;
using System.Linq;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Upgrading, educating and deconstructing through their dialogs in Game1.Update: a test opens
/// the properties a world click opens and clicks on from there. A fresh Normal call center
/// (reception at columns 16-19 of floor 1), built through the shop, at 10:00 in play.
/// </summary>
public class BuildingTests
{
    readonly MyCallcenters cc = PlayTests.NewGame(new DateTime(2012, 6, 27, 10, 0, 0));

    // What a click on the room or the worker in the world opens.
    static void Open(Generals.ObjectTypes type, int index)
    {
        PlayTests.NoMessage();
        GameProperties.PlayState = type == Generals.ObjectTypes.Building ? Generals.PlayStates.ShowingProperties_Building : Generals.PlayStates.ShowingProperties_Worker;
        GameProperties.Show_ObjectType = type;
        GameProperties.Show_Index[0] = index;
        Generals.Properties_MenuIndex = 0;
    }

    [Fact]
    public void UpgradeAndEducateTakeTheirPriceOrAreRefused()
    {
        Assert.True(ShopMenuTests.Buy(0, 0, 2110, 500)); // Operations: Close, Upgrade, Deconstruct, Client at x 200/420/640/860
        Assert.True(ShopMenuTests.Buy(2, 0, 1905, 510)); // IB agent on desk 0; client 0 pays 3 per IB call
        Building room = cc.MyBuildings[1];
        Worker w = cc.MyWorkers[0];

        // Level 2 is locked until Project Managers unlock it.
        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(520, 675); // Upgrade
        Assert.Equal("No can do!", Messages.MessageList[0].Header);
        Assert.Equal(Generals.Upgrades.Level1, room.BuildingUpgrade);

        cc.MaxUpgrade = Generals.Upgrades.Level3;
        cc.Game_Cash = 5000 + 1000;
        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(520, 675);
        Assert.Equal(Generals.PlayStates.UpgradeBuilding, GameProperties.PlayState);
        Input.Click(753, 675); // Upgrade
        Assert.Equal(Generals.Upgrades.Level2, room.BuildingUpgrade);
        Assert.Equal(1000, cc.Game_Cash);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);

        // Level 3 costs 7500: refused.
        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(520, 675);
        Input.Click(753, 675);
        Assert.Equal("Not enough cash!", Messages.MessageList[0].Header);
        Assert.Equal(Generals.Upgrades.Level2, room.BuildingUpgrade);
        Assert.Equal(1000, cc.Game_Cash);

        // Educate! on the worker's Properties tab; the drawn panel sets Edu_ID 0 for an IB agent.
        Open(Generals.ObjectTypes.Worker, 0);
        GameProperties.Edu_ID = 0;
        Input.Click(890, 675); // Educate
        Assert.Equal(Generals.PlayStates.UpgradeWorker, GameProperties.PlayState);
        Input.Click(753, 675); // Educate!
        Assert.Equal(Generals.Upgrades.Level2, w.WorkerUpgrade);
        Assert.Equal(0, cc.Game_Cash);
        Assert.Equal(Generals.PlayStates.ShowingProperties_Worker, GameProperties.PlayState);

        w.GetPaid(); // a room level pays 1 more per call (an education only from Level 3)
        Assert.Equal(3 + 1, cc.Game_Cash);
    }

    [Fact]
    public void UpgradedFoodCourtSeatsFourMorePerLevel()
    {
        Assert.True(ShopMenuTests.Buy(0, 3, 2110, 500));
        Building cafe = cc.MyBuildings[1];
        cafe.Custs = 4;
        Assert.False(cafe.HasRoom());
        cafe.BuildingUpgrade = Generals.Upgrades.Level2;
        Assert.True(cafe.HasRoom());
        Assert.Equal(8, cafe.Max_Custs());
    }

    [Fact]
    public void DeconstructIsRefusedWhileADeskIsTakenThenRefundsAndFreesTheCells()
    {
        Assert.True(ShopMenuTests.Buy(0, 2, 2110, 500)); // Office, columns 12-15: Close, Upgrade, Deconstruct at x 295/540/785
        Assert.True(ShopMenuTests.Buy(2, 1, 2025, 510)); // OB agent on desk 1
        long cash = cc.Game_Cash;

        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(885, 675); // Deconstruct
        Assert.Equal("Sorry!", Messages.MessageList[0].Header);
        Assert.Equal(Generals.PlayStates.ShowingMessage, GameProperties.PlayState);

        cc.MyWorkers[0].QuitPermanent(true); // what "Fire Worker" does
        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(885, 675);
        Assert.Equal(Generals.PlayStates.DeconstructAreYouSure, GameProperties.PlayState);
        Input.Click(753, 675); // I'm sure!

        Assert.False(cc.MyBuildings[1].Alive);
        Assert.Equal(cash + 1000, cc.Game_Cash);
        Assert.Equal(new[] { 0, 0, 0, 0 }, cc.MyMap.layout[2].Skip(12).Take(4));
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
    }

    [Fact]
    public void DeconstructingTheLastRoomUpTopLowersTheTower()
    {
        Assert.True(ShopMenuTests.Buy(1, 0, 3010, 500)); // elevator in column 20
        Assert.True(ShopMenuTests.Buy(0, 2, 2710, 350)); // Office on floor 2, over the reception
        Assert.Equal(2, cc.TopFloor);

        Open(Generals.ObjectTypes.Building, 1);
        Input.Click(885, 675);
        Input.Click(753, 675);

        Assert.Equal(1, cc.TopFloor);
        Assert.Equal(1, cc.MyElevators[0].TopFloor);
        Assert.Equal(0, cc.EmptySeats());
    }
}
