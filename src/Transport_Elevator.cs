using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// A one-column shaft from BottomFloor to TopFloor (DetermineBuildingFillers keeps TopFloor
    /// at the building's top). Workers order a car at the shaft; each upgrade adds a car.
    /// </summary>
    public class Transport_Elevator
    {
        public Vector2 PositionTop;
        public Vector2 PositionBottom;
        public int BottomFloor;
        public int TopFloor;
        public Generals.Upgrades Upgrades;
        public List<Transport_Elevator_Cart> CartList = new List<Transport_Elevator_Cart>();

        /// <summary>
        /// Running cost of the trips since the last day change, billed and zeroed there.
        /// </summary>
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
            PositionBottom = new Vector2(position.X, Generals.GetPositionFromFloor(BottomFloor));
            PositionTop = PositionBottom;
            CartList.Add(new Transport_Elevator_Cart());
            CartList[0].Fix(PositionBottom);
        }

        /// <summary>
        /// Deconstruction, asked for by WillDeconstruct, is done here once nobody uses the shaft.
        /// The entry stays in the list, since workers hold transports by index.
        /// </summary>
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

            PositionTop.Y = Generals.GetPositionFromFloor(TopFloor);
            DrawRect = CollRect = new Rectangle((int)PositionTop.X, (int)PositionTop.Y, Generals.block_Width / 4, (TopFloor - BottomFloor + 1) * Generals.block_Height);

            for (int i = 0; i < CartList.Count; i++)
            {
                CartList[i].Update(gameTime, index, i, BottomFloor, TopFloor);
            }
        }

        /// <summary>
        /// Gives the order to the car with the fewest orders, the nearest one on a tie, and
        /// returns that car's index.
        /// </summary>
        public int OrderElevatorAndReturnCartID(Generals.ElevatorOrder order)
        {
            int Cart = Enumerable.Range(0, CartList.Count).OrderBy(i => CartList[i].TransportOrders.Count * 100 + System.Math.Abs(CartList[i].Floor - order.StartFloor)).First();
            order.ElevatorCartIndex = Cart;
            CartList[Cart].TransportOrders.Add(order);
            return Cart;
        }

        /// <summary>
        /// True while any worker's route still holds this elevator, including workers still
        /// walking to it.
        /// </summary>
        public bool IsAnyoneUsing(int index)
        {
            return Game1.MyCallcenter.MyWorkers.Exists(w => w.WalkingTargets.Exists(t => (t.TargetObject == Generals.TargetObjectType.Elevator || t.TargetObject == Generals.TargetObjectType.ElevatorCart || t.IsElevator) && t.ElevatorOrder.ElevatorIndex == index));
        }
    }
}
