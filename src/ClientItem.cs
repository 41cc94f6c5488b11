using System.Collections.Generic;

namespace Smooth_Operators
{
    /// <summary>
    /// One of the ten client slots in MyCallcenters.MyClients. ClientID indexes
    /// Generals.ClientNames; the slot index itself is what buildings and workers hold.
    /// Stats[0] is today, [1] yesterday and [2] the day before. Callers add the first entry, and
    /// the save appends to the list, so it starts empty. MyCampaign is null while no campaign
    /// runs.
    /// </summary>
    public class ClientItem
    {
        public int ClientID;
        public string ClientName;
        public int Price_IB;
        public int Price_OB;
        public int Price_BO;
        public bool Activated;
        public int DaysBetweenCampaigns;
        public int Age;
        public List<StatsObject> Stats = new List<StatsObject>();
        public CampaignObject MyCampaign;
    }
}
