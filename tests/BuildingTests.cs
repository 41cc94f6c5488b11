using Microsoft.Xna.Framework.Audio;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Upgrading, educating and deconstructing. Their dialogs are inline in Game1.Update and
/// answer to clicks only, so these tests hold the game's own methods their effects rest on.
/// A fresh Normal call center (reception at columns 16-19 of floor 1), built through the shop.
/// </summary>
public class BuildingTests
{
    readonly MyCallcenters cc = NewCallcenter();

    internal static MyCallcenters NewCallcenter()
    {
        Assets.SFX_Error = Assets.SFX_CashRegister = Assets.SFX_Building = Assets.SFX_Message = new SoundEffect(new byte[4], 22050, AudioChannels.Mono);
        Messages.MessageList.Clear();
        ShopMenu.Reset();
        Game1.MyCallcenter = new MyCallcenters { Game_Cash = 20000, Game_Time = new System.DateTime(2012, 6, 27, 8, 0, 0) };
        Game1.MyCallcenter.Initialize();
        return Game1.MyCallcenter;
    }

    [Fact]
    public void UpgradedRoomAndEducatedAgentEarnMorePerCall()
    {
        Assert.True(ShopMenuTests.Buy(0, 0, 2110, 500)); // Operations, client 0 pays 3 per IB call
        Assert.True(ShopMenuTests.Buy(2, 0, 1905, 510)); // IB agent on desk 0
        Worker w = cc.MyWorkers[0];
        long Pay()
        {
            long cash = cc.Game_Cash;
            w.GetPaid();
            return cc.Game_Cash - cash;
        }

        Assert.Equal(3, Pay());
        cc.MyBuildings[1].BuildingUpgrade = Generals.Upgrades.Level3; // what two "Upgrade"s leave
        Assert.Equal(5, Pay());
        w.WorkerUpgrade = Generals.Upgrades.Level3; // and two "Educate!"s
        Assert.Equal(7, Pay());

        // An upgraded food court seats four more guests per level.
        Assert.True(ShopMenuTests.Buy(0, 3, 3310, 500));
        Building cafe = cc.MyBuildings[2];
        cafe.Custs = 4;
        Assert.False(cafe.HasRoom());
        cafe.BuildingUpgrade = Generals.Upgrades.Level2;
        Assert.True(cafe.HasRoom());
        Assert.Equal(8, cafe.Max_Custs());
    }

    [Fact]
    public void FiringFreesTheDeskThatBlocksDeconstruction()
    {
        Assert.True(ShopMenuTests.Buy(0, 2, 2110, 500)); // Office, desks at x 1900 + 120 * desk
        Assert.True(ShopMenuTests.Buy(2, 1, 2025, 510)); // OB agent on desk 1
        Building office = cc.MyBuildings[1];
        Assert.True(office.Workstations[1].Occupied); // what "Sorry! This building has employees active." counts
        Assert.Equal(3, cc.EmptySeats(1));

        cc.MyWorkers[0].QuitPermanent(true);

        Assert.False(office.Workstations[1].Occupied);
        Assert.Equal(-1, office.Workstations[1].WorkerListIndex);
        Assert.Equal(4, cc.EmptySeats(1));
    }

    [Fact]
    public void DeconstructedTopRoomLowersTheTowerAndLeavesNoSeats()
    {
        Assert.True(ShopMenuTests.Buy(1, 0, 3010, 500)); // elevator in column 20
        Assert.True(ShopMenuTests.Buy(0, 2, 2710, 350)); // Office on floor 2, over the reception
        Assert.Equal(2, cc.TopFloor);
        Assert.Equal(2, cc.MyElevators[0].TopFloor);
        Assert.Equal(1, Generals.BuildingsOnTopFloor()); // the handler's "last room up there"
        ShopMenuTests.PointAt(2505, 360); // its desk 0
        Assert.True(ShopMenu.WorkerPlacementLegality());

        // "I'm sure!" marks the room dead, then rebuilds the fillers.
        cc.MyBuildings[1].Alive = false;
        cc.DetermineBuildingFillers();

        Assert.Equal(1, cc.TopFloor);
        Assert.Equal(1, cc.MyElevators[0].TopFloor);
        Assert.Equal(0, cc.EmptySeats());
        Assert.False(ShopMenu.WorkerPlacementLegality());
    }
}
