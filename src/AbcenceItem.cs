namespace Smooth_Operators
{
    /// <summary>
    /// A row of the HR report. The worker's type and client are read from the worker at WorkerID.
    /// </summary>
    public class AbcenceItem
    {
        public int WorkerID;
        public Generals.AbsenceStates AbsenceReason;
        public int Day;

        public int WorkerType()
        {
            return (int)Game1.MyCallcenter.MyWorkers[WorkerID].WorkerType;
        }

        public int Client()
        {
            return Game1.MyCallcenter.MyWorkers[WorkerID].ClientID();
        }
    }
}
