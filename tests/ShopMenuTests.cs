using System.Linq;
using Microsoft.Xna.Framework;
using Smooth_Operators;
using Xunit;

/// <summary>
/// The shop the way ShopMenu.Update drives it: pick an item, point at the grid, check the
/// placement, buy. A fresh Normal call center (reception at columns 16-19 of floor 1) each time.
/// </summary>
public class ShopMenuTests
{
    MyCallcenters cc;

    public ShopMenuTests()
    {
        cc = PlayTests.NewGame(new System.DateTime(2012, 6, 27, 10, 0, 0));
    }

    internal static void PointAt(float x, float y)
    {
        GameProperties.CursorPosition = new Vector2(x, y);
        GameProperties.CursorRect.X = (int)x;
        GameProperties.CursorRect.Y = (int)y;
    }

    /// <summary>
    /// Picks an item and, if the shop lets it, buys it at (x, y).
    /// </summary>
    internal static bool Buy(int category, int item, float x, float y)
    {
        ShopMenu.ActiveCategory = category;
        ShopMenu.SelectItem(item);
        PointAt(x, y);
        if (ShopMenu.ShopState != Generals.ShopStates.Placing || !ShopMenu.PlacementLegality())
        {
            return false;
        }
        ShopMenu.Purchase();
        return true;
    }

    [Fact]
    public void BuyingARoomPaysBooksAndMarksTheMap()
    {
        Assert.True(Buy(0, 3, 2110, 500)); // Cafe, columns 12-15 left of the reception

        Assert.Equal(20000 - 2500, cc.Game_Cash);
        Assert.Equal(Generals.BuildingTypes.Cafe, cc.MyBuildings[1].BuildingType);
        Assert.Equal(new Vector2(1800, 450), cc.MyBuildings[1].PositionGrid);
        Assert.Equal(new[] { 2, 2, 2, 2 }, cc.MyMap.layout[2].Skip(12).Take(4));
        Assert.Equal(0, cc.MyMap.layout[4][10]); // floor 2 now has support, two columns of overhang
        Assert.Equal(-2500, cc.CompanyStats[0].Expenses_Buildings);
        Assert.Equal(1, cc.CompanyStats[0].Built_Buildings);
    }

    [Fact]
    public void HiringSeatsTheWorkerAtTheFreeDeskClicked()
    {
        Assert.True(Buy(0, 2, 2110, 500)); // Office, desks at x 1900 + 120 * desk, y 505
        Assert.True(Buy(2, 0, 2145, 510)); // IB agent on desk 2

        Worker w = cc.MyWorkers[0];
        Assert.Equal(Generals.WorkerType.OperationalStaff_CallCenterAgent, w.WorkerType);
        Assert.Equal(new Point(1, 2), new Point(w.BuildingIndex, w.WorkstationIndex));
        Assert.True(cc.MyBuildings[1].Workstations[2].Occupied);
        Assert.Equal(0, cc.MyBuildings[1].Workstations[2].WorkerListIndex);
        Assert.Equal(20000 - 3000 - 500, cc.Game_Cash);
        Assert.Equal(1, cc.MyClients[0].Stats[0].Hired_Operational);
        Assert.Equal(-500, cc.MyClients[0].Stats[0].Expenses_Operational);
    }

    [Fact]
    public void LockedAndUnaffordableItemsAreRefused()
    {
        Assert.False(Buy(1, 1, 3010, 500)); // FlowTube: locked at the start
        Assert.Equal("Locked!", Messages.MessageList[0].Header);

        cc.Game_Cash = 3999;
        Assert.False(Buy(0, 0, 2110, 500)); // Operations costs 4000
        Assert.Equal("Not enough cash!", Messages.MessageList[0].Header);

        Assert.False(Buy(2, 0, 2500, 500)); // no workstation anywhere yet
        Assert.Equal("Sorry", Messages.MessageList[0].Header);
        Assert.Equal(-1, ShopMenu.ActiveItem);
        Assert.Equal(3999, cc.Game_Cash);
        Assert.Single(cc.MyBuildings);
    }

    [Fact]
    public void IllegalPlacementsSayWhy()
    {
        Assert.False(Buy(0, 1, 2560, 500)); // on the reception
        Assert.Equal("There is already a building here.", ShopMenu.PlacementIsIllegal_Reason);

        PointAt(1610, 350); // floor 2 far from the reception
        Assert.False(ShopMenu.PlacementLegality());
        Assert.Equal("There is nothing underneath to build on.", ShopMenu.PlacementIsIllegal_Reason);

        Assert.True(Buy(1, 0, 3010, 500)); // elevator in column 20, right of the reception
        Assert.False(Buy(0, 1, 3310, 500)); // a room over columns 20-23
        Assert.Equal("A transport is in the way.", ShopMenu.PlacementIsIllegal_Reason);
        Assert.False(Buy(1, 0, 2560, 500)); // a shaft through the reception
        Assert.Equal("A building is in the way.", ShopMenu.PlacementIsIllegal_Reason);
    }

    [Fact]
    public void WorkersGoOnlyOnFreeWorkstations()
    {
        Assert.True(Buy(0, 1, 2110, 500)); // Service building, desks at x 1900 + 120 * desk
        ShopMenu.ShopName_ItemIsUnlocked[4][0] = true;
        Assert.True(Buy(4, 0, 1905, 510)); // a janitor on desk 0

        PointAt(1905, 510);
        Assert.False(ShopMenu.WorkerPlacementLegality());
        Assert.Equal("This workstation is already occupied.", ShopMenu.PlacementIsIllegal_Reason);

        PointAt(2000, 470); // between the desks
        Assert.False(ShopMenu.WorkerPlacementLegality());
        Assert.Equal("You have to place your employee on a free workstation.", ShopMenu.PlacementIsIllegal_Reason);

        PointAt(2265, 510);
        Assert.True(ShopMenu.WorkerPlacementLegality());
        Assert.Equal(new Point(1, 3), ShopMenu.CollPoint);
    }
}
