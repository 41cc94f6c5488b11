namespace Smooth_Operators
{
    /// <summary>
    /// A client's campaign: the volumes it sets for DaysLeft days, and the _OLD volumes restored
    /// when it ends.
    /// </summary>
    public class CampaignObject
    {
        public bool IsAnnounced;
        public bool End_IsAnnounced;
        public int DaysLeft;
        public int DaysGone;
        public int BonusPenalty;
        public int IB_Volume;
        public int OB_Volume;
        public int BO_Volume;
        public int IB_Volume_OLD;
        public int OB_Volume_OLD;
        public int BO_Volume_OLD;
    }
}
