/*
 * Runs the elevator, flow tube and teleport by calling their Update directly on a small hand-built
 * call center. NewCallcenter places an Operations room on floor 2 at X 2400, one transport of each
 * kind beside the reception and silent sounds, and Hire seats agents at that room's desks. The
 * tests then check a full ride to a desk, that a transport marked for removal goes only once no
 * walking target names it, that upgrades shorten the teleport wait, and that Game_Speed 0 freezes
 * all three. Game_Speed is static, so NewCallcenter sets it back to 1 for every test.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Smooth_Operators;
using Xunit;

/// <summary>
/// Transports on a call center of the reception (floor 1, X 2400..3000) and an operations
/// room above it on floor 2.
/// </summary>
public class TransportTests
{
    static MyCallcenters NewCallcenter()
    {
        // Arrivals ding and teleports hum through the sound pools; fill them with silence.
        SoundEffect silence = new SoundEffect(new byte[320], 8000, AudioChannels.Mono);
        // Ten instances per pool; each is replaced here, so no test plays real audio.
        for (int i = 0; i < 10; i++)
        {
            Assets.SoundPool_ElevatorDing[i] = silence.CreateInstance();
            Assets.SoundPool_Teleport[i] = silence.CreateInstance();
        }
        // A test that ends with speed 0 would otherwise stall the next one.
        GameProperties.Game_Speed = 1;
        Game1.MyCallcenter = new MyCallcenters();
        MyCallcenters cc = Game1.MyCallcenter;
        cc.Game_Time = new DateTime(2012, 6, 27, 7, 0, 0);
        cc.Initialize();
        cc.MyBuildings.Add(new Building());
        // The building is fixed directly, without the shop, so no cash or stats change.
        cc.MyBuildings[1].Fix(new Vector2(2400, Generals.GetPositionFromFloor(2)), Generals.BuildingTypes.Operations);
        cc.MyBuildings[1].BuildingID = 1;
        for (int i = 16; i < 20; i++)
        {
            // Columns are 150 px wide, so X 2400 is column 16 and a 4-column room spans 16-19; row
            // 4 is floor 2's map row, and 2 marks those cells as built, as a purchase does.
            cc.MyMap.layout[4][i] = 2;
        }
        cc.MyElevators.Add(new Transport_Elevator());
        // X 3000 is column 20, just right of the reception that ends at 3000; the tube at 3150
        // takes column 21 and the teleport at 2250 column 15, just left of the reception.
        cc.MyElevators[0].Fix(new Vector2(3000, 0));
        cc.MyFlowTubes.Add(new Transport_FlowTube());
        cc.MyFlowTubes[0].Fix(new Vector2(3150, 0));
        cc.MyTeleports.Add(new Transport_Teleport());
        cc.MyTeleports[0].Fix(new Vector2(2250, 0));
        // Called after all buildings and transports are placed.
        cc.DetermineBuildingFillers();
        return cc;
    }

    static Worker Hire(MyCallcenters cc, int desk)
    {
        cc.MyWorkers.Add(new Worker());
        Worker w = cc.MyWorkers[cc.MyWorkers.Count - 1];
        // Building index 1 is the Operations room; the worker starts at its desk's position.
        w.Fix(Generals.WorkerType.OperationalStaff_CallCenterAgent, cc.MyBuildings[1].Workstations[desk].Position, 1, desk, 0);
        // The desk is marked from both sides, taken and pointing at the worker's index, so the
        // desk and worker agree as they do after a hire in the shop.
        cc.MyBuildings[1].Workstations[desk].Occupied = true;
        cc.MyBuildings[1].Workstations[desk].WorkerListIndex = w.WorkerIndex;
        return w;
    }

    [Fact]
    public void WorkerTakesTheElevatorFromTheStreetToItsDeskOnFloor2()
    {
        MyCallcenters cc = NewCallcenter();
        // With the tube and teleport marked for removal, the test counts on the worker using the
        // elevator for the trip up.
        cc.MyFlowTubes[0].WillDeconstruct = true;
        cc.MyTeleports[0].WillDeconstruct = true;
        Worker w = Hire(cc, 0);
        w.WorkerState = Generals.WorkerStates.Sleeping;
        w.IsInBuilding = false;
        // Outside, right of the building and asleep, with shift hours 6:00 to 20:00 and the clock
        // at 7:00, so the worker should set off for work.
        w.Position = new Vector2(3400, 503);
        w.Time_StartWork = new DateTime(1, 1, 1, 6, 0, 0);
        w.Time_EndsWork = new DateTime(1, 1, 1, 20, 0, 0);

        bool rode = false;
        // Capped at 5000 ticks so a worker that never arrives fails the asserts instead of hanging
        // the test.
        for (int i = 0; i < 5000 && w.WorkerState != Generals.WorkerStates.Working; i++)
        {
            cc.Update(Input.Tick);
            // Caught while still inside the car on floor 2, which proves the ride and not only the
            // arrival.
            rode |= w.IsInElevator && w.Floor() == 2;
        }

        Assert.True(rode);
        Assert.Equal(Generals.WorkerStates.Working, w.WorkerState);
        Assert.Equal(2, w.Floor());
        Assert.Equal(1, cc.MyElevators[0].TotalPassengers);
        // The cart keeps no order once its one passenger got out.
        Assert.Empty(cc.MyElevators[0].CartList[0].TransportOrders);
    }

    [Fact]
    public void DeconstructionWaitsUntilNoRouteUsesTheTransport()
    {
        MyCallcenters cc = NewCallcenter();
        Worker w = Hire(cc, 0);
        w.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Elevator, ElevatorOrder = new Generals.ElevatorOrder { ElevatorIndex = 0, StartFloor = 1, EndFloor = 2 } });
        w.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor, IsFlowTube = true, AdditionalID = 0 });
        w.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Teleport, IsTeleport = true, AdditionalID = 0 });
        // Each of the three targets above names one transport, so each is still in use when
        // marked.
        cc.MyElevators[0].WillDeconstruct = cc.MyFlowTubes[0].WillDeconstruct = cc.MyTeleports[0].WillDeconstruct = true;

        cc.MyElevators[0].Update(Input.Tick, 0);
        cc.MyFlowTubes[0].Update(Input.Tick, 0);
        cc.MyTeleports[0].Update(Input.Tick, 0);
        Assert.False(cc.MyElevators[0].IsDeconstructed || cc.MyFlowTubes[0].IsDeconstructed || cc.MyTeleports[0].IsDeconstructed);
        // 3300 is the right edge of the tube in column 21 (3150 + 150).
        Assert.Equal(3300, cc.Building_Far_Right);

        // With no target naming them, the next update may remove all three.
        w.WalkingTargets.Clear();
        cc.MyElevators[0].Update(Input.Tick, 0);
        cc.MyFlowTubes[0].Update(Input.Tick, 0);
        cc.MyTeleports[0].Update(Input.Tick, 0);
        Assert.True(cc.MyElevators[0].IsDeconstructed && cc.MyFlowTubes[0].IsDeconstructed && cc.MyTeleports[0].IsDeconstructed);
        Assert.Equal(Rectangle.Empty, cc.MyElevators[0].CollRect);
        // Back to 3000, the reception's right edge, once the transports right of it are gone.
        Assert.Equal(3000, cc.Building_Far_Right);
        // A removed elevator stays in the list, only flagged, so the indices of others do not
        // shift.
        Assert.Single(cc.MyElevators);
    }

    [Fact]
    public void TeleportSendsSoonerWithEachUpgrade()
    {
        MyCallcenters cc = NewCallcenter();
        Worker w = Hire(cc, 0);
        int[] ticks = new int[3];
        for (int level = 0; level < 3; level++)
        {
            Transport_Teleport t = cc.MyTeleports[0];
            t.Upgrade = (Generals.Upgrades)level;
            // Put back on floor 1 before each level, since the previous pass left the worker on
            // floor 2.
            w.Position.Y = Generals.GetFloorYPosition(1) + 23;
            w.WalkingTargets.Clear();
            w.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor, Position = new Vector2(0, 2), IsTeleport = true, AdditionalID = 0 });
            // The five passenger lists are read by position, so each gets exactly one entry for
            // this rider, at the same index.
            t.PassengerIndexList.Add(w.WorkerIndex);
            t.PassengerFXAlphaList.Add(0);
            t.PassengerTargetList.Add(2);
            t.PassengerTimerList.Add(TimeSpan.Zero);
            t.PassengerSound.Add(false);
            // The cap of 1000 ticks stops a teleport that never sends from looping forever.
            while (t.PassengerIndexList.Count > 0 && ticks[level] < 1000)
            {
                // The worker must not move while waiting; the jump happens in one update.
                Assert.Equal(Generals.GetFloorYPosition(1) + 23, w.Position.Y);
                t.Update(Input.Tick, 0);
                ticks[level]++;
            }
            // The arrival height, floor 2 plus 30, differs from the floor-1 standing height plus
            // 23.
            Assert.Equal(Generals.GetFloorYPosition(2) + 30, w.Position.Y);
        }
        // The plain teleport takes 179 to 181 ticks; each upgrade only has to be faster than the
        // one before.
        Assert.InRange(ticks[0], 179, 181);
        Assert.True(ticks[1] < ticks[0] && ticks[2] < ticks[1]);
    }

    [Fact]
    public void GameSpeed0HoldsEveryTransport()
    {
        MyCallcenters cc = NewCallcenter();
        Worker inCart = Hire(cc, 0), inTube = Hire(cc, 1), inTeleport = Hire(cc, 2);
        // The same order object goes into the worker's target and the cart's list, so both sides
        // see one order.
        Generals.ElevatorOrder order = new Generals.ElevatorOrder { ElevatorIndex = 0, ElevatorCartIndex = 0, StartFloor = 1, EndFloor = 2, WorkerIndex = inCart.WorkerIndex };
        inCart.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor, IsElevator = true, ElevatorOrder = order });
        inCart.IsInElevator = true;
        Transport_Elevator_Cart cart = cc.MyElevators[0].CartList[0];
        cart.TransportOrders.Add(order);
        cart.PassengerList.Add(inCart.WorkerIndex);
        inTube.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor, Position = new Vector2(0, 2), IsFlowTube = true, GoingUp = true });
        cc.MyFlowTubes[0].PassengerUp.Add(new FlowTubePassenger { WorkerIndex = inTube.WorkerIndex });
        inTeleport.WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor, Position = new Vector2(0, 2), IsTeleport = true });
        Transport_Teleport t = cc.MyTeleports[0];
        t.PassengerIndexList.Add(inTeleport.WorkerIndex);
        t.PassengerFXAlphaList.Add(0);
        t.PassengerTargetList.Add(2);
        t.PassengerTimerList.Add(TimeSpan.Zero);
        t.PassengerSound.Add(false);
        // The car leaves 2 seconds after its doors opened.
        for (int i = 0; i < 130; i++)
        {
            cc.MyElevators[0].Update(Input.Tick, 0);
        }
        Assert.Equal(Generals.ElevatorStates.InTransit, cart.ElevatorState);

        GameProperties.Game_Speed = 0;
        Vector2 cartAt = cart.Position, tubeRiderAt = inTube.Position;
        // 600 frozen ticks are several times the teleport wait above, so any hidden progress would
        // have shown.
        for (int i = 0; i < 600; i++)
        {
            cc.MyElevators[0].Update(Input.Tick, 0);
            cc.MyFlowTubes[0].Update(Input.Tick, 0);
            t.Update(Input.Tick, 0);
        }
        Assert.Equal(cartAt, cart.Position);
        Assert.Equal(tubeRiderAt, inTube.Position);
        Assert.Equal(TimeSpan.Zero, t.PassengerTimerList[0]);

        GameProperties.Game_Speed = 1;
        cc.MyElevators[0].Update(Input.Tick, 0);
        cc.MyFlowTubes[0].Update(Input.Tick, 0);
        t.Update(Input.Tick, 0);
        // A smaller Y is higher on screen, so the cart rose; the rider stays 23 px below the
        // cart's top.
        Assert.True(cart.Position.Y < cartAt.Y && inCart.Position.Y == cart.Position.Y + 23);
        Assert.True(inTube.Position.Y < tubeRiderAt.Y);
        Assert.True(t.PassengerTimerList[0] > TimeSpan.Zero);
    }
}
