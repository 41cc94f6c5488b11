namespace Smooth_Operators
{
    /// <summary>
    /// A worker riding a flow tube, with its current speed in px per tick at game speed 1.
    /// </summary>
    public class FlowTubePassenger
    {
        public float Velocity;
        public int WorkerIndex;
    }
}
