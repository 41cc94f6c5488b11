using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Clients: the client choice for a new Operations room, the Account Manager's deals and the
/// clients' campaigns, on a fresh Normal call center (client 0 offers 500 IB and 200 OB a day).
/// </summary>
public class ClientTests
{
    static readonly GameTime Tick = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
    readonly MyCallcenters cc = BuildingTests.NewCallcenter();

    // One frame that crosses midnight.
    void DayChange()
    {
        cc.Game_Time = cc.Game_Time.Date.AddSeconds(86399);
        cc.Update(Tick);
    }

    // One frame at 08:30, when the Account Manager closes a deal.
    void At0830()
    {
        cc.Game_Time = cc.Game_Time.Date.AddHours(8.5);
        cc.Update(Tick);
    }

    [Fact]
    public void NewOperationsRoomWaitsForItsClient()
    {
        Assert.True(ShopMenuTests.Buy(0, 0, 2110, 500));

        Assert.Equal(Generals.PlayStates.ChoseClient, GameProperties.PlayState);
        Assert.Equal(1, GameProperties.ChoseClientBuildingID);
        Assert.False(GameProperties.ChoseClient_Change);
        Assert.Equal(0, GameProperties.ChoseClientIndex);
        Assert.Equal(1, Generals.GetTopClientIndex()); // one client row to pick
        // "Select Client" books this price on the chosen client, not on the company.
        Assert.Equal(4000, ShopMenu.ShopName_ItemPrice[ShopMenu.ActiveCategory][ShopMenu.ActiveItem]);
        Assert.Equal(0, cc.CompanyStats[0].Expenses_Buildings);
        Assert.Equal(0, cc.CompanyStats[0].Built_Buildings);
    }

    [Fact]
    public void AccountManagerDealsOpenTheNewThenTheExtendedContract()
    {
        ShopMenu.ShopName_ItemIsUnlocked[3][0] = true;
        Assert.True(ShopMenuTests.Buy(0, 2, 2110, 500)); // Office
        Assert.True(ShopMenuTests.Buy(3, 0, 1905, 510)); // Account Manager on desk 0
        // With one client a deal takes 2 days of Account Manager hours (24 a day here).
        DayChange();
        At0830();
        Assert.Equal(Generals.PlayStates.DailyReports, GameProperties.PlayState);
        DayChange();
        At0830();

        Assert.Equal(Generals.PlayStates.ShowNewContract, GameProperties.PlayState);
        Assert.Equal(1, GameProperties.WhatClient);
        ClientItem client = cc.MyClients[1];
        Assert.True(client.Activated);
        Assert.Single(client.Stats);
        Assert.InRange(client.Stats[0].Offered_Inbound, 80, 159);
        Assert.InRange(client.Stats[0].Baseline_Outbound, 80, 159);
        Assert.InRange(client.Price_IB, 1, 3);
        Assert.Equal(0, cc.AccountManager_Timer_Hours);

        // From 9 clients on, a deal (18 days of hours) extends one of them.
        for (int i = 2; i < 9; i++)
        {
            cc.MyClients[i].Activated = true;
            cc.MyClients[i].Stats.Add(new StatsObject());
        }
        cc.AccountManager_Timer_Hours = 17 * 24;
        DayChange();
        int[] offered = cc.MyClients.Take(9).Select(c => c.Stats[0].Offered_Inbound).ToArray();
        At0830();

        Assert.Equal(Generals.PlayStates.ShowExtendedContract, GameProperties.PlayState);
        Assert.InRange(GameProperties.WhatClient, 0, 7);
        Assert.InRange(cc.MyClients[GameProperties.WhatClient].Stats[0].Offered_Inbound - offered[GameProperties.WhatClient], 5, 9);
        Assert.Equal(9, Generals.GetTopClientIndex());
    }

    [Fact]
    public void CampaignSetsTheVolumesForItsDaysThenEnds()
    {
        Generals.rnd = new Random(3);
        ClientItem client = cc.MyClients[0];
        client.DaysBetweenCampaigns = 30;
        client.Age = 29;
        DayChange();

        CampaignObject campaign = client.MyCampaign;
        Assert.NotNull(campaign);
        Assert.Equal(0, client.Age);
        Assert.InRange(campaign.DaysLeft, 2, 9);
        Assert.Equal(500, campaign.IB_Volume_OLD);
        Assert.NotEqual(500, campaign.IB_Volume);

        int days = campaign.DaysLeft;
        for (int d = 0; d < days; d++)
        {
            DayChange();
            Assert.Equal(campaign.IB_Volume, client.Stats[0].Baseline_Inbound);
            Assert.Equal(campaign.OB_Volume, client.Stats[0].Baseline_Outbound);
        }
        Assert.Same(campaign, client.MyCampaign);
        Assert.Equal(0, campaign.DaysLeft);

        DayChange();
        Assert.Null(client.MyCampaign);
        Assert.Equal(500, client.Stats[0].Baseline_Inbound);
        Assert.Equal(200, client.Stats[0].Baseline_Outbound);
        Assert.InRange(client.DaysBetweenCampaigns, 35, 54);
        // Its last day was settled at the campaign's rate: nothing done, so a penalty.
        Assert.Equal(-campaign.BonusPenalty, client.Stats[1].BonusPenalty_Inbound);
    }
}
