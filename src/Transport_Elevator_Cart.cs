using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// One car in an elevator shaft. At rest on floor f its Position.Y is the top of that floor,
    /// and riders stand 23 px lower, on the floor's walking line. It serves TransportOrders
    /// oldest first: to the first order's start floor until that worker is on board, then to its
    /// end floor, stopping on the way where a rider gets off or a waiting order going the same way
    /// gets on. Workers board and leave only while it is Waiting.
    /// </summary>
    public class Transport_Elevator_Cart
    {
        public Vector2 Position;
        public int TargetFloor;
        public Generals.ElevatorStates ElevatorState = Generals.ElevatorStates.Waiting;
        public List<int> PassengerList = new List<int>();
        public List<Generals.ElevatorOrder> TransportOrders = new List<Generals.ElevatorOrder>();
        public int MaxPassengers = 3;
        public float Velocity = 2f;
        public TimeSpan StopTimer;

        public int Floor
        {
            get { return Generals.GetFloorFromPosition(Position.Y); }
        }

        public void Fix(Vector2 position)
        {
            Position = position;
            TargetFloor = Floor;
        }

        public void Update(GameTime gameTime, int elevatorIndex, int cartIndex, int bottomFloor, int topFloor)
        {
            List<Worker> MyWorkers = Game1.MyCallcenter.MyWorkers;

            // Orders and riders whose worker no longer heads for this car (quit, new route) are
            // dropped, so the car never waits for them and a dropped rider walks on its floor again.
            TransportOrders.RemoveAll(o => !IsOnTrip(MyWorkers[o.WorkerIndex], elevatorIndex, cartIndex));
            for (int i = PassengerList.Count - 1; i >= 0; i--)
            {
                if (!IsOnTrip(MyWorkers[PassengerList[i]], elevatorIndex, cartIndex))
                {
                    MyWorkers[PassengerList[i]].IsInElevator = false;
                    PassengerList.RemoveAt(i);
                }
            }

            if (ElevatorState == Generals.ElevatorStates.Waiting)
            {
                for (int i = 0; i < GameProperties.Game_Speed; i++)
                {
                    StopTimer += gameTime.ElapsedGameTime;
                }

                int Goal = Floor;
                // Leaves 2 seconds after the doors opened or someone got on or off, once every
                // rider has walked in.
                if (TransportOrders.Count > 0 && StopTimer.TotalSeconds > 2 && !PassengerList.Exists(p => MyWorkers[p].WalkingTargets[0].TargetObject == Generals.TargetObjectType.ElevatorCart))
                {
                    Generals.ElevatorOrder First = TransportOrders[0];
                    Goal = PassengerList.Contains(First.WorkerIndex) ? First.EndFloor : First.StartFloor;
                    int Step = Math.Sign(Goal - Floor);
                    for (int f = Floor + Step; f != Goal; f += Step)
                    {
                        // Same direction rule as the worker's boarding check, which judges by
                        // the first order.
                        if (TransportOrders.Exists(o => PassengerList.Contains(o.WorkerIndex) ? o.EndFloor == f : o.StartFloor == f && PassengerList.Count < MaxPassengers && o.EndFloor > f == First.EndFloor > f))
                        {
                            Goal = f;
                            break;
                        }
                    }
                }
                // A car outside the shaft's floors (an upgrade car above a one-floor shaft) goes
                // to the nearest one.
                TargetFloor = MathHelper.Clamp(Goal, bottomFloor, topFloor);
                if (TargetFloor != Floor)
                {
                    ElevatorState = Generals.ElevatorStates.InTransit;
                }
            }
            else
            {
                float TargetY = Generals.GetPositionFromFloor(TargetFloor);
                float Move = Velocity * GameProperties.Game_Speed;
                if (Math.Abs(TargetY - Position.Y) <= Move)
                {
                    Position.Y = TargetY;
                    ElevatorState = Generals.ElevatorStates.Waiting;
                    StopTimer = TimeSpan.Zero;
                    Generals.Play_ElevatorDing(Position);
                }
                else
                {
                    Position.Y += Math.Sign(TargetY - Position.Y) * Move;
                }
            }

            // Riders move with the car; the worker code never moves them vertically.
            for (int i = 0; i < PassengerList.Count; i++)
            {
                MyWorkers[PassengerList[i]].Position.Y = Position.Y + 23;
            }
        }

        /// <summary>
        /// True while the worker waits for, walks into or rides this car: its current target is
        /// the car itself or the floor it rides to.
        /// </summary>
        private static bool IsOnTrip(Worker w, int elevatorIndex, int cartIndex)
        {
            return w.WalkingTargets.Count > 0 && (w.WalkingTargets[0].TargetObject == Generals.TargetObjectType.ElevatorCart || w.WalkingTargets[0].IsElevator && w.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor)
                && w.WalkingTargets[0].ElevatorOrder.ElevatorIndex == elevatorIndex && w.WalkingTargets[0].ElevatorOrder.ElevatorCartIndex == cartIndex;
        }
    }
}
