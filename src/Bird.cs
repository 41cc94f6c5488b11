/*
 * Simulates one decorative bird that wanders over a wide horizontal strip, where Y = 550 is
 * treated as ground level. Each Update runs a loop. It advances the animation frame, then picks a
 * new random action when the action timer runs out, with the choice depending on the hour. It then
 * applies the current state's movement rule and wraps the bird around the edges. Flying picks a
 * target hop that the building layout (floors, edges, elevators, flow tubes) must accept. Walking
 * birds on a building turn back at elevators and building edges. Crossing the screen edge switches
 * the bird into or out of the Across state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace Smooth_Operators
{
    public class Bird
    {
        /// <summary>
        /// Entries follow the BirdStates order, so (int)State picks one; Across reuses the same
        /// name as Flying.
        /// </summary>
        public string[] StateString = {
                         "flap000", 
                         "peck000",
                         "idle000",
                         "walk000",
                         "sleep000",
                         "flap000"

                         };

        /// <summary>
        /// Two entries, matching the 0 or 1 that isDove can hold.
        /// </summary>
        public string[] BirdTypeString = {
                    "bird",
                    "dove",
            };

        /// <summary>
        /// Frame count per state in BirdStates order; Frame wraps to 0 on reaching it, so Walking
        /// cycles 0..2 and Sleeping stays on 0.
        /// </summary>
        public int[] State_Max_Frame = {
                                            4,  //FLYSTRING
                                            5,
                                            4,
                                            3,   //WALKSTRING              
                                            1,
                                            4
                                        };





        public Vector2 Position;
        public Vector2 Velocity;
        public SpriteEffects Direction;
        public Rectangle CollRect;
        public Rectangle FlockRect;
        /// <summary>
        /// Stays 0 unless the constructor's random draw sets it to 1.
        /// </summary>
        public int isDove;
        /// <summary>
        /// Shift added only to CollRect.Y; Update recomputes it every call, so the constructor's 10
        /// lasts until the first Update.
        /// </summary>
        public float yOffset;

        public enum BirdStates { Flying, Picking, Idling, Walking, Sleeping, Across };
        public BirdStates State;
        public BirdStates NextState;
        public Vector2 TargetPosition;

        public int _building;

        public int Frame;
        TimeSpan FrameTimer;
        TimeSpan ActionTimer;
        /// <summary>
        /// Milliseconds compared against ActionTimer; setting it to 0 forces a new action on the
        /// next Update.
        /// </summary>
        public int Duration;

        Vector2 prevPosition;

        public Bird()
        {
            _building = -1;
            yOffset = 10;
            // 550 is the ground line: Flying, Walking and the yOffset logic all test Y == 550 for
            // the ground.
            Position = new Vector2((float)Generals.rnd.Next(0, 4800), 550);
            Velocity = Vector2.Zero;
            // Next(0, 5) yields 0..4, so a new bird starts in any state except Across.
            State = (BirdStates)Generals.rnd.Next(0, 5);
            ActionTimer = TimeSpan.Zero;
            Duration = Generals.rnd.Next(3000, 10000);


            // Next(0, 9) returns 0..8 and values 5..8 pass, so about 4 in 9 birds are doves; the
            // facing below uses the same odds.
            if (Generals.rnd.Next(0, 9) > 4)
                isDove = 1;

            Direction = SpriteEffects.None;
            if (Generals.rnd.Next(0, 9) > 4)
                Direction = SpriteEffects.FlipHorizontally;


            Frame = Generals.rnd.Next(0, 5);
            // Frame is drawn from 0..4, but Walking has 3 frames and Sleeping 1, so out-of-range
            // picks fall back to 0.
            if (Frame >= State_Max_Frame[(int)State])
                Frame = 0;
            FrameTimer = TimeSpan.Zero;

            CollRect = new Rectangle((int)Position.X + 25, (int)Position.Y + 25, 30, 30);

        }

        public void Update(GameTime gameTime)
        {
            // Elapsed time is added once per Game_Speed step, so at speed 3 a 16 ms tick counts as
            // 48 ms.
            for (int i = 0; i < GameProperties.Game_Speed; i++)
                FrameTimer += gameTime.ElapsedGameTime;

            // At most one frame advance per call; the timer resets to zero rather than subtracting
            // 90, so surplus time is dropped.
            if (FrameTimer.TotalMilliseconds > 90)
            {
                Frame++;
                if (Frame >= State_Max_Frame[(int)State])
                    Frame = 0;
                FrameTimer = TimeSpan.Zero;
            }


            //Change action
            for (int i = 0; i < GameProperties.Game_Speed; i++)
                ActionTimer += gameTime.ElapsedGameTime;

            // Across is exempt: a crossing bird leaves that state only through the wrap-around at
            // the edges below.
            if (ActionTimer.TotalMilliseconds > Duration && State != BirdStates.Across)
            {
                TargetPosition = Vector2.Zero;
                Duration = Generals.rnd.Next(3000, 10000);
                Frame = 0;
                ActionTimer = TimeSpan.Zero;

                // Next(0, 4) gives Flying, Picking, Idling or Walking; the hour checks widen this
                // to Sleeping after 19:00 and force Sleeping after 22:00 and before 05:00.
                State = (BirdStates)(Generals.rnd.Next(0, 4));


                if (Game1.MyCallcenter.Game_Time.TimeOfDay.Hours > 19)
                    State = (BirdStates)(Generals.rnd.Next(0, 5));

                if (Game1.MyCallcenter.Game_Time.TimeOfDay.Hours > 22)
                    State = BirdStates.Sleeping;

                if (Game1.MyCallcenter.Game_Time.TimeOfDay.Hours < 5)
                    State = BirdStates.Sleeping;

                // A flight ends when the bird reaches or rejects its target, which sets Duration
                // to 0, so the timer is pushed far out.
                if (State == BirdStates.Flying)
                    Duration = 100000;

            }


            //State Across
            if (State == BirdStates.Across)
            {
                // A zero target marks a crossing not yet set up; the chosen target X of -1000 or
                // 5000 is never zero, so this runs once per crossing.
                if (TargetPosition == Vector2.Zero)
                {
                    // The bird jumps to a height in -200..199 and keeps it; movement follows
                    // Velocity and Direction, so the target here only records the setup.
                    Position.Y = Generals.rnd.Next(-200, 200);
                    TargetPosition.Y = Position.Y;
                    if (Position.X > 4000)
                        TargetPosition.X = -1000;
                    else
                        TargetPosition.X = 5000;
                    
                }
                // Two units per Game_Speed step, in the direction given by Direction.
                Velocity.X = 2;
            }


            if (State == BirdStates.Flying)
            {
                if (TargetPosition == Vector2.Zero)
                {
                    // DeltaY limits the downward hop: Next(-2, DeltaY) times 150 gives, from 550,
                    // a Y of 250, 400 or 550; from 400, 100 to 550; elsewhere up to 300 either
                    // way.
                    int DeltaY = 3;
                    if (Position.Y == 550)
                        DeltaY = 1;
                    if (Position.Y == 400)
                        DeltaY = 2;

                    TargetPosition = new Vector2((float)Generals.rnd.Next((int)Position.X - 500, (int)(Position.X + 500)), Position.Y + (Generals.rnd.Next(-2, DeltaY) * 150));
                    bool okToFly = false;
                    // A raised target counts only if its Y plus 50 is at or below the top floor's
                    // Y and its X lies between the building edges, with its 50x50 box clear of all
                    // elevators and flow tubes.
                    if (TargetPosition.Y + 50 >= Generals.GetFloorYPosition(Game1.MyCallcenter.TopFloor) && TargetPosition.X > Game1.MyCallcenter.Building_Far_Left && TargetPosition.X < Game1.MyCallcenter.Building_Far_Right)
                        okToFly = true;
                    for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
                    {
                        if ((new Rectangle((int)TargetPosition.X, (int)TargetPosition.Y, 50, 50)).Intersects(Game1.MyCallcenter.MyElevators[i].CollRect))
                            okToFly = false;
                    }
                    for (int i = 0; i < Game1.MyCallcenter.MyFlowTubes.Count; i++)
                    {
                        if ((new Rectangle((int)TargetPosition.X, (int)TargetPosition.Y, 50, 50)).Intersects(Game1.MyCallcenter.MyFlowTubes[i].CollRect))
                            okToFly = false;
                    }

                    // Ground targets are always accepted; a rejected one keeps the bird in place,
                    // and Duration 0 lets the next Update choose a new action.
                    if (!okToFly && TargetPosition.Y != 550)
                    {
                        Duration = 0;
                        TargetPosition = Position;
                    }


                    // Clamped after the acceptance check, so the final X stays within 50..4700.
                    if (TargetPosition.X < 50)
                        TargetPosition.X = 50;
                    if (TargetPosition.X > 4700)
                        TargetPosition.X = 4700;

                    if (TargetPosition.X < Position.X)
                        Direction = SpriteEffects.FlipHorizontally;
                    else
                        Direction = SpriteEffects.None;
                }

                // Within 4 units the bird snaps to the target, and Duration 0 ends the flight on
                // the next Update.
                if (Math.Abs((TargetPosition - Position).Length()) < 4)
                {
                    Position = TargetPosition;
                    Duration = 0;
                }
                    
            }

            //State Walking
            if (State == BirdStates.Walking)
            {
                Velocity.Y = 0;
                // Speed is re-rolled each Update, from 0.3 to 0.6 per step.
                Velocity.X = Generals.rnd.Next(3, 7);
                Velocity.X = Velocity.X / 10;
                // Off the ground line the bird walks on a building, so it turns on touching an
                // elevator or before passing a building edge; the right-hand test looks 80 units
                // past Position.X plus one full Update of movement.
                if (Position.Y != 550)
                {
                    if (Direction == SpriteEffects.None)
                    {
                        for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
                        {
                            if (CollRect.Intersects(Game1.MyCallcenter.MyElevators[i].CollRect))
                                Direction = SpriteEffects.FlipHorizontally;
                        }


                        if (Position.X + 80 + (Velocity.X * GameProperties.Game_Speed) > Game1.MyCallcenter.Building_Far_Right)
                        {
                            
                            Direction = SpriteEffects.FlipHorizontally;
                        }
                    }
                    else

                    {

                        for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
                        {
                            if (CollRect.Intersects(Game1.MyCallcenter.MyElevators[i].CollRect))
                                Direction = SpriteEffects.None;
                        }


                        if (Position.X - (Velocity.X * GameProperties.Game_Speed) < Game1.MyCallcenter.Building_Far_Left)
                        {
                            Direction = SpriteEffects.None;
                        }
                    }
                }
            }

            if (State == BirdStates.Picking)
            {
                Velocity = Vector2.Zero;
            }

            if (State == BirdStates.Idling)
            {
                Velocity = Vector2.Zero;
            }
            if (State == BirdStates.Sleeping)
            {
                Velocity = Vector2.Zero;
            }



            

            prevPosition = Position;

            // Y + 50 at or above the top floor's Y gives -20, other off-ground heights -15, and
            // the ground 0.
            if (Position.Y == 550)
                yOffset = 0;
            else if (Position.Y + 50 <= Generals.GetFloorYPosition(Game1.MyCallcenter.TopFloor))
                yOffset = -20;
            else
                yOffset = -15;

            // One move per Game_Speed step; SmoothStep with 0.1 closes part of the remaining gap
            // each step, so flight slows near the target.
            for (int i = 0; i < GameProperties.Game_Speed; i++)
            {
                if (State == BirdStates.Flying)
                    Position = Vector2.SmoothStep(Position, TargetPosition, 0.1f);
                else
                {
                    if (Direction == SpriteEffects.None)
                        Position += Velocity;
                    else
                        Position -= Velocity;
                }
            }


            // On leaving either edge, a crossing bird lands on the ground line as Walking, any
            // other bird starts a crossing, and X jumps to the far side.
            if (Position.X > 4800)
            {
                if (State == BirdStates.Across)
                {
                    Position.Y = 550;
                    State = BirdStates.Walking;
                }
                else
                    State = BirdStates.Across;
                Position.X = -100;
            }
            if (Position.X < -150)
            {
                if (State == BirdStates.Across)
                {
                    Position.Y = 550;
                    State = BirdStates.Walking;
                }
                else
                    State = BirdStates.Across;
                Position.X = 4750;
            }



            // The collision box sits 25 units in from Position and includes yOffset; FlockRect
            // sits 200 up and left of it.
            CollRect.X = (int)Position.X + 25;
            CollRect.Y = (int)Position.Y + 25 + (int)yOffset;

            FlockRect.X = CollRect.X - 200;
            FlockRect.Y = CollRect.Y - 200;

            // State may have changed above, for example Across with 4 frames into Walking with 3,
            // so Frame is clamped again.
            if (Frame >= State_Max_Frame[(int)State])
                Frame = 0;

        }

        /// <summary>
        /// Angle in radians from -π to π, measured from +X; AngleToV2 turns an angle and length
        /// back into a vector.
        /// </summary>
        public float V2ToAngle(Vector2 direction)
        {
            return (float)Math.Atan2((double)direction.Y, (double)direction.X);
        }

        public Vector2 AngleToV2(float angle, float length)
        {
            Vector2 direction = Vector2.Zero;
            direction.X = (float)Math.Cos(angle) * length;
            direction.Y = (float)Math.Sin(angle) * length;
            return direction;
        }
    }
}
