using System;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Clients through Game1.Update: the client choice for a new Operations room, the Account
/// Manager's deals and their contract screens, the clients' campaigns and their 22:00 notices.
/// A fresh Normal call center (client 0 offers 500 IB and 200 OB a day).
/// </summary>
public class ClientTests
{
    readonly MyCallcenters cc = PlayTests.NewGame(new DateTime(2012, 6, 27, 10, 0, 0));

    /// <summary>
    /// One frame of play at this time of the current date, nothing else on the screen.
    /// 23:59:59 crosses midnight.
    /// </summary>
    void Play(int hours, int minutes, int seconds = 0)
    {
        PlayTests.NoMessage();
        GameProperties.PlayState = Generals.PlayStates.Playing;
        cc.Game_Time = cc.Game_Time.Date + new TimeSpan(hours, minutes, seconds);
        Input.Frame();
    }

    /// <summary>
    /// Midnight, then 08:00 with its tip and unlocks read, then 08:30 when an Account Manager
    /// closes a deal.
    /// </summary>
    void NextMorning()
    {
        Play(23, 59, 59);
        Play(8, 0);
        Play(8, 30);
    }

    [Fact]
    public void NewOperationsRoomIsBookedOnTheClientPicked()
    {
        ClientItem second = cc.MyClients[1];
        second.Activated = true;
        second.Stats.Add(new StatsObject());
        Assert.True(ShopMenuTests.Buy(0, 0, 2110, 500)); // Operations, $4000
        Assert.Equal(Generals.PlayStates.ChoseClient, GameProperties.PlayState);

        Input.Click(400, 265); // the second row
        Input.Click(640, 675); // Select Client

        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
        Assert.Equal(1, cc.MyBuildings[1].ClientListID);
        Assert.Equal(-4000, second.Stats[0].Expenses_Buildings);
        Assert.Equal(1, second.Stats[0].Built_Buildings);
        Assert.Equal(0, cc.MyClients[0].Stats[0].Built_Buildings);
        Assert.Equal(0, cc.CompanyStats[0].Built_Buildings);
    }

    [Fact]
    public void AccountManagerDealsOpenTheNewThenTheExtendedContract()
    {
        ShopMenu.ShopName_ItemIsUnlocked[3][0] = true;
        Assert.True(ShopMenuTests.Buy(0, 2, 2110, 500)); // Office
        Assert.True(ShopMenuTests.Buy(3, 0, 1905, 510)); // Account Manager on desk 0
        // With one client a deal takes 2 days of Account Manager hours (24 a day here).
        NextMorning();
        Assert.False(cc.MyClients[1].Activated);
        NextMorning();

        Assert.Equal(Generals.PlayStates.ShowNewContract, GameProperties.PlayState);
        Assert.Equal(1, GameProperties.WhatClient);
        ClientItem client = cc.MyClients[1];
        Assert.True(client.Activated);
        Assert.InRange(client.Stats[0].Offered_Inbound, 80, 159);
        Assert.InRange(client.Price_IB, 1, 3);
        Input.Click(640, 675); // Close
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);

        // From 9 clients on, a deal (18 days of hours) extends one of them.
        for (int i = 2; i < 9; i++)
        {
            cc.MyClients[i].Activated = true;
            cc.MyClients[i].Stats.Add(new StatsObject());
        }
        cc.AccountManager_Timer_Hours = 17 * 24;
        NextMorning();

        Assert.Equal(Generals.PlayStates.ShowExtendedContract, GameProperties.PlayState);
        Assert.InRange(GameProperties.WhatClient, 0, 7);
        StatsObject[] days = cc.MyClients[GameProperties.WhatClient].Stats.ToArray();
        Assert.InRange(days[0].Baseline_Inbound - days[1].Baseline_Inbound, 5, 9); // one day's deal size
        Assert.Equal(9, Generals.GetTopClientIndex());
        Input.Frame(Keys.Escape);
        Assert.Equal(Generals.PlayStates.Playing, GameProperties.PlayState);
    }

    [Fact]
    public void CampaignIsAnnouncedSetsTheVolumesForItsDaysThenEnds()
    {
        Generals.rnd = new Random(3);
        ClientItem client = cc.MyClients[0];
        client.DaysBetweenCampaigns = 30;
        client.Age = 29;
        Play(23, 59, 59);
        CampaignObject campaign = client.MyCampaign;
        Assert.NotNull(campaign);
        Assert.InRange(campaign.DaysLeft, 2, 9);
        Assert.NotEqual(500, campaign.IB_Volume);

        Play(22, 0);
        Assert.Equal("Message from the client " + client.ClientName, Messages.MessageList[0].Header);
        for (int d = campaign.DaysLeft; d > 0; d--)
        {
            Play(23, 59, 59);
            Assert.Equal(campaign.IB_Volume, client.Stats[0].Baseline_Inbound);
            Assert.Equal(campaign.OB_Volume, client.Stats[0].Baseline_Outbound);
        }
        Play(22, 0);
        Assert.Equal("Message from the Client", Messages.MessageList[0].Header);
        Assert.Same(campaign, client.MyCampaign);

        Play(23, 59, 59);
        Assert.Null(client.MyCampaign);
        Assert.Equal(500, client.Stats[0].Baseline_Inbound);
        Assert.Equal(200, client.Stats[0].Baseline_Outbound);
        // Its last day was settled at the campaign's rate: nothing done, so a penalty.
        Assert.Equal(-campaign.BonusPenalty, client.Stats[1].BonusPenalty_Inbound);
    }
}
