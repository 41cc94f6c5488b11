/*
 * Runs the shop in two stages. While browsing, PCButtons holds the category and item buttons and a
 * click picks an item. While placing, every Update re-checks the item against the cursor, and a
 * click either buys it or shows the stored reason. All state is static: ActiveCategory and
 * ActiveItem index the parallel tables below, CollPoint carries the building and slot found by the
 * checks into Purchase and DrawSelector, and IsLegal carries Update's verdict to both draw
 * methods. Purchase must follow a PlacementLegality call on the same cursor, because it reads the
 * cursor and map positions and CollPoint written there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    /// <summary>
    /// The shop: browse categories and items, then place buildings, transports, staff and
    /// accessories on the grid under the cursor. Category buttons use the PCButtons category
    /// "ShopMenu" (IDs 0-9, close/cancel is 10), item buttons "ShopMenu_Sub" (ID = item).
    /// </summary>
    public static class ShopMenu
    {
        #region Tables
        /// <summary>
        /// Ten slots because Assets sizes its shop textures from this length; only 0-5 are used.
        /// </summary>
        public static string[] ShopName_Categories = new string[] { "Buildings", "Transportation", "Operational Staff", "Office Staff", "Service Staff", "Accessories", "", "", "", "" };

        /// <summary>
        /// [category][item]. Row 0 follows BuildingTypes, rows 2-4 give WorkerType = category * 10
        /// + item, row 5 is Building.Acc. Accessory names are singular: thoughts add the "s".
        /// </summary>
        public static string[][] ShopName_Items = new string[][] {
            new string[] { "Operations", "Service", "Office", "Cafe", "Sanitary", "Recreation" },
            new string[] { "Elevator", "FlowTube", "Teleport" },
            new string[] { "IB Agent", "OB Agent", "BO Agent", "L2 Agent", "Ops. Manager", "Ops. Coach" },
            new string[] { "Account Manager", "Project Manager", "Human Resources" },
            new string[] { "Janitor", "IT Tech", "Handyman" },
            new string[] { "Flower", "Water Cooler", "Bookshelf", "Vending Machine", "Coffee Machine" },
            new string[0], new string[0], new string[0], new string[0] };

        /// <summary>
        /// Rooms and transports sit below their first upgrade (Generals.UpgradeCost_*), staff
        /// below their first education.
        /// </summary>
        public static int[][] ShopName_ItemPrice = new int[][] {
            new int[] { 4000, 3000, 3000, 2500, 2000, 3500 },
            new int[] { 3000, 12000, 20000 },
            new int[] { 500, 500, 500, 750, 1000, 1000 },
            new int[] { 1000, 1000, 1000 },
            new int[] { 250, 500, 500 },
            new int[] { 100, 250, 400, 750, 1000 },
            new int[0], new int[0], new int[0], new int[0] };

        /// <summary>
        /// Salary per day. Upgrades and seniority are added on top and the salary slider stops
        /// at 100.
        /// </summary>
        public static int[][] ShopName_Salary = new int[][] {
            new int[6], new int[3],
            new int[] { 30, 30, 30, 40, 50, 50 },
            new int[] { 60, 60, 50 },
            new int[] { 20, 40, 30 },
            new int[5], new int[0], new int[0], new int[0], new int[0] };

        /// <summary>
        /// Built by StartUnlocks so that Reset can rebuild exactly the same starting flags.
        /// </summary>
        public static bool[][] ShopName_ItemIsUnlocked = StartUnlocks();

        /// <summary>
        /// Unlockables only ever sets flags; what it never unlocks (row 0, the elevator and the
        /// first three agents) starts open.
        /// </summary>
        static bool[][] StartUnlocks()
        {
            // Builds fresh arrays on each call, so flags set during one game stay out of the next
            // game's table after Reset.
            return new bool[][] {
                new bool[] { true, true, true, true, true, true },
                new bool[] { true, false, false },
                new bool[] { true, true, true, false, false, false },
                new bool[3], new bool[3], new bool[5],
                new bool[0], new bool[0], new bool[0], new bool[0] };
        }
        #endregion

        #region State
        public static int ActiveCategory = 0;
        /// <summary>
        /// -1 means no item is chosen, and DrawSelector draws nothing then. SelectItem sets a real
        /// index before ShopState becomes Placing, and Draw relies on that when it indexes the
        /// tables in the placing view.
        /// </summary>
        public static int ActiveItem = -1;
        public static Generals.ShopStates ShopState = Generals.ShopStates.Selecting;
        public static Generals.ShopMenuStates ShopMenuState = Generals.ShopMenuStates.MainMenu;
        public static Generals.GameMenuStates GameMenuState = Generals.GameMenuStates.ShopMenu;
        /// <summary>
        /// Building index and workstation (or accessory slot) found by the legality checks.
        /// </summary>
        public static Point CollPoint = new Point(-1, -1);
        /// <summary>
        /// Written by each legality check before it returns false. It is shown both under the
        /// placing title in Draw and in the "Sorry" message on a refused click.
        /// </summary>
        public static string PlacementIsIllegal_Reason = "";
        /// <summary>
        /// Set only by Update while placing. Draw and DrawSelector read it, so a frame's preview
        /// colour follows the most recent Update.
        /// </summary>
        static bool IsLegal;
        #endregion

        #region Methods

        /// <summary>
        /// New game: start unlocks and a closed shop.
        /// </summary>
        public static void Reset()
        {
            // Rebuilding the table, instead of clearing flags, also restores the items that start
            // open.
            ShopName_ItemIsUnlocked = StartUnlocks();
            ActiveCategory = 0;
            ActiveItem = -1;
            ShopState = Generals.ShopStates.Selecting;
            ShopMenuState = Generals.ShopMenuStates.MainMenu;
            GameMenuState = Generals.GameMenuStates.ShopMenu;
            CollPoint = new Point(-1, -1);
            PlacementIsIllegal_Reason = "";
        }

        public static void AddShopButtons()
        {
            PCButtons.ClearButtons("ShopMenu");
            // Only non-empty names get a button, so six category buttons are stacked 55 px apart:
            // category 0 at y 110 and category 5 at y 385.
            for (int i = 0; i < ShopName_Categories.Length; i++)
            {
                if (ShopName_Categories[i] != "")
                {
                    PCButtons.AddButton(i, new Rectangle(40, 110 + i * 55, 240, 50), "ShopMenu");
                }
            }
            // The close button is added after the categories. Update and Draw tell it apart by its
            // ID of 10.
            PCButtons.AddCloseButton("ShopMenu");
        }

        public static void AddShopSubButtons()
        {
            // Clearing first keeps buttons of a previously opened category from lingering. In the
            // main menu the sub list stays empty.
            PCButtons.ClearButtons("ShopMenu_Sub");
            if (ShopMenuState == Generals.ShopMenuStates.SubMenu)
            {
                for (int i = 0; i < ShopName_Items[ActiveCategory].Length; i++)
                {
                    // Item i sits beside the category column at x 330, y 110 + i * 55. The six
                    // operational staff reach y 385.
                    PCButtons.AddButton(i, new Rectangle(330, 110 + i * 55, 240, 50), "ShopMenu_Sub");
                }
            }
        }

        public static void Update(GameTime gameTime)
        {
            // The hovered category ID is kept in MenuTmpIndex. Draw highlights with it too, and ID
            // 10 marks the close button.
            GameProperties.MenuTmpIndex = PCButtons.MouseOver("ShopMenu");
            bool Clicked = PCButtons.isClicked("ShopMenu");

            #region Close / Cancel
            // Escape works like the close button. From placing it only cancels back to browsing,
            // and both button sets are rebuilt because SelectItem cleared them. ActiveCategory and
            // the sub menu state are unchanged, so the same item list reopens.
            if ((Clicked && GameProperties.MenuTmpIndex == 10) || Generals.KeyPressed(Keys.Escape))
            {
                if (ShopState == Generals.ShopStates.Placing)
                {
                    ShopState = Generals.ShopStates.Selecting;
                    AddShopButtons();
                    AddShopSubButtons();
                }
                else
                {
                    // From browsing the shop closes and play resumes. The next opening starts at
                    // the category list.
                    GameProperties.PlayState = Generals.PlayStates.Playing;
                    ShopMenuState = Generals.ShopMenuStates.MainMenu;
                    PCButtons.ClearButtons("ShopMenu");
                    PCButtons.ClearButtons("ShopMenu_Sub");
                }
                ActiveItem = -1;
                GameProperties.prevMouse = Mouse.GetState();
                // Leaving here keeps the browsing and placing blocks from acting on the same
                // frame's input.
                return;
            }
            #endregion

            #region Browsing
            if (ShopState == Generals.ShopStates.Selecting)
            {
                if (Clicked)
                {
                    // The close ID 10 returned above, so this is always one of the six category
                    // IDs.
                    ActiveCategory = GameProperties.MenuTmpIndex;
                    ShopMenuState = Generals.ShopMenuStates.SubMenu;
                    AddShopSubButtons();
                    GameProperties.prevMouse = Mouse.GetState();
                }
                else if (PCButtons.isClicked("ShopMenu_Sub"))
                {
                    // The else means an item click is looked at only when no category button was
                    // clicked in this frame.
                    SelectItem(PCButtons.MouseOver("ShopMenu_Sub"));
                    GameProperties.prevMouse = Mouse.GetState();
                }
            }
            #endregion

            #region Placing
            // A successful SelectItem above switches to Placing, so this block runs in the same
            // Update and IsLegal is filled before the first preview is drawn.
            if (ShopState == Generals.ShopStates.Placing)
            {
                // Recomputed each frame because the cursor, the cash and the buildings can all
                // change while placing.
                IsLegal = PlacementLegality();

                // Clicks count only while the game is the active window. A refused click costs
                // nothing and leaves placing mode on.
                if (Generals.MouseClicked() && GameProperties.isActive)
                {
                    if (IsLegal)
                    {
                        // Purchase uses the positions and CollPoint that PlacementLegality has
                        // just written.
                        Purchase();
                    }
                    else
                    {
                        Messages.AddMessage("Sorry", PlacementIsIllegal_Reason, 2, false, false, "Shopping", Generals.WorkerType.None);
                        Assets.SFX_Error.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                    }
                    GameProperties.prevMouse = Mouse.GetState();
                }
            }
            #endregion
        }

        /// <summary>
        /// Refuses a locked item, one the cash cannot pay and staff without a free workstation;
        /// otherwise starts placing it.
        /// </summary>
        internal static void SelectItem(int Item)
        {
            MyCallcenters cc = Game1.MyCallcenter;
            // Checks run in order: unlock, then cash, then a free seat. Only the first failing
            // check reports. For example, the L2 Agent (category 2, item 3) starts locked and gets
            // the "can't hire this yet" text, while locked transports and accessories point to
            // Project Managers.
            if (!ShopName_ItemIsUnlocked[ActiveCategory][Item])
            {
                Messages.AddMessage("Locked!", ActiveCategory == 1 || ActiveCategory == 5 ? "Hire Project Managers to unlock this item!" : "You can't hire this yet.\nIt will be unlocked later on.", 2, false, false, "Shopping", Generals.WorkerType.None);
            }
            else if (cc.Game_Cash < ShopName_ItemPrice[ActiveCategory][Item])
            {
                Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\nbuy " + ShopName_Items[ActiveCategory][Item] + "!", 2, false, false, "Shopping", Generals.WorkerType.None);
            }
            else if (ActiveCategory > 1 && ActiveCategory < 5 && cc.EmptySeats() == 0)
            {
                Messages.AddMessage("Sorry", "You have no free workstation.\nBuild an Operations, Service or Office building first!", 2, false, false, "Shopping", Generals.WorkerType.None);
            }
            else
            {
                // On success both menus close and only the close button stays, which Update's
                // cancel path needs.
                ActiveItem = Item;
                ShopState = Generals.ShopStates.Placing;
                PCButtons.ClearButtons("ShopMenu");
                PCButtons.ClearButtons("ShopMenu_Sub");
                PCButtons.AddCloseButton("ShopMenu");
                // The return skips the error sound that every refusal below falls through to.
                return;
            }
            Assets.SFX_Error.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
        }

        /// <summary>
        /// Snaps the cursor to the grid (CursorMapPosition = column under the cursor and map row,
        /// a building's left column is two to the left, as in AddReception) and checks the
        /// placement of the active item.
        /// </summary>
        internal static bool PlacementLegality()
        {
            MyCallcenters cc = Game1.MyCallcenter;
            // Floors count upward from y 600: a cursor at y 600 gives (600 - 600) / block_Height =
            // 0, so floor 1, and one block higher gives floor 2. A cursor below y 600 gives floor
            // 0 or less, which the building check refuses.
            int Floor = (int)Math.Floor((600 - GameProperties.CursorPosition.Y) / Generals.block_Height) + 1;
            // With columns 150 px wide, as in Map, a cursor at x 700 gives column 4, and a
            // building placed there has its left column at 2.
            int Col = (int)Math.Floor(GameProperties.CursorPosition.X / (Generals.block_Width / 4));
            int Left = ActiveCategory == 0 ? Col - 2 : Col;
            // Map rows are floor * 2, matching Map's layout.
            GameProperties.CursorMapPosition = new Point(Col, Floor * 2);
            GameProperties.CursorGridPosition = new Vector2(Left * (Generals.block_Width / 4), Generals.GetPositionFromFloor(Floor));
            // Only the ground row's length (40) is used, as the column count for the bounds
            // checks.
            int[] Row = cc.MyMap.layout[2];

            // Cash is checked again on every frame because income and costs can change it while
            // placing.
            if (cc.Game_Cash < ShopName_ItemPrice[ActiveCategory][ActiveItem])
            {
                PlacementIsIllegal_Reason = "You need more money to buy this!";
                return false;
            }

            if (ActiveCategory == 0)
            {
                // Left + 5 must stay below 40 because Purchase frees columns Left - 2 through Left
                // + 5 on the row above. Together with Left >= 2 this keeps every write inside the
                // array, and MaxFloor keeps the row above within Map's 84 rows.
                if (Floor < 1 || Floor > cc.MaxFloor || Left < 2 || Left + 5 >= Row.Length)
                {
                    PlacementIsIllegal_Reason = "You can't build here.";
                    return false;
                }
                // These are the same four cells, Left to Left + 3, that Purchase marks as 2. Any
                // built cell or any cell without support refuses the whole building.
                for (int i = Left; i < Left + 4; i++)
                {
                    if (cc.MyMap.layout[Floor * 2][i] == 2)
                    {
                        PlacementIsIllegal_Reason = "There is already a building here.";
                        return false;
                    }
                    if (cc.MyMap.layout[Floor * 2][i] == 1)
                    {
                        PlacementIsIllegal_Reason = "There is nothing underneath to build on.";
                        return false;
                    }
                }
                // Transports are not written to the map, so their columns are checked separately
                // over the building's four columns.
                if (TransportInColumns(Left, Left + 3))
                {
                    PlacementIsIllegal_Reason = "A transport is in the way.";
                    return false;
                }
                return true;
            }

            if (ActiveCategory == 1)
            {
                // Transport columns run from 1 to 38.
                if (Col < 1 || Col + 1 >= Row.Length)
                {
                    PlacementIsIllegal_Reason = "You can't build here.";
                    return false;
                }
                // A transport spans every floor from 1 to TopFloor, so a building cell in this
                // column on any of those floors blocks it. With TopFloor below 1 this loop does
                // not run.
                for (int f = 1; f <= cc.TopFloor; f++)
                {
                    if (cc.MyMap.layout[f * 2][Col] == 2)
                    {
                        PlacementIsIllegal_Reason = "A building is in the way.";
                        return false;
                    }
                }
                // Only one live transport may stand in a column.
                if (TransportInColumns(Col, Col))
                {
                    PlacementIsIllegal_Reason = "There is already a transport here.";
                    return false;
                }
                return true;
            }

            if (ActiveCategory == 5)
            {
                // The no-building reason is set first so that falling out of the loop reports it.
                // The Cafe to Recreation range relies on the enum order of BuildingTypes.
                PlacementIsIllegal_Reason = "Accessories can only be placed in food, sanitary or recreation buildings.";
                for (int i = 0; i < cc.MyBuildings.Count; i++)
                {
                    if (cc.MyBuildings[i].Alive && cc.MyBuildings[i].BuildingType >= Generals.BuildingTypes.Cafe && cc.MyBuildings[i].BuildingType <= Generals.BuildingTypes.Recreation && GameProperties.CursorRect.Intersects(cc.MyBuildings[i].CollRect))
                    {
                        // The first live building of a fitting type under the cursor decides. The
                        // slot is the first -1 in Acc, and -1 there means every slot is taken.
                        CollPoint = new Point(i, Array.IndexOf(cc.MyBuildings[i].Acc, -1));
                        PlacementIsIllegal_Reason = "This building has no room for more accessories.";
                        return CollPoint.Y > -1;
                    }
                }
                return false;
            }

            // Staff categories 2-4 go through the workstation check, which also sets CollPoint.
            return WorkerPlacementLegality();
        }

        /// <summary>
        /// Transports do not write the map; a live one occupies the column X / 150.
        /// </summary>
        static bool TransportInColumns(int From, int To)
        {
            MyCallcenters cc = Game1.MyCallcenter;
            // Both bounds are inclusive. Deconstructed transports are ignored, so their columns
            // can be built on again.
            int w = Generals.block_Width / 4;
            foreach (Transport_Elevator t in cc.MyElevators)
            {
                if (!t.IsDeconstructed && t.PositionTop.X / w >= From && t.PositionTop.X / w <= To) return true;
            }
            foreach (Transport_FlowTube t in cc.MyFlowTubes)
            {
                if (!t.IsDeconstructed && t.Position.X / w >= From && t.Position.X / w <= To) return true;
            }
            foreach (Transport_Teleport t in cc.MyTeleports)
            {
                if (!t.IsDeconstructed && t.Position.X / w >= From && t.Position.X / w <= To) return true;
            }
            return false;
        }

        /// <summary>
        /// Pays the active item and puts it where the legality check found room.
        /// </summary>
        internal static void Purchase()
        {
            MyCallcenters cc = Game1.MyCallcenter;
            // The price is read before the cash is reduced. The expense stats below record it as a
            // negative amount.
            int Price = ShopName_ItemPrice[ActiveCategory][ActiveItem];
            Point MapPosition = GameProperties.CursorMapPosition;
            cc.Game_Cash -= Price;
            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);

            #region Buildings
            if (ActiveCategory == 0)
            {
                Assets.SFX_Building.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                cc.MyBuildings.Add(new Building());
                // BuildingID is the building's index in MyBuildings, the same index CollPoint.X
                // and workstations use.
                int b = cc.MyBuildings.Count - 1;
                cc.MyBuildings[b].Fix(GameProperties.CursorGridPosition, (Generals.BuildingTypes)ActiveItem);
                cc.MyBuildings[b].BuildingID = b;

                // Built cells, and support for the floor above with two columns of overhang.
                for (int i = MapPosition.X - 2; i <= MapPosition.X + 1; i++)
                {
                    // MapPosition.X is the cursor column, so X - 2 through X + 1 is Left through
                    // Left + 3. With X = 4 this marks columns 2-5 as built.
                    cc.MyMap.layout[MapPosition.Y][i] = 2;
                }
                for (int i = MapPosition.X - 4; i <= MapPosition.X + 3; i++)
                {
                    // Only unsupported cells become buildable. Cells already free or built on the
                    // row above keep their value; with X = 4, columns 0-7 are freed.
                    if (cc.MyMap.layout[MapPosition.Y + 2][i] == 1)
                    {
                        cc.MyMap.layout[MapPosition.Y + 2][i] = 0;
                    }
                }
                // Called again after every building or transport is added.
                cc.DetermineBuildingFillers();

                // Operations: the client choice books the price on the chosen client.
                if (ActiveItem == 0)
                {
                    // The return skips the CompanyStats lines below, so an Operations building's
                    // price is not counted here as a building expense.
                    GameProperties.ChoseClientBuildingID = b;
                    GameProperties.ChoseClient_Change = false;
                    GameProperties.ChoseClientIndex = 0;
                    GameProperties.MenuScrollOffset = 0;
                    GameProperties.PlayState = Generals.PlayStates.ChoseClient;
                    PCButtons.ClearButtons("ShopMenu");
                    return;
                }
            }
            #endregion

            #region Transports
            if (ActiveCategory == 1)
            {
                Assets.SFX_Building.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                // Every transport is anchored at floor 1 in the snapped column, whatever floor the
                // cursor is on.
                Vector2 Pos = new Vector2(GameProperties.CursorGridPosition.X, Generals.GetPositionFromFloor(1));
                if (ActiveItem == 0)
                {
                    cc.MyElevators.Add(new Transport_Elevator());
                    cc.MyElevators[cc.MyElevators.Count - 1].Fix(Pos);
                }
                if (ActiveItem == 1)
                {
                    cc.MyFlowTubes.Add(new Transport_FlowTube());
                    cc.MyFlowTubes[cc.MyFlowTubes.Count - 1].Fix(Pos);
                }
                if (ActiveItem == 2)
                {
                    cc.MyTeleports.Add(new Transport_Teleport());
                    cc.MyTeleports[cc.MyTeleports.Count - 1].Fix(Pos);
                }
                cc.DetermineBuildingFillers();
            }
            #endregion

            // Reached by transports and by every building type except Operations, which has
            // already returned.
            if (ActiveCategory < 2)
            {
                cc.CompanyStats[0].Expenses_Buildings -= Price;
                cc.CompanyStats[0].Built_Buildings++;
            }

            #region Staff
            if (ActiveCategory > 1 && ActiveCategory < 5)
            {
                // Category and item give the worker type directly. For example, the Ops. Coach is
                // category 2, item 5, type 25.
                Generals.WorkerType Type = (Generals.WorkerType)(ActiveCategory * 10 + ActiveItem);
                WorkStation Desk = cc.MyBuildings[CollPoint.X].Workstations[CollPoint.Y];
                // Random.Next excludes its upper bound, so these two types get a value from 14 to
                // 19 and every other type one from 0 to 13, passed as the last argument of Fix.
                bool Female = Type == Generals.WorkerType.OperationalStaff_Coach || Type == Generals.WorkerType.OfficeStaff_HumanResources;

                cc.MyWorkers.Add(new Worker());
                cc.MyWorkers[cc.MyWorkers.Count - 1].Fix(Type, Desk.Position, CollPoint.X, CollPoint.Y, Female ? Generals.rnd.Next(14, 20) : Generals.rnd.Next(0, 14));
                Desk.Occupied = true;
                // The desk stores the new worker's list index, which WorkerSwapLegality compares
                // against the worker being moved.
                Desk.WorkerListIndex = cc.MyWorkers.Count - 1;

                if (Type == Generals.WorkerType.OfficeStaff_HumanResources)
                {
                    // Called after the worker is in MyWorkers and seated.
                    cc.HireHumanResources();
                }

                if (ActiveCategory == 2)
                {
                    // Operational staff are booked on today's stats (Stats[0]) of the client that
                    // owns the chosen building, not on the company.
                    cc.MyClients[cc.MyBuildings[CollPoint.X].ClientListID].Stats[0].Hired_Operational++;
                    cc.MyClients[cc.MyBuildings[CollPoint.X].ClientListID].Stats[0].Expenses_Operational -= Price;
                }
                if (ActiveCategory == 3)
                {
                    cc.CompanyStats[0].Hired_Office++;
                    cc.CompanyStats[0].Expenses_Office -= Price;
                }
                if (ActiveCategory == 4)
                {
                    cc.CompanyStats[0].Hired_Service++;
                    cc.CompanyStats[0].Expenses_Service -= Price;
                }
            }
            #endregion

            #region Accessories
            if (ActiveCategory == 5)
            {
                // Fills the first free slot found by the check. Accessory purchases are counted as
                // building expenses.
                cc.MyBuildings[CollPoint.X].Acc[CollPoint.Y] = ActiveItem;
                cc.CompanyStats[0].Expenses_Buildings -= Price;
            }
            #endregion
        }

        /// <summary>
        /// Sets CollPoint to the workstation under the cursor; true if it is free.
        /// </summary>
        public static bool WorkerPlacementLegality()
        {
            // The general reason stays if no workstation lies under the cursor.
            PlacementIsIllegal_Reason = "You have to place your employee on a free workstation.";
            if (!FindWorkstation())
            {
                return false;
            }
            if (Game1.MyCallcenter.MyBuildings[CollPoint.X].Workstations[CollPoint.Y].Occupied)
            {
                PlacementIsIllegal_Reason = "This workstation is already occupied.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// True over a workstation taken by another worker than the one being moved; CollPoint then
        /// holds it.
        /// </summary>
        public static bool WorkerSwapLegality()
        {
            // No workstation, or a free one, refuses without changing PlacementIsIllegal_Reason.
            if (!FindWorkstation() || !Game1.MyCallcenter.MyBuildings[CollPoint.X].Workstations[CollPoint.Y].Occupied)
            {
                return false;
            }
            // Swapping a worker with itself is refused with its own reason.
            if (Game1.MyCallcenter.MyBuildings[CollPoint.X].Workstations[CollPoint.Y].WorkerListIndex == GameProperties.Moving_Worker.WorkerIndex)
            {
                PlacementIsIllegal_Reason = "Your employee already works here.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only Operations, Service and Office buildings have workstations.
        /// </summary>
        static bool FindWorkstation()
        {
            MyCallcenters cc = Game1.MyCallcenter;
            for (int i = 0; i < cc.MyBuildings.Count; i++)
            {
                // Types below 3 are Operations, Service and Office in BuildingTypes order. The
                // first of the four workstations whose rectangle meets the cursor wins.
                if (cc.MyBuildings[i].Alive && (int)cc.MyBuildings[i].BuildingType < 3)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (GameProperties.CursorRect.Intersects(cc.MyBuildings[i].Workstations[j].CollRect))
                        {
                            CollPoint = new Point(i, j);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region Draw

        /// <summary>
        /// Screen-space panels; called outside any batch.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch, Matrix cameraMatrix)
        {
            // The panels get their own batch, and the finally block ends it on every path,
            // including the early return while placing.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            try
            {
                if (ShopState == Generals.ShopStates.Placing)
                {
                    // While placing, only the item name and price are shown, centred at x 640,
                    // with the refusal reason below when the last check failed.
                    Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 100), ShopName_Items[ActiveCategory][ActiveItem] + ": $" + ShopName_ItemPrice[ActiveCategory][ActiveItem], Assets.Font_14, true);
                    if (!IsLegal)
                    {
                        // Centred by subtracting half the measured text width from 640.
                        spriteBatch.DrawString(Assets.Font_13, PlacementIsIllegal_Reason, new Vector2(640 - Assets.Font_13.MeasureString(PlacementIsIllegal_Reason).X / 2, 135), Color.Tomato);
                    }
                    return;
                }

                spriteBatch.Draw(Assets.ShopMenu_Textures[0], new Rectangle(20, 90, 280, 370), Color.White);
                if (ShopMenuState == Generals.ShopMenuStates.SubMenu)
                {
                    spriteBatch.Draw(Assets.ShopMenu_Textures[1], new Rectangle(310, 90, 280, 370), Color.White);
                }

                // Hover > -1 below is taken to mean an item button is under the mouse.
                int Hover = PCButtons.MouseOver("ShopMenu_Sub");
                foreach (ButtonObject b in PCButtons.ButtonList)
                {
                    // ID < 10 leaves out the close button, which gets no category label.
                    if (b.Category == "ShopMenu" && b.ID < 10)
                    {
                        // A category is highlighted while hovered and while its item list is open.
                        bool Selected = b.ID == GameProperties.MenuTmpIndex || (b.ID == ActiveCategory && ShopMenuState == Generals.ShopMenuStates.SubMenu);
                        spriteBatch.Draw(Assets.ShopMenu_Textures[Selected ? 3 : 2], b.Rect, Color.White);
                        spriteBatch.Draw(Assets.ShopMenu_Categories[b.ID], new Rectangle(b.Rect.X + 8, b.Rect.Y + 9, 32, 32), Color.White);
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, ShopName_Categories[b.ID], new Vector2(b.Rect.X + 50, b.Rect.Y + 14), Selected ? Color.Black : Color.Yellow);
                    }

                    if (b.Category == "ShopMenu_Sub")
                    {
                        int Price = ShopName_ItemPrice[ActiveCategory][b.ID];
                        spriteBatch.Draw(Assets.ShopMenu_Textures[b.ID == Hover ? 3 : 2], b.Rect, Color.White);
                        if (!ShopName_ItemIsUnlocked[ActiveCategory][b.ID])
                        {
                            spriteBatch.Draw(Assets.ShopMenu_LockedItem, b.Rect, Color.White);
                        }
                        spriteBatch.DrawString(Assets.Font_13, ShopName_Items[ActiveCategory][b.ID], new Vector2(b.Rect.X + 15, b.Rect.Y + 4), b.ID == Hover ? Color.Black : Color.Yellow);
                        // Prices turn red whenever the cash is below them, locked or not.
                        spriteBatch.DrawString(Assets.Font_12, "$" + Price, new Vector2(b.Rect.X + 15, b.Rect.Y + 26), Game1.MyCallcenter.Game_Cash < Price ? Color.Red : Color.LightGreen);
                    }
                }

                #region Item info
                if (Hover > -1)
                {
                    int Price = ShopName_ItemPrice[ActiveCategory][Hover];
                    // Falls back to the template when an item has no info texture.
                    spriteBatch.Draw(Assets.ShopMenu_ItemInfos[ActiveCategory, Hover] ?? Assets.ShopMenu_ItemTemplate, new Rectangle(600, 90, 300, 370), Color.White);
                    spriteBatch.DrawString(Assets.Font_14, ShopName_Items[ActiveCategory][Hover], new Vector2(620, 360), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, "Price: $" + Price, new Vector2(620, 390), Game1.MyCallcenter.Game_Cash < Price ? Color.Red : Color.LightGreen);
                    // Rows 0, 1 and 5 of the salary table are all zero, so only staff show a
                    // salary line.
                    if (ShopName_Salary[ActiveCategory][Hover] > 0)
                    {
                        spriteBatch.DrawString(Assets.Font_13, "Salary: $" + ShopName_Salary[ActiveCategory][Hover] + " / day", new Vector2(620, 410), Color.White);
                    }
                    if (!ShopName_ItemIsUnlocked[ActiveCategory][Hover])
                    {
                        spriteBatch.DrawString(Assets.Font_13, "Locked", new Vector2(620, 430), Color.Tomato);
                    }
                }
                #endregion
            }
            finally
            {
                spriteBatch.End();
            }
        }

        /// <summary>
        /// Placement preview, white where legal and tomato where not. Drawn inside the open world
        /// batch.
        /// </summary>
        public static void DrawSelector(SpriteBatch spriteBatch, Matrix cameraMatrix, GameTime gameTime)
        {
            // Outside placing, or with no item chosen, nothing is previewed.
            if (ShopState != Generals.ShopStates.Placing || ActiveItem < 0)
            {
                return;
            }

            // The tint is drawn at 75% alpha so the scene shows through.
            Color DrawColor = (IsLegal ? Color.White : Color.Tomato) * 0.75f;
            Vector2 Pos = GameProperties.CursorGridPosition;

            if (ActiveCategory == 0)
            {
                // Every building type's preview uses the "Building_Office_" sprite key with the
                // item index and a trailing 0.
                spriteBatch.Draw(Assets.AllBuildings, Pos, Assets.AllBuildings_Pos["Building_Office_" + ActiveItem + "0"], DrawColor);
            }
            else if (ActiveCategory == 1)
            {
                // The transport preview covers floors 1 through TopFloor, and at least floor 1
                // when no floor is built yet.
                for (int f = 1; f <= Math.Max(Game1.MyCallcenter.TopFloor, 1); f++)
                {
                    spriteBatch.Draw(Assets.InGameTextures[1][ActiveItem, 0], new Rectangle((int)Pos.X, Generals.GetPositionFromFloor(f), Generals.block_Width / 4, Generals.block_Height), DrawColor);
                }
            }
            else if (ActiveCategory == 5)
            {
                Texture2D Acc = Assets.Building_Accessories[ActiveItem];
                // An accessory with no valid spot hangs with its bottom at the cursor. When legal,
                // it snaps into the slot: slot 2 sits 250 + 2 * 100 = 450 px right of the
                // building's grid position.
                Pos = GameProperties.CursorPosition - new Vector2(0, Acc.Height);
                if (IsLegal)
                {
                    Pos = Game1.MyCallcenter.MyBuildings[CollPoint.X].PositionGrid + new Vector2(250 + CollPoint.Y * 100, 122 + Assets.Building_Accessories_yOffset[ActiveItem] - Acc.Height);
                }
                spriteBatch.Draw(Assets.AllBuildings, Pos, Assets.AllBuildings_Pos["Acc_" + ActiveItem], DrawColor);
            }
            else
            {
                DrawArrowOnFreeWorkstations(spriteBatch, cameraMatrix, gameTime);
                // The staff frame key is the worker type plus "_0", for example "20_0" for the IB
                // Agent.
                spriteBatch.Draw(Assets.Character_Standing, GameProperties.CursorPosition + new Vector2(-56, -65), Assets.Character_Standing_Pos[(ActiveCategory * 10 + ActiveItem) + "_0"], DrawColor);
            }
        }

        /// <summary>
        /// A bobbing arrow over every free workstation. Drawn inside an open world batch.
        /// </summary>
        public static void DrawArrowOnFreeWorkstations(SpriteBatch spriteBatch, Matrix cameraMatrix, GameTime gameTime)
        {
            MyCallcenters cc = Game1.MyCallcenter;
            Rectangle Frame = Assets.Arrow_Pos["000"];
            // Sine at 6 radians per second times 6 px moves the arrows up and down by 6 px about
            // once a second.
            float Bob = (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 6) * 6;

            for (int i = 0; i < cc.MyBuildings.Count; i++)
            {
                if (cc.MyBuildings[i].Alive && (int)cc.MyBuildings[i].BuildingType < 3)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (!cc.MyBuildings[i].Workstations[j].Occupied)
                        {
                            // Each arrow is centred on the workstation's x + 20 and floats 30 px
                            // plus its own height above the workstation's position.
                            spriteBatch.Draw(Assets.Arrow, cc.MyBuildings[i].Workstations[j].Position + new Vector2(20 - Frame.Width / 2, -Frame.Height - 30 + Bob), Frame, Color.White);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
