using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// Sends each queued worker to its floor after a charge time: 3 seconds, one less per upgrade.
    /// The five Passenger lists run in parallel, one entry per queued worker.
    /// </summary>
    public class Transport_Teleport
    {
        public Vector2 Position;
        public int BottomFloor;
        public int TopFloor;
        public Generals.Upgrades Upgrade;
        public List<int> PassengerIndexList = new List<int>();
        public List<float> PassengerFXAlphaList = new List<float>();
        public List<int> PassengerTargetList = new List<int>();
        public List<TimeSpan> PassengerTimerList = new List<TimeSpan>();
        public List<bool> PassengerSound = new List<bool>();
        public float Cost;
        public int TotalPassengers;
        public bool WillDeconstruct;
        public bool IsDeconstructed;
        public Rectangle DrawRect;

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
                DrawRect = Rectangle.Empty;
                Game1.MyCallcenter.DetermineBuildingFillers();
                return;
            }

            DrawRect = new Rectangle((int)Position.X, Generals.GetPositionFromFloor(TopFloor), Generals.block_Width / 4, (TopFloor - BottomFloor + 1) * Generals.block_Height);

            double Duration = 3 - (int)Upgrade;
            for (int i = PassengerIndexList.Count - 1; i >= 0; i--)
            {
                Worker MyWorker = Game1.MyCallcenter.MyWorkers[PassengerIndexList[i]];
                // Only a worker whose current target is the floor through this teleport is sent;
                // anyone else is dropped from the queue.
                bool IsDone = !(MyWorker.WalkingTargets.Count > 0 && MyWorker.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor && MyWorker.WalkingTargets[0].IsTeleport && MyWorker.WalkingTargets[0].AdditionalID == index);
                if (!IsDone)
                {
                    for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                    {
                        PassengerTimerList[i] += gameTime.ElapsedGameTime;
                    }
                    // The effect fades in over the first half; the sound plays at the half.
                    PassengerFXAlphaList[i] = (float)Math.Min(1, PassengerTimerList[i].TotalSeconds / (Duration / 2));
                    if (PassengerFXAlphaList[i] == 1 && !PassengerSound[i])
                    {
                        PassengerSound[i] = true;
                        Generals.Play_Teleport(MyWorker.Position);
                    }
                    if (PassengerTimerList[i].TotalSeconds >= Duration)
                    {
                        // The worker clears its target only when Y is exactly its floor line
                        // plus 30.
                        MyWorker.Position.Y = Generals.GetFloorYPosition(PassengerTargetList[i]) + 30;
                        IsDone = true;
                    }
                }
                if (IsDone)
                {
                    PassengerIndexList.RemoveAt(i);
                    PassengerFXAlphaList.RemoveAt(i);
                    PassengerTargetList.RemoveAt(i);
                    PassengerTimerList.RemoveAt(i);
                    PassengerSound.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The effect's alpha for a queued worker, 0 for any other.
        /// </summary>
        public float GetWorkerListAlpha(int workerIndex)
        {
            int i = PassengerIndexList.IndexOf(workerIndex);
            return i < 0 ? 0 : PassengerFXAlphaList[i];
        }

        /// <summary>
        /// True while any worker's route still runs through this teleport, including workers
        /// still walking to it.
        /// </summary>
        public bool IsAnyoneUsing(int index)
        {
            return Game1.MyCallcenter.MyWorkers.Exists(w => w.WalkingTargets.Exists(t => t.IsTeleport && t.AdditionalID == index));
        }
    }
}
