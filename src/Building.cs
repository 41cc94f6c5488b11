/*
 * Models one grid block of the tower and the desks inside it. Fix prepares a block for a grid
 * position, and Fix on each WorkStation places its desk relative to that block. Building.Update
 * runs every frame. It animates the door and caps Deteriorate. For each desk whose Health has
 * reached zero, it registers that desk once in the call center's broken-workstation list, plays an
 * explosion sound placed relative to the camera, and warns when no IT worker is hired. It then
 * steps the smoke and explosion frames. WorkStation also keeps a randomised trash layout that is
 * drawn according to TrashAmount.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    public class Building
    {
        public int HandyMan_AssignedID;
        public float Deteriorate;

        public Vector2 Position;
        public Vector2 PositionGrid;
        public Generals.BuildingTypes BuildingType;
        public Generals.Upgrades BuildingUpgrade;
        public Rectangle CollRect;
        public WorkStation[] Workstations;
        public bool Alive;
        public int WorkerListIndex;
        public int Floor;
        public float Door_Width = 1f;
        public bool IsFarLeft;
        public bool IsFarRight;
        public bool IsTop;
        public int BuildingID;
        public int Custs;
        public int TotalCusts;
        public int[] Acc = { -1, -1, -1 };
        public bool Door_Open;
        public int ClientListID;
        public string str_BuildingIndex;
        public List<int> OccupyingWorkers;
        public Building()
        {

        }

        /// <summary>
        /// Capacity grows by four for each upgrade step: an upgrade whose enum value is 0 allows 4
        /// customers, and one whose value is 2 allows 4 + 8 = 12.
        /// </summary>
        public int Max_Custs()
        {
            return 4 + 4 * (int)BuildingUpgrade;
        }

        public bool HasRoom()
        {
            // The comparison is strict, so a block holding 12 of 12 customers reports no room.
            if (Custs < Max_Custs())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets the block for reuse at a grid position. str_BuildingIndex is built from Level1,
        /// the upgrade level BuildingUpgrade is set back to.
        /// </summary>
        public void Fix(Vector2 GridPos, Generals.BuildingTypes bt)
        {
            // The two enum numbers are joined as text, not added, so a type numbered 3 with a
            // level numbered 0 gives the key "30".
            str_BuildingIndex = ((int)bt).ToString() + ((int)Generals.Upgrades.Level1).ToString();
            Door_Open = false;
            Door_Width = 1f;
            Custs = 0;
            BuildingType = bt;
            Position = GridPos;
            PositionGrid = Position;
            CollRect = new Rectangle((int)Position.X, (int)Position.Y, Generals.block_Width, Generals.block_Height);
            BuildingUpgrade = Generals.Upgrades.Level1;
            // Four desk slots are always allocated, but they are filled only for types below
            // BigOffice; for other types the slots stay null.
            Workstations = new WorkStation[4];
            WorkerListIndex = -1;
            Alive = true;

            // Floor counts whole block heights between Y and 450, plus one: Y = 450 gives floor 1,
            // and Y = 450 - block_Height gives floor 2. Integer division drops any remainder, and
            // Math.Abs makes positions below 450 count upward too.
            Floor = (Math.Abs((int)Position.Y - 450) / Generals.block_Height) + 1;

            // Update makes this same type test before touching Workstations, because for larger
            // types the array holds only nulls.
            if ((int)BuildingType < (int)Generals.BuildingTypes.BigOffice)
            {
                for (int Desk_Index = 0; Desk_Index < 4; Desk_Index++)
                {
                    Workstations[Desk_Index] = new WorkStation();
                    Workstations[Desk_Index].Fix(Position, Desk_Index);
                }
            }

            OccupyingWorkers = new List<int>();
        }

        public void Update(GameTime gameTime)
        {
            // While Door_Open is set, the width shrinks. When it reaches zero it is clamped and
            // the flag is cleared, so the block below starts growing it back in the same call. At
            // Game_Speed 1 the shrink takes 17 updates (1 / 0.06) and the regrowth 20 (1 / 0.05).
            if (Door_Open == true)
            {
                if (Door_Width > 0f)
                {
                    Door_Width -= 0.06f * GameProperties.Game_Speed;
                }
                if(Door_Width <= 0f)
                {
                    Door_Width = 0f;
                    Door_Open = false;
                }
            }
            if (Door_Open == false)
            {
                if (Door_Width < 1f)
                {
                    Door_Width += 0.05f * GameProperties.Game_Speed;
                }
                if (Door_Width > 1f)
                {
                    Door_Width = 1f;
                }
            }

            // Only an upper cap is applied here; nothing in this method lowers Deteriorate.
            if (Deteriorate > 1f)
            {
                Deteriorate = 1f;
            }

            // Only types that received desks in Fix are scanned, which keeps this loop away from
            // the null slots.
            if ((int)BuildingType < (int)Generals.BuildingTypes.BigOffice)
            {
                for (int Workstation_Index = 0; Workstation_Index < Workstations.Length; Workstation_Index++)
                {
                    if (Workstations[Workstation_Index].Health <= 0)
                    {
                        // The desk is identified by the pair (BuildingID, desk index) packed into
                        // a Vector2. The search stops a broken desk from being added, exploded and
                        // announced again on every frame.
                        bool Found = false;
                        for (int i = 0; i < Game1.MyCallcenter.MyBrokenWorkstations.Count; i++)
                        {
                            if (Game1.MyCallcenter.MyBrokenWorkstations[i] == new Vector2(BuildingID, Workstation_Index))
                            {
                                Found = true;
                                break;
                            }
                        }
                        // On first detection only, the desk is registered, its explosion animation
                        // restarts at frame 0, and the sound plays.
                        if (Found == false)
                        {
                            Game1.MyCallcenter.MyBrokenWorkstations.Add(new Vector2(BuildingID, Workstation_Index));
                            Workstations[Workstation_Index].Explosion_Index = 0;
                            Workstations[Workstation_Index].SoundExplode();
                            bool Has_IT = false;
                            // The warning depends only on whether any worker of the IT type
                            // exists, not on whether one is free or assigned.
                            for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                            {
                                if (Game1.MyCallcenter.MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                                {
                                    Has_IT = true;
                                    break;
                                }
                            }

                            if (Has_IT == false)
                            {
                                Messages.AddMessage("Broken workstation!",
                                 "One of your workstations is broken." + "\n" +
                                 "You need to hire IT Staff to take care of this." + "\n" +
                                 "A broken workstation is not productive!", 2, true, true, "Tips!", Generals.WorkerType.Receptionist);
                            }
                        }

                        // The animation advances every frame for each broken desk, both newly
                        // found and already registered ones.
                        if (Workstations[Workstation_Index].Health <= 0)
                        {
                            Workstations[Workstation_Index].Explosion_Timer += gameTime.ElapsedGameTime;
                            // Milliseconds is the milliseconds component of the TimeSpan, not its
                            // total. Because the timer is reset at each step it stays under a
                            // second, so a frame step happens once more than 80 ms has gathered.
                            // Smoke loops through frames 0 to 7, and the explosion stops at frame
                            // 7.
                            if (Workstations[Workstation_Index].Explosion_Timer.Milliseconds > 80)
                            {
                                Workstations[Workstation_Index].Smoke_Index += 1;
                                if (Workstations[Workstation_Index].Smoke_Index >= 8)
                                {
                                    Workstations[Workstation_Index].Smoke_Index = 0;
                                }
                                if (Workstations[Workstation_Index].Explosion_Index < 7)
                                {
                                    Workstations[Workstation_Index].Explosion_Index += 1;
                                }
                                Workstations[Workstation_Index].Explosion_Timer = TimeSpan.Zero;
                            }
                        }
                    }
                }
            }
        }
    }

    public class WorkStation
    {
        /// <summary>
        /// There are ten fixed scatter offsets for trash pieces, each with a random sprite variant
        /// and its key suffix cached as text so drawing needs no formatting.
        /// </summary>
        private Vector2[] Trash_Pos = new Vector2[10];
        private List<int> Trash_Index = new List<int>(10);
        private List<string> Trash_Index_Str = new List<string>(10);

        public TimeSpan Explosion_Timer;
        public int Smoke_Index;
        public int Explosion_Index;

        public Vector2 Position;
        public Rectangle CollRect;
        public bool Occupied;
        public bool WorkerPresent;
        public int WorkerListIndex;
        public float TrashAmount;
        public bool JanitorAssigned;
        public bool ITAssigned;
        public float Health;

        public WorkStation()
        {
            for (int i = 0; i < 10; i++)
            {
                // Next has an exclusive upper bound, so variants run 0 to 9 and keys run from
                // "Trash_00" to "Trash_09". X offsets run from -64 to 79 and Y offsets from 62 to
                // 74.
                Trash_Index.Add(Generals.rnd.Next(0, 10));
                Trash_Index_Str.Add(Trash_Index[i].ToString());
                Trash_Pos[i] = new Vector2(Generals.rnd.Next(-64, 80), Generals.rnd.Next(62, 75));
            }
        }

        public void DrawTrash(SpriteBatch spriteBatch)
        {
            // TrashAmount is clamped into 0 to 11 here on every draw, so the stored value is
            // corrected as a side effect.
            if (TrashAmount < 0f)
            {
                TrashAmount = 0f;
            }
            if (TrashAmount > 11)
            {
                TrashAmount = 11;
            }
            int AllTrash = 10;
            // Each piece i gets alpha TrashAmount - i, so earlier pieces are fully opaque and the
            // last one fades in. For TrashAmount 2.5, Alpha is [2.5, 1.5, 0.5] and three pieces
            // are drawn, the third at half strength. At 0, a single piece is drawn with alpha 0.
            float[] Alpha = new float[(int)TrashAmount + 1];

            for (int i = 0; i < TrashAmount; i++)
            {
                Alpha[i] = TrashAmount - i;
            }

            // At 10 or more, all ten positions are drawn, because the layout arrays hold only ten
            // entries.
            if (TrashAmount < 10)
            {
                AllTrash = (int)TrashAmount + 1;
            }

            for (int i = 0; i < AllTrash; i++)
            {
                spriteBatch.Draw(Assets.AllBuildings, Trash_Pos[i] + Position, Assets.AllBuildings_Pos["Trash_0" + Trash_Index_Str[i]], Color.White * Alpha[i]);
            }
        }

        /// <summary>
        /// Each desk gets a random starting Health from 10 to 15. Desks sit 120 units apart,
        /// starting 100 units right of the block, so desk 3 is at +460, +55.
        /// </summary>
        public void Fix(Vector2 ParentPosition, int DeskIndex)
        {
            TrashAmount = 0f;
            Health = Generals.rnd.Next(10, 16);
            Position = ParentPosition + new Vector2(100 + (120 * DeskIndex), 55);
            CollRect = new Rectangle((int)Position.X, (int)Position.Y, 40, 50);
            Occupied = false;
            WorkerPresent = false;
            WorkerListIndex = -1;
        }

        /// <summary>
        /// Move recomputes only the placement. Health, trash and occupancy are kept, unlike in Fix.
        /// </summary>
        public void Move(Vector2 ParentPosition, int DeskIndex)
        {
            Position = ParentPosition + new Vector2(100 + (120 * DeskIndex), 55);
            CollRect = new Rectangle((int)Position.X, (int)Position.Y, 40, 50);
        }

        /// <summary>
        /// The result is worked out from the worker list rather than from the WorkerPresent field.
        /// An assigned worker in any state other than Working counts as absent.
        /// </summary>
        public bool isWorkerPresent
        {
            get
            {
                try
                {
                    // -1 is no worker. Any lookup exception also counts as no worker.
                    if (WorkerListIndex >= 0)
                    {
                        if (Game1.MyCallcenter.MyWorkers[WorkerListIndex].WorkerState == Generals.WorkerStates.Working)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return false;

            }
        }

        /// <summary>
        /// The pan comes from the desk's horizontal offset from the camera centre, and the volume
        /// falls with distance. Both axes are scaled to -1..1 by half the view size. Volume is then
        /// 1 minus the length of that vector, clamped and multiplied by the master sound volume.
        /// </summary>
        public void SoundExplode()
        {
            float Pan = 0f;
            float PosX = 0f;
            float PosY = 0f;
            float Volume = 0f;

            Vector2 CameraRelative = Game1.camera.Position + new Vector2(Game1.camera.CurSize.X / 2, Game1.camera.CurSize.Y / 2);
            PosX = Position.X - CameraRelative.X;
            PosY = Position.Y - CameraRelative.Y;

            Position.Length();
            CameraRelative.Length();

            PosX = PosX / (Game1.camera.CurSize.X / 2);
            PosY = PosY / (Game1.camera.CurSize.Y / 2);

            if (PosX < -1f)
            {
                PosX = -1f;
            }
            if (PosX > 1f)
            {
                PosX = 1f;
            }

            if (PosY < -1f)
            {
                PosY = -1f;
            }
            if (PosY > 1f)
            {
                PosY = 1f;
            }

            // Example: a desk level with the camera centre and a quarter view-width to the right
            // gives PosX 0.5, so pan 0.5 and volume 0.5. At half a view-width or more, the volume
            // is 0 and nothing plays.
            Pan = PosX;

            Vector2 RelativeChanged = new Vector2(PosX, PosY);
            Volume = 1f - RelativeChanged.Length();

            if (Volume < 0f)
            {
                Volume = 0f;
            }
            if (Volume > 1f)
            {
                Volume = 1f;
            }


            Volume = Volume * GameProperties.MasterVolume_Sound;

            // The sound is played with no pitch change, and only when it would be audible.
            if (Volume > 0)
            {
                Assets.SFX_Explosion.Play(Volume, 0f, Pan);
            }
        }
    }
}
