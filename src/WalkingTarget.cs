/*
 * One step of a worker's route, whose first entry the elevators, flow tubes and teleports read to
 * tell whom they carry.
 */
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    public class WalkingTarget
    {
        public Generals.TargetObjectType TargetObject;

        public Vector2 Position;

        public Generals.ElevatorOrder ElevatorOrder;

        /// <summary>
        /// For a teleport or flow tube step, that transport's index.
        /// </summary>
        public int AdditionalID;

        public bool GoingUp;

        public bool IsElevator;

        public bool IsTeleport;

        public bool IsFlowTube;

        public bool StandStill;

        public int BuildingID;
    }
}
