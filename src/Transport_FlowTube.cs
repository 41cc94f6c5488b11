using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// A glass tube from BottomFloor to TopFloor that carries its riders up or down without
    /// waiting. The rider leaves by itself once it has passed its floor; each upgrade raises the
    /// top speed.
    /// </summary>
    public class Transport_FlowTube
    {
        public Vector2 Position;
        public int BottomFloor;
        public int TopFloor;
        public Generals.Upgrades Upgrade;
        public List<FlowTubePassenger> PassengerUp = new List<FlowTubePassenger>();
        public List<FlowTubePassenger> PassengerDown = new List<FlowTubePassenger>();
        public float Cost;
        public int TotalPassengers;
        public bool WillDeconstruct;
        public bool IsDeconstructed;
        public Rectangle DrawRect;
        public Rectangle CollRect;

        public void Fix(Vector2 position)
        {
            BottomFloor = 1;
            TopFloor = Game1.MyCallcenter.TopFloor;
            Position = new Vector2(position.X, Generals.GetPositionFromFloor(BottomFloor));
        }

        public void Update(GameTime gameTime, int index)
        {
            if (IsDeconstructed)
            {
                return;
            }
            if (WillDeconstruct && !IsAnyoneUsing(index))
            {
                IsDeconstructed = true;
                DrawRect = CollRect = Rectangle.Empty;
                Game1.MyCallcenter.DetermineBuildingFillers();
                return;
            }

            DrawRect = CollRect = new Rectangle((int)Position.X, Generals.GetPositionFromFloor(TopFloor), Generals.block_Width / 4, (TopFloor - BottomFloor + 1) * Generals.block_Height);

            Move(PassengerUp, -1, index);
            Move(PassengerDown, 1, index);
        }

        /// <summary>
        /// Speeds the riders up towards the top speed and moves them along Y in the direction
        /// given. Riders who are no longer on their way through this tube are dropped.
        /// </summary>
        private void Move(List<FlowTubePassenger> passengers, int direction, int index)
        {
            passengers.RemoveAll(p => !IsRiding(Game1.MyCallcenter.MyWorkers[p.WorkerIndex], index));
            float MaxVelocity = 2.5f + 1.25f * (int)Upgrade;
            for (int i = 0; i < passengers.Count; i++)
            {
                passengers[i].Velocity = Math.Min(passengers[i].Velocity + 0.05f * GameProperties.Game_Speed, MaxVelocity);
                Game1.MyCallcenter.MyWorkers[passengers[i].WorkerIndex].Position.Y += direction * passengers[i].Velocity * GameProperties.Game_Speed;
            }
        }

        private static bool IsRiding(Worker w, int index)
        {
            return w.WalkingTargets.Count > 0 && w.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor && w.WalkingTargets[0].IsFlowTube && w.WalkingTargets[0].AdditionalID == index;
        }

        public void RemoveFromList(int workerIndex)
        {
            PassengerUp.RemoveAll(p => p.WorkerIndex == workerIndex);
            PassengerDown.RemoveAll(p => p.WorkerIndex == workerIndex);
        }

        public int PassengerCount()
        {
            return PassengerUp.Count + PassengerDown.Count;
        }

        /// <summary>
        /// True while any worker's route still runs through this tube, including workers still
        /// walking to it.
        /// </summary>
        public bool IsAnyoneUsing(int index)
        {
            return Game1.MyCallcenter.MyWorkers.Exists(w => w.WalkingTargets.Exists(t => t.TargetObject == Generals.TargetObjectType.Floor && t.IsFlowTube && t.AdditionalID == index));
        }
    }
}
