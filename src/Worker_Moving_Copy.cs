/*
 * Holds a snapshot of one worker's position, collision box, look and placement, together with that
 * worker's index in the call center's worker list.
 */
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    public class Worker_Moving_Copy
    {
        public Vector2 Position;
        public Rectangle CollRect;
        public int WorkerIndex;
        public Generals.WorkerType WorkerType;
        public Generals.Upgrades WorkerUpgrade;
        public Color HairColor;
        public int HairIndex;
        public int BuildingIndex;
        public int WorkstationIndex;

        /// <summary>
        /// w_index must be a valid index into MyWorkers. Position, CollRect and HairColor are
        /// struct copies, so later changes to the worker do not change this snapshot.
        /// </summary>
        public void GetCopy(int w_index)
        {
            Position = Game1.MyCallcenter.MyWorkers[w_index].Position;
            CollRect = Game1.MyCallcenter.MyWorkers[w_index].CollRect;
            WorkerIndex = w_index;
            WorkerType = Game1.MyCallcenter.MyWorkers[w_index].WorkerType;
            WorkerUpgrade = Game1.MyCallcenter.MyWorkers[w_index].WorkerUpgrade;
            HairColor = Game1.MyCallcenter.MyWorkers[w_index].HairColor;
            HairIndex = Game1.MyCallcenter.MyWorkers[w_index].HairIndex;
            BuildingIndex = Game1.MyCallcenter.MyWorkers[w_index].BuildingIndex;
            WorkstationIndex = Game1.MyCallcenter.MyWorkers[w_index].WorkstationIndex;
        }
    }
}
