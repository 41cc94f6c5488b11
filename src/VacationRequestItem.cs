namespace Smooth_Operators
{
    /// <summary>
    /// A pending vacation request in My Requests. RequestReason indexes Generals.VacationReasons.
    /// </summary>
    public class VacationRequestItem
    {
        public int WorkerID;
        public int RequestDay;
        public int RequestReason;
        public int Length;
    }
}
