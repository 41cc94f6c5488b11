/*
 * Holds the whole state of one call-center game (buildings, workers, transports, clients,
 * statistics, cash and the game clock) and runs its per-frame simulation, nightly accounting and
 * layered drawing. Initialize builds a new game and places the reception at index 0 of
 * MyBuildings, and DetermineBuildingFillers and Draw later rely on that. Update advances Game_Time
 * from real elapsed time. When the calendar day changes, it runs a fixed sequence of daily steps;
 * after that it updates every entity and fires time-of-day jobs. Draw paints in strict
 * back-to-front order and uses DontDrawList to pass workers drawn in elevator carts between
 * passes. The object is saved and loaded as encrypted XML, and a load replaces Game1.MyCallcenter,
 * which much of the code reads instead of this.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;

using Steamworks;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    /// <summary>
    /// Kept as a plain class with public fields and an implicit parameterless constructor, which is
    /// what XmlSerializer in EncryptAndSerialize and DecryptAndDeserialize works with. Only public
    /// read/write members reach the save file, so private fields such as _tmpDag and
    /// Objectives_LastChecked come back at their defaults after a load. Much of the code reads the
    /// live game through Game1.MyCallcenter rather than this, so its methods behave as expected
    /// only on the instance stored there.
    /// </summary>
    public class MyCallcenters
    {
        /// <summary>
        /// All Generic Properties
        /// </summary>
        public int AntalNotifyers = 0;
        /// <summary>
        /// Game day counter, set to 1 by Initialize and raised by one in the nightly block of
        /// Update. Absence expiry, vacation request age, bird spawning and the info file written by
        /// SaveCallcenter all read it. It is independent of Game_Time's calendar date, which only
        /// serves to detect the day change.
        /// </summary>
        public int Day;
        //UNIQUE CALLCENTER ID
        public string CallcenterID;
        /// <summary>
        /// Fillers
        /// </summary>
        public int Building_Far_Left;
        /// <summary>
        /// Pixel bounds of the built area, written by DetermineBuildingFillers. The left bound is
        /// the left edge of the leftmost alive building or live transport; the right bound is the
        /// right edge of the rightmost one. Draw divides them by 150 to get layout columns for the
        /// empty-slot pass, and uses them directly to place the side and roof fillers.
        /// </summary>
        public int Building_Far_Right;
        /// <summary>
        /// True when at least one account manager not on vacation was counted in the last nightly
        /// worker pass; it is reset to false at each day change before that pass. It gates both the
        /// 22 extra timer hours per day and the 08:30 deal check in Update.
        /// </summary>
        public bool HasBDM;
        /// <summary>
        /// Base volume for the next account-manager deal. Each night adds 5 per working account
        /// manager, and it is only cleared when a deal fires, so it grows with the days waited.
        /// Update overrides it with 80 when only one client exists.
        /// </summary>
        public int BDM_DealSize;
        /// <summary>
        /// Whether an HR worker exists. It is set at day change by the worker pass and by
        /// HireHumanResources, and recomputed by FireHumanResources.
        /// </summary>
        public bool HasHR;
        /// <summary>
        /// Skip Amounts
        /// </summary>
        public int ProjectManager_Timer_Hours;
        /// <summary>
        /// Accumulated account-manager hours. A deal fires at 08:30 once this value divided by 24
        /// (integer division) reaches the needed day count, and the value then returns to 0.
        /// Example: one account manager whose WorkerUpgrade and building upgrade both cast to 0
        /// adds 2 plus the 22 daily hours, so 24 per day, and reaches 432 after 18 days.
        /// </summary>
        public int AccountManager_Timer_Hours;
        /// <summary>
        /// Sum of per-project-manager hours from the last nightly pass, each manager giving 2 plus
        /// its worker and building upgrade. It is reset to 0 at each day change and then added to
        /// ProjectManager_Timer_Hours, which is handed to Unlockables.Update during hour 08.
        /// </summary>
        public int ProjectManager_AdditionalHours;
        /// <summary>
        /// Count of project managers not on vacation, rebuilt each night; any nonzero value adds a
        /// single 23 hours to ProjectManager_Timer_Hours.
        /// </summary>
        public int NumberOfProjectManagers;
        /// <summary>
        /// Time Properties
        /// </summary>
        public DateTime Game_Time;
        /// <summary>
        /// Gains the real elapsed frame time Game_Speed + 2 times per Update call, and unlike
        /// Game_Time it keeps growing while PauseGame is set. Example: at Game_Speed 1 and a 16 ms
        /// frame it gains 48 ms.
        /// </summary>
        public TimeSpan tmp_time;
        /// <summary>
        /// Day-of-month of Game_Time, captured before the clock is advanced in Update; a different
        /// value after the advance is what starts the nightly block. Being private, it is not
        /// saved.
        /// </summary>
        private int _tmpDag;
        /// <summary>
        /// Highest floor among alive buildings. DetermineBuildingFillers sets it (it is 1 right
        /// after AddReception) and copies it into every transport. Draw loops floors 1 through this
        /// value for empty slots and side fillers, and hangs the roof above it.
        /// </summary>
        public int TopFloor;
        /// <summary>
        /// Game Properties
        /// </summary>
        public bool Finished;
        //DIFFICULTY
        public Generals.Difficulties MyDifficulty;
        public Generals.Upgrades MaxUpgrade;
        //OBJECTIVE
        private DateTime Objectives_LastChecked;

        public List<Vector2> JanitorWorkList;

        /// <summary>
        /// Initialize required global variables on new game start
        /// </summary>
        public void Initialize()
        {
            // The first client from Generals.CreateClients gets one statistics entry seeded for
            // the chosen difficulty and is activated. The nightly rollover reads Stats[1] after
            // inserting at 0, so this entry gives it a previous day to read. MyDifficulty must
            // therefore be set before this call.
            MyClients = Generals.CreateClients();
            MyClients[0].Stats.Add(new StatsObject());
            MyClients[0].Activated = true;
            MyClients[0].Stats[0].LoadStart(MyDifficulty);

            // CompanyStats needs one entry before the first day change, because the nightly
            // charges write CompanyStats[0].
            CompanyStats.Add(new StatsObject());

            JanitorWorkList = new List<Vector2>(1200);

            //ENTITY LIST
            MyBuildings = new List<Building>(280);
            // The entity lists are rebuilt here even though the field initializers already created
            // them. Calling Initialize on a used instance therefore drops every existing building,
            // worker, transport and broken-workstation entry. The numbers are initial capacities
            // only, not limits.
            MyWorkers = new List<Worker>(1200);
            MyFillers = new List<Vector2>();

            MyElevators = new List<Transport_Elevator>(7);
            MyFlowTubes = new List<Transport_FlowTube>(7);
            MyTeleports = new List<Transport_Teleport>(7);

            MyBrokenWorkstations = new List<Vector2>(300);

            // The reception added next must be the first building, because AddReception writes to
            // MyBuildings[0] and later code treats index 0 as the reception. Its position (2400,
            // 450) is also where DetermineBuildingFillers starts measuring the bounds.
            Day = 1;
            //DEFAULT BUILDING RECEPTION
            AddReception(new Vector2(2400, 450));

            // Starts the receptionist animation timer from whatever Game_Time holds at this point,
            // so the first frame change in Update comes 15 game seconds later.
            GameProperties.Receptionist_Animation_LastChange_Stamp = Game_Time;
        }

        /// <summary>
        /// Update all gameobjects
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            // The receptionist frame advances once per 15 game seconds and wraps after frame 7,
            // giving eight frames. Because the check uses game time, it stops while paused and
            // speeds up with Game_Speed. It reads Game1.MyCallcenter's clock rather than this
            // instance's.
            if (Game1.MyCallcenter.Game_Time > GameProperties.Receptionist_Animation_LastChange_Stamp.AddSeconds(15))
            {
                GameProperties.Receptionist_AnimationFrame++;
                GameProperties.Receptionist_Animation_LastChange_Stamp = Game1.MyCallcenter.Game_Time;
                if (GameProperties.Receptionist_AnimationFrame >= 8)
                {
                    GameProperties.Receptionist_AnimationFrame = 0;
                }
            }

            if (GameProperties.CallCenterIsFading)
            {
                // Fading adds 0.0175 to FadeAlpha per Update call, so from 0 it takes 58 calls to
                // reach 1 (57 calls give 0.9975). Only then is the game saved, if QuitSave is set,
                // and control handed to the menu. The simulation below keeps running during the
                // fade.
                GameProperties.FadeAlpha += 0.0175f;
                if (GameProperties.FadeAlpha >= 1f)
                {
                    // Saving happens once, on the call where alpha reaches 1, because
                    // CallCenterIsFading is cleared right after and the branch is not entered
                    // again.
                    if (GameProperties.QuitSave)
                    {
                        SaveCallcenter();
                    }

                    GameProperties.CallCenterIsFading = false;
                    Menu.MenuState = Menu.MenuStates.FadeToMenu;
                    GameProperties.GameState = Generals.GameStates.Menu;
                }
            }

            // Day-of-month is read before Game_Time moves, so the comparison below can see whether
            // this frame's advance crossed midnight.
            _tmpDag = Game_Time.Day;

            if (!GameProperties.PauseGame)
            {
                // Game time runs 100 × Game_Speed times faster than real elapsed time. Example: a
                // 1/60 s frame at speed 1 adds about 1.67 game seconds, so one real second is 100
                // game seconds and a game day takes 864 real seconds (14.4 minutes).
                Game_Time = Game_Time.AddTicks(gameTime.ElapsedGameTime.Ticks * 100 * GameProperties.Game_Speed);
            }
            for (int i = 0; i < GameProperties.Game_Speed + 2; i++)
            {
                tmp_time += gameTime.ElapsedGameTime;
            }

            //NEW DAY
            if (Game_Time.Day != _tmpDag)
            {
                // Everything from here to the end of this block runs once per game day, on the
                // first frame after midnight, in a fixed order. The order is: cleanup, visitor
                // count, Day increment and daily flags, building and transport charges, client
                // rollover, company and worker bookkeeping, manager timers, then campaign
                // generation. AntalNotifyers starts each day at 0.
                AntalNotifyers = 0;

                // One try covers both the broken-workstation pass and the IT reset. An
                // out-of-range building or workstation index in MyBrokenWorkstations therefore
                // stops both loops, and the exception is dropped.
                try
                {
                    //Reset all IT Assigned's
                    for (int i = 0; i < MyBrokenWorkstations.Count; i++)
                    {
                        // Each entry holds a building index in X and a workstation index in Y.
                        // ITAssigned is cleared for every entry so IT staff can be reassigned.
                        // Entries of buildings no longer Alive are removed, with i stepped back so
                        // the next entry is not skipped.
                        MyBuildings[(int)MyBrokenWorkstations[i].X].Workstations[(int)MyBrokenWorkstations[i].Y].ITAssigned = false;
                        if (!MyBuildings[(int)MyBrokenWorkstations[i].X].Alive)
                        {
                            MyBrokenWorkstations.RemoveAt(i);
                            i--;
                        }
                    }
                #region IT Preparation Next Day
                // Only IT workers that are Sleeping at midnight lose their target; an IT worker
                // still awake keeps its current workstation target.
                for (int i = 0; i < MyWorkers.Count; i++)
                    {
                        if (MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_IT && MyWorkers[i].WorkerState == Generals.WorkerStates.Sleeping)
                        {
                            //Reset Workstation, they'll find a new workstation in the morning and depending on what type of IT'er they are, fix multiple workstations in a building
                            MyWorkers[i].Work_WorkingTarget = new Vector2(-1, -1);
                        }
                    }
                    #endregion
                }
                catch (Exception)
                {
                    //Cant remove it!
                }

                #region Remove Old Absence History
                try
                {
                    for (int i = 0; i < MyAbsences.Count; i++)
                    {
                        // Only Fired and Quitted records expire, after more than 20 days. Day has
                        // not been incremented yet, so a record dated Day 5 is removed on the
                        // night Day is 26. Vacation and sick records are removed by the countdowns
                        // further down.
                        if( (MyAbsences[i].AbsenceReason == Generals.AbsenceStates.Fired || MyAbsences[i].AbsenceReason == Generals.AbsenceStates.Quitted) )
                        {
                            if (Day - MyAbsences[i].Day > 20)
                            {
                                MyAbsences.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                    //Fail
                }
                #endregion


                // Uses Day before the increment below, so a bird is added on the nights ending
                // days 3, 6, 9 and so on.
                if (Day % 3 == 0)
                {
                    Generals.MyBirds.Add(new Bird());
                }

                // Visitor counts are taken from worker states at midnight, before the day's flags
                // are reset.
                CountVisitors();

                // Daily flags are cleared before the worker pass below rebuilds HasBDM, HasHR,
                // NumberOfProjectManagers and ProjectManager_AdditionalHours from current staff.
                // As a result, fired or vacationing managers stop counting the next night.
                // PlayState switches to DailyReports for the day just ended.
                GameProperties.ReportIndex = -1;
                GameProperties.ShowProperties = false;
                Day = Day + 1;
                HasBDM = false;
                NumberOfProjectManagers = 0;
                HasHR = false;
                ProjectManager_AdditionalHours = 0;
                GameProperties.PlayState = Generals.PlayStates.DailyReports;
                GameProperties.Report_IsRTM = false;

                #region Tax and Deterioration
                try
                {
                    // Every entry in MyBuildings is charged 9 per day, including the reception and
                    // entries whose Alive flag is false. Only Alive non-reception buildings
                    // deteriorate, by 0.0025 a day, so one passes the first damage threshold of
                    // 0.20 in Draw after about 80 days. Call-center charges go to the owning
                    // client's Stats[0], which is still the closing day's entry because the
                    // rollover below has not inserted the new one yet.
                    for (int i = 0; i < MyBuildings.Count; i++)
                    {
                        if (MyBuildings[i].Alive && MyBuildings[i].BuildingType != Generals.BuildingTypes.Reception)
                        {
                            MyBuildings[i].Deteriorate += 0.0025f;
                        }

                        if (MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter)
                        {
                            MyClients[MyBuildings[i].ClientListID].Stats[0].Expenses_Buildings -= 9f; //BUILDING RECURRING PAYMENTS HIT!
                        }
                        else
                        {
                            CompanyStats[0].Expenses_Buildings -= 9f; //BUILDING RECURRING PAYMENTS HIT!
                        }
                        Game_Cash -= 9;
                    }
                }
                catch (Exception)
                {

                    //Fail
                }
                #endregion


                #region Add Prices
                // Transport Cost is a one-off price charged on the night after it is set. Its
                // absolute value is booked as a negative company building expense and taken from
                // Game_Cash, truncated to int. Cost is then zeroed so it is not charged again.
                // Example: Cost 300 or -300 both remove 300 cash.
                for (int i = 0; i < MyElevators.Count; i++)
                {
                    if (Math.Abs(MyElevators[i].Cost) != 0)
                    {
                        CompanyStats[0].Expenses_Buildings -= Math.Abs(MyElevators[i].Cost);
                        Game_Cash -= (int)Math.Abs(MyElevators[i].Cost);
                        MyElevators[i].Cost = 0;
                    }
                }

                // Same one-off charge for flow tubes.
                for (int i = 0; i < MyFlowTubes.Count; i++)
                {
                    if (Math.Abs(MyFlowTubes[i].Cost) != 0)
                    {
                        CompanyStats[0].Expenses_Buildings -= Math.Abs(MyFlowTubes[i].Cost);
                        Game_Cash -= (int)Math.Abs(MyFlowTubes[i].Cost);
                        MyFlowTubes[i].Cost = 0;
                    }
                }

                // Same one-off charge for teleports.
                for (int i = 0; i < MyTeleports.Count; i++)
                {
                    if (Math.Abs(MyTeleports[i].Cost) != 0)
                    {
                        CompanyStats[0].Expenses_Buildings -= Math.Abs(MyTeleports[i].Cost);
                        Game_Cash -= (int)Math.Abs(MyTeleports[i].Cost);
                        MyTeleports[i].Cost = 0;
                    }
                }
                #endregion

                #region Client Statistics Update
                // The rollover covers indices below Generals.GetTopClientIndex(), and only
                // activated clients. For each, a fresh StatsObject is inserted at 0, so
                // yesterday's numbers move to Stats[1] and become the base for today's baselines,
                // offered volumes and the bonus check. The client must already own at least one
                // Stats entry, or Stats[1] does not exist.
                for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                {
                    if (MyClients[i].Activated)
                    {
                        //Statistics:
                        MyClients[i].Stats.Insert(0, new StatsObject());
                        // Trims the history to three entries: today, yesterday and the day before.
                        // Since one entry is added per night, the list is at most four long here,
                        // and only index 3 is removed.
                        for (int i2 = 0; i2 < MyClients[i].Stats.Count; i2++)
                        {
                            if (i2 > 2)
                            {
                                MyClients[i].Stats.RemoveAt(i2);
                            }
                        }

                        //Set Baseline to next day either by Baseline from last campaign or old baseline, stored at campaign update in MyCallcenter
                        //Already existing campaign with which Baseline was taken from...
                        if (MyClients[i].MyCampaign != null && MyClients[i].MyCampaign.DaysLeft > 0)
                        {
                            // Baseline choice has three cases. A running campaign supplies its
                            // boosted volumes. On the night its DaysLeft is 0, the pre-campaign
                            // volumes stored in the _OLD fields are restored. With no campaign,
                            // yesterday's baseline is copied. The countdown runs after this, so a
                            // campaign with DaysLeft 1 tonight uses its volumes once more and then
                            // reaches 0.
                            MyClients[i].Stats[0].Baseline_Inbound = MyClients[i].MyCampaign.IB_Volume;
                            MyClients[i].Stats[0].Baseline_Outbound = MyClients[i].MyCampaign.OB_Volume;
                            MyClients[i].Stats[0].Baseline_Backoffice = MyClients[i].MyCampaign.BO_Volume;
                        }
                        else if(MyClients[i].MyCampaign != null) //...but this is the day the campaign expired.
                        {
                            MyClients[i].Stats[0].Baseline_Outbound = MyClients[i].MyCampaign.OB_Volume_OLD;
                            MyClients[i].Stats[0].Baseline_Backoffice = MyClients[i].MyCampaign.BO_Volume_OLD;
                            MyClients[i].Stats[0].Baseline_Inbound = MyClients[i].MyCampaign.IB_Volume_OLD;
                        }
                        else //...no campaign available
                        {
                            MyClients[i].Stats[0].Baseline_Inbound = MyClients[i].Stats[1].Baseline_Inbound;
                            MyClients[i].Stats[0].Baseline_Outbound = MyClients[i].Stats[1].Baseline_Outbound;
                            MyClients[i].Stats[0].Baseline_Backoffice = MyClients[i].Stats[1].Baseline_Backoffice;
                        }

                        //Client expects volume like the last day. Only this value can be changed with BDM. 
                        MyClients[i].Stats[0].Offered_Backoffice = MyClients[i].Stats[0].Baseline_Backoffice;
                        MyClients[i].Stats[0].Offered_Inbound = MyClients[i].Stats[0].Baseline_Inbound;
                        MyClients[i].Stats[0].Offered_Outbound = MyClients[i].Stats[0].Baseline_Outbound;

                        //Backoffice left over from the day before is carried over to the next day
                        MyClients[i].Stats[0].Offered_Backoffice += MyClients[i].Stats[1].Offered_Backoffice;

                        #region Inbound and Outbound Bonus
                        // Cross-channel bonuses from yesterday's Stats[1]. Inbound gains 40% of
                        // the Offered_Backoffice left, plus a tenth of backoffice done and a fifth
                        // of outbound done. Backoffice gains a tenth of inbound done and half of
                        // outbound done. Example: 50 left, 100 backoffice done and 40 outbound
                        // done add 20 + 10 + 8 = 38 inbound; 120 inbound done with the same 40
                        // outbound add 12 + 20 backoffice. Integer division and casts truncate.
                        MyClients[i].Stats[0].Offered_Inbound += (int)(MyClients[i].Stats[1].Offered_Backoffice * 0.4f);
                        MyClients[i].Stats[0].Offered_Inbound += (MyClients[i].Stats[1].Done_Backoffice / 10);
                        MyClients[i].Stats[0].Offered_Inbound += (MyClients[i].Stats[1].Done_Outbound / 5);
                        #endregion

                        #region Backoffice Bonus
                        MyClients[i].Stats[0].Offered_Backoffice += (MyClients[i].Stats[1].Done_Inbound / 10);
                        MyClients[i].Stats[0].Offered_Backoffice += (int)(MyClients[i].Stats[1].Done_Outbound * 0.5f);
                        #endregion

                        //Bonus/Penalty
                        int BonusPenalty_Modificater = 100;
                        // The bonus or penalty amount is 100 unless a campaign is present with
                        // DaysGone above 0 and DaysLeft not negative; in that case the campaign's
                        // BonusPenalty value is used.
                        if (MyClients[i].MyCampaign != null && MyClients[i].MyCampaign.DaysLeft >= 0 && MyClients[i].MyCampaign.DaysGone > 0)
                        {
                            BonusPenalty_Modificater = MyClients[i].MyCampaign.BonusPenalty;
                        }

                        //Is there any Inbound assigned with this client? 
                        if (MyClients[i].Stats[1].Baseline_Inbound > 0 || MyClients[i].Stats[1].Done_Inbound > 0 || MyClients[i].Stats[1].Offered_Inbound > 0)
                        {
                            //Check if it's time for bonus, or penalty!
                            double BonusPenalty = MyClients[i].Stats[1].Done_Inbound + MyClients[i].Stats[1].Offered_Inbound;
                            // The score is (done + still offered) / done × 10, taken from
                            // yesterday's inbound; a score below 15 means what remained was less
                            // than half of what was done. Example: 100 done and 40 left give 14
                            // and a bonus; 60 left gives 16 and a penalty. With 0 done, the double
                            // division gives infinity (NaN when both are 0), neither is below 15,
                            // and the result is a penalty. The result is written to Stats[1], the
                            // day being closed.
                            BonusPenalty = (BonusPenalty / MyClients[i].Stats[1].Done_Inbound) * 10;

                            if (BonusPenalty < 15)
                            {
                                MyClients[i].Stats[1].BonusPenalty_Inbound = BonusPenalty_Modificater; //bonus!
                            }
                            else
                            {
                                MyClients[i].Stats[1].BonusPenalty_Inbound = -BonusPenalty_Modificater; //penalty!
                            }
                        }

                        //Is there any Outbound assigned with this client? 
                        if (MyClients[i].Stats[1].Baseline_Outbound > 0 || MyClients[i].Stats[1].Done_Outbound > 0 || MyClients[i].Stats[1].Offered_Outbound > 0)
                        {
                            //Check if it's time for bonus, or penalty!
                            double BonusPenalty = MyClients[i].Stats[1].Done_Outbound + MyClients[i].Stats[1].Offered_Outbound;
                            // Same rule for outbound: a bonus while yesterday's remaining outbound
                            // is under half of the outbound done.
                            BonusPenalty = (BonusPenalty / MyClients[i].Stats[1].Done_Outbound) * 10;

                            if (BonusPenalty < 15)
                            {
                                MyClients[i].Stats[1].BonusPenalty_Outbound = BonusPenalty_Modificater; //bonus!
                            }
                            else
                            {
                                MyClients[i].Stats[1].BonusPenalty_Outbound = -BonusPenalty_Modificater; //penalty!
                            }
                        }

                        //Is there any Backoffice assigned with this client? 
                        if (MyClients[i].Stats[1].Baseline_Backoffice > 0 || MyClients[i].Stats[1].Done_Backoffice > 0 || MyClients[i].Stats[1].Offered_Backoffice > 0)
                        {
                            //Check if it's time for bonus, or penalty!
                            double BonusPenalty = MyClients[i].Stats[1].Done_Backoffice + MyClients[i].Stats[1].Offered_Backoffice;
                            // Same rule for backoffice, using yesterday's remaining
                            // Offered_Backoffice against Done_Backoffice.
                            BonusPenalty = (BonusPenalty / MyClients[i].Stats[1].Done_Backoffice) * 10;

                            if (BonusPenalty < 15)
                            {
                                MyClients[i].Stats[1].BonusPenalty_Backoffice = BonusPenalty_Modificater; //bonus!
                            }
                            else
                            {
                                MyClients[i].Stats[1].BonusPenalty_Backoffice = -BonusPenalty_Modificater; //penalty!
                            }
                        }

                        // Runs after all three channel flags are set, adding the result of
                        // yesterday's BonusOrPenalty() to cash.
                        Game_Cash += MyClients[i].Stats[1].BonusOrPenalty();

                        //Next day campaign countdown
                        if (MyClients[i].MyCampaign != null && MyClients[i].MyCampaign.DaysLeft <= 0)
                        {
                            // An expired campaign is dropped, and the gap to the next one is drawn
                            // from 35 to 54 days, since Random.Next excludes its upper bound.
                            // Dropping happens before the decrement check below, so the countdown
                            // here never goes below 0.
                            MyClients[i].MyCampaign = null;
                            MyClients[i].DaysBetweenCampaigns = Generals.rnd.Next(35, 55);
                        }
                        //Next day campaign countdown
                        if (MyClients[i].MyCampaign != null && MyClients[i].MyCampaign.DaysLeft > 0)
                        {
                            // Campaign days tick down only while DaysLeft is positive. DaysGone
                            // counts the days run and, once above 0, lets the campaign's own bonus
                            // value apply.
                            MyClients[i].MyCampaign.DaysLeft--;
                            MyClients[i].MyCampaign.DaysGone++;
                        }

                        //Update lifetime income
                        MyClients[i].Stats[0].Lifetime_Income = MyClients[i].Stats[1].Lifetime_Income + MyClients[i].Stats[1].Total_Income();
                    }
                }
                #endregion

                #region Company Statistics Update
                //Company Stats:
                CompanyStats.Insert(0, new StatsObject());
                // Same three-entry history as for clients: the new company entry sits at 0 and the
                // closing day moves to 1.
                for (int i = 0; i < CompanyStats.Count; i++)
                {
                    if (i > 2)
                    {
                        CompanyStats.RemoveAt(i);
                    }
                }

                // Worker bookkeeping covers only workers who are neither fired nor quitted. It
                // rebuilds the manager flags and hours cleared above, counts down vacations and
                // sick leave, applies pending salary and schedule changes, and resets daily stats
                // and the paid flag.
                for (int i = 0; i < MyWorkers.Count; i++)
                {
                    if (MyWorkers[i].Fired == false && MyWorkers[i].Quitted == false)
                    {
                        //Random Thief
                        if (MyWorkers[i].Stats_EmployedForDays == 40 && Generals.rnd.Next(0, 20) == 0)
                        {
                            // Fires only on the one night a worker's Stats_EmployedForDays is
                            // exactly 40 (before the increment further down), with a 1 in 20
                            // chance, since Next(0, 20) returns 0 to 19.
                            MyWorkers[i].Thief = true;
                        }

                        //Do we have an Account Manager?
                        if (MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_AccountManager && MyWorkers[i].VacationDays <= 0)
                        {
                            // Account managers on vacation don't count. Each working one adds 5 to
                            // BDM_DealSize and 2 × (1 + WorkerUpgrade) + the building's upgrade in
                            // hours. Example: a worker upgrade casting to 1 in a building whose
                            // upgrade casts to 2 adds 2 × 2 + 2 = 6 hours.
                            BDM_DealSize += 5; //Actual deal size VERY IMPORTANT!
                            HasBDM = true; //Has BDM meaning extra day skip (=more expenses) but more options and chance for bonus/deals!
                            AccountManager_Timer_Hours += (2 * (1 + (int)MyWorkers[i].WorkerUpgrade)) + (int)MyBuildings[MyWorkers[i].BuildingIndex].BuildingUpgrade; //Accountmanager addition upgrade * 2
                        }

                        //Number of Project Managers
                        if (MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager && MyWorkers[i].VacationDays <= 0)
                        {
                            // Each working project manager adds 2 + WorkerUpgrade + building
                            // upgrade hours, so 2 with both upgrades at 0. For both manager types,
                            // BuildingIndex must point into MyBuildings.
                            ProjectManager_AdditionalHours += 2 + (int)MyWorkers[i].WorkerUpgrade + (int)MyBuildings[MyWorkers[i].BuildingIndex].BuildingUpgrade;
                            NumberOfProjectManagers++; //Project Manager
                        }

                        //Vacation Days - Keep this OUTSIDE Absent check to prevent double absence countdown
                        if (MyWorkers[i].VacationDays > 0)
                        {
                            // A vacationing worker's Mood is set to 1 each night. When the count
                            // reaches 0, only the first absence record with this worker's
                            // WorkerIndex is removed.
                            MyWorkers[i].VacationDays--;
                            MyWorkers[i].Mood = 1f;

                            if (MyWorkers[i].VacationDays == 0)
                            {
                                for (int i2 = 0; i2 < MyAbsences.Count; i2++)
                                {
                                    if (MyAbsences[i2].WorkerID == MyWorkers[i].WorkerIndex)
                                    {
	                                    MyAbsences.RemoveAt(i2);
                                        break;
                                    }
                                }
                            }
                        }

                        //Sick days - KEEP IT UNDER THE MOOD SET THING!
                        if (MyWorkers[i].Day_Absence_Sick_Duration > 0)
                        {
                            // Sick leave counts down the same way and removes the first matching
                            // absence record at 0. A worker with both vacation and sick days left
                            // has both counters decremented on the same night.
                            MyWorkers[i].Day_Absence_Sick_Duration--;
                            if (MyWorkers[i].Day_Absence_Sick_Duration == 0)
                            {
                                for (int i2 = 0; i2 < MyAbsences.Count; i2++)
                                {
                                    if (MyAbsences[i2].WorkerID == MyWorkers[i].WorkerIndex)
                                    {
                                        MyAbsences.RemoveAt(i2);
                                        break;
                                    }
                                }
                            }
                        }

                        //Salary Change
                        if (MyWorkers[i].Salary_Change != 0)
                        {
                            // A pending salary change is applied once: it is added to Lifetime and
                            // Salary_Additional, then cleared so it is not applied again.
                            MyWorkers[i].Lifetime = MyWorkers[i].Lifetime + MyWorkers[i].Salary_Change;
                            MyWorkers[i].Salary_Additional += MyWorkers[i].Salary_Change;
                            MyWorkers[i].Salary_Change = 0;
                        }

                        //Schedule Change
                        if (MyWorkers[i].Schedule_Change != 0)
                        {
                            // Start, end and lunch all shift by the same number of minutes, so a
                            // worker's day keeps its length. Example: Schedule_Change -30 moves
                            // 09:00 to 17:00 with lunch at 12:00 to 08:30 to 16:30 with lunch at
                            // 11:30.
                            MyWorkers[i].Time_StartWork = MyWorkers[i].Time_StartWork.AddMinutes(MyWorkers[i].Schedule_Change);
                            MyWorkers[i].Time_EndsWork = MyWorkers[i].Time_EndsWork.AddMinutes(MyWorkers[i].Schedule_Change);
                            MyWorkers[i].Time_LunchTime =  MyWorkers[i].Time_LunchTime.AddMinutes(MyWorkers[i].Schedule_Change);
                            MyWorkers[i].Schedule_Change = 0;
                        }

                        //Do we have an HR?
                        if (MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_HumanResources)
                        {
                            // Unlike the managers, an HR worker counts even while on vacation.
                            HasHR = true; //Self explanatory...
                        }

                        //Stats Update
                        MyWorkers[i].Stats_EmployedForDays++;
                        // Today's earnings and work count start again from 0, while
                        // EmployedForDays counts nights employed.
                        MyWorkers[i].Stats_EarningsToday = 0;
                        MyWorkers[i].Stats_WorkedOn_Today = 0;

                        //Salaries!
                        MyWorkers[i].HasBeenPaid = false;
                    }
                }
                #endregion
                
                //Calculate Account Manager skip
                if (HasBDM)
                {
                    // Adds 22 hours per day with a working account manager, on top of the
                    // per-manager hours. One base account manager therefore reaches the 432 hours
                    // of the 18-day threshold in 18 days.
                    AccountManager_Timer_Hours += (23 - 1); //23:30 = Next day at 08 + accountmanager mount for upgrade
                }

                //Calculate Project Manager skip
                if (NumberOfProjectManagers > 0)
                {
                    // Any number of project managers adds a single 23 hours. Per-manager hours
                    // come from ProjectManager_AdditionalHours on the next line, which is added
                    // even when it is 0.
                    ProjectManager_Timer_Hours += (23 - 0); //23:00 = Next day at 08 + Ultimate 1 upgrade(he'll find the job) 
                }

                //Calculate Project Manager skip
                ProjectManager_Timer_Hours += ProjectManager_AdditionalHours; //Number of project managers

                #region Campaign Generation
                //Campaign Generation
                for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                {
                    // A client whose DaysBetweenCampaigns is 0 draws a gap of 30 to 44 days. Age
                    // counts nights since the last campaign start, and a campaign begins when Age
                    // equals the gap, after which Age returns to 0.
                    if (MyClients[i].Activated)
                    {
                        if (MyClients[i].DaysBetweenCampaigns == 0)
                        {
                            MyClients[i].DaysBetweenCampaigns = Generals.rnd.Next(30, 45);
                        }

                        MyClients[i].Age++;

                        //NEW CAMPAIGN
                        if (MyClients[i].Age == MyClients[i].DaysBetweenCampaigns)
                        {
                            // New campaigns last 2 to 9 days. Three draws out of ten (7, 8, 9)
                            // give a decrease factor from 0.00 to 0.49; the others give a boost
                            // factor from 1.30 to 1.59.
                            MyClients[i].MyCampaign = new CampaignObject();
                            MyClients[i].MyCampaign.IsAnnounced = false;
                            MyClients[i].MyCampaign.DaysLeft = Generals.rnd.Next(2, 10);
                            float Campaign_Bonus;
                            if (Generals.rnd.Next(0, 10) > 6)
                            {
                                //Decreased Campaign!
                                Campaign_Bonus = Generals.rnd.Next(0, 50); //Larger chance for bonus than decrease
                                Campaign_Bonus /= 100;
                            }
                            else
                            {
                                Campaign_Bonus = Generals.rnd.Next(30, 60); //30-59 % boost
                                Campaign_Bonus /= 100;
                                Campaign_Bonus += 1;
                            }

                            // Campaign volumes are today's baselines times the factor, truncated,
                            // while the _OLD fields keep yesterday's baselines for the night the
                            // campaign ends. Example: a baseline of 200 gives 300 with factor 1.5
                            // and 50 with factor 0.25.
                            MyClients[i].MyCampaign.BO_Volume = (int)(MyClients[i].Stats[0].Baseline_Backoffice * Campaign_Bonus);
                            MyClients[i].MyCampaign.IB_Volume = (int)(MyClients[i].Stats[0].Baseline_Inbound * Campaign_Bonus);
                            MyClients[i].MyCampaign.OB_Volume = (int)(MyClients[i].Stats[0].Baseline_Outbound * Campaign_Bonus);

                            //Used for calculation
                            MyClients[i].MyCampaign.BO_Volume_OLD = MyClients[i].Stats[1].Baseline_Backoffice;
                            MyClients[i].MyCampaign.IB_Volume_OLD = MyClients[i].Stats[1].Baseline_Inbound;
                            MyClients[i].MyCampaign.OB_Volume_OLD = MyClients[i].Stats[1].Baseline_Outbound;

                            //Base these numbers on a value times 100

                            if (Campaign_Bonus > 1) //BONUS.
                            {
                                // A boost pays 300 × factor and a decrease 100 × factor. Example:
                                // factor 1.5 gives 450 and factor 0.25 gives 25. The rollover uses
                                // this value once DaysGone is above 0.
                                MyClients[i].MyCampaign.BonusPenalty = (int)(100 * (Campaign_Bonus * 3));
                            }
                            else //Penalty.
                            {
                                MyClients[i].MyCampaign.BonusPenalty = (int)(100 * (Campaign_Bonus ));
                            }
                            
                            MyClients[i].Age = 0;
                        }
                    }
                }
                #endregion
            }


            #region Building Updates
            // After the nightly block (or directly, on frames without one), every building,
            // transport and worker is updated in list order, and transports receive their own list
            // index.
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                MyBuildings[i].Update(gameTime);
            }
            #endregion

            #region Object Updates
            for (int i = 0; i < MyElevators.Count; i++)
            {
                MyElevators[i].Update(gameTime, i);
            }

            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                MyFlowTubes[i].Update(gameTime, i);
            }

            for (int i = 0; i < MyTeleports.Count; i++)
            {
                MyTeleports[i].Update(gameTime, i);
            }
            #endregion

            #region Character Updates
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Each worker update has its own try, so an exception skips the rest of that
                // worker's update but not the others.
                try
                {
                    MyWorkers[i].Update(gameTime);
                    MyWorkers[i].Position = MyWorkers[i].Position; //Used to seperate workers on same spot on the map
                }
                catch (Exception)
                {

                    //Snappy!      
                }
            }
            #endregion

            #region Job Updates
            //Update Effects
            ForwardEffect.Update(gameTime);

            // Vacation requests are checked during minute :01 of hours 9 through 21, on every
            // frame within that game minute. A request more than two days old whose worker is
            // Working is dropped, and that worker's mood falls by 0.25. Requests of workers in
            // other states wait for a later hour. WorkerID indexes MyWorkers directly.
            if (Game_Time.TimeOfDay.Hours > 8 && Game_Time.TimeOfDay.Hours < 22 && Game_Time.TimeOfDay.Minutes == 1)
            {
                //Forward Request
                for (int i = 0; i < MyVacationRequests.Count; i++)
                {
                    if (Day - MyVacationRequests[i].RequestDay > 2 && MyWorkers[MyVacationRequests[i].WorkerID].WorkerState == Generals.WorkerStates.Working)
                    {
                        MyWorkers[MyVacationRequests[i].WorkerID].SetMood(-0.25f, "JUST GIMME VACATION!", Generals.WorkerEmotions.Angry);
                        MyVacationRequests.RemoveAt(i);
                        i--;
                    }
                }
            }
            
            MoneyEffect.Update();

            //Account MANAGER Job
            if (Game_Time.TimeOfDay.Hours >= 8 && Game_Time.TimeOfDay.Minutes >= 30 && Game_Time.TimeOfDay.Hours < 9) //08:30 THE ACCOUNT MANAGER FINISHES
            {
                // The check runs on every frame from 08:30 to 08:59 while HasBDM holds. Once a
                // deal fires, the timer and deal size return to 0, so at most one deal fires per
                // morning.
                if (HasBDM)
                {
                    //Threshold - Every 18 days you'll get a new client
                    int AccountManager_NeededDay = 18;

                    //If there's only 1 client, you'll get a new client asap
                    if (Generals.GetTopClientIndex() == 1)
                    {
                        // With a single client, the threshold drops to 2 days (48 hours) and the
                        // deal size is set to 80, replacing the accumulated value.
                        AccountManager_NeededDay = 2;
                        BDM_DealSize = 80;
                    }

                    if ( (AccountManager_Timer_Hours / 24) >= AccountManager_NeededDay) //Every 18 days, the BDM will find a new job!
                    {
                        // With fewer than 9 clients, a single client means the deal opens a new
                        // one at index 1. Otherwise, draws 5 to 9 activate the client at the
                        // current top index and set WhatClient to GetTopClientIndex() − 1, read
                        // after that activation. The remaining draws extend a random existing
                        // client. From 9 clients on, a random client below GetTopClientIndex() − 1
                        // is extended.
                        GameProperties.WhatClient = 0;
                        bool ActivationSetted = false;

                        if (Generals.GetTopClientIndex() < 9)
                        {
                            if (Generals.GetTopClientIndex() == 1) //First deal!
                            {
                                GameProperties.WhatClient = Generals.GetTopClientIndex();
                                ActivationSetted = true;
                            }
                            else if (Generals.rnd.Next(0, 10) >= 5)
                            {
                                //Unlock new client
                                MyClients[Generals.GetTopClientIndex()].Activated = true;
                                GameProperties.WhatClient = Generals.GetTopClientIndex() - 1;
                                ActivationSetted = true;
                            }
                            else
                            {
                                GameProperties.WhatClient = Generals.rnd.Next(0, Generals.GetTopClientIndex());
                            }
                        }
                        else
                        {
                            GameProperties.WhatClient = Generals.rnd.Next(0, Generals.GetTopClientIndex() - 1);
                        }

                        // Inbound and outbound lie between the deal size and just under twice it;
                        // backoffice lies from three quarters of it to just under it. Example:
                        // size 80 gives 80 to 159 inbound and outbound and 60 to 79 backoffice.
                        // Each amount is added to both today's Offered and Baseline, so the
                        // increase carries into later days.
                        int _tmpInbound = Generals.rnd.Next(BDM_DealSize, BDM_DealSize * 2);
                        int _tmpOutbound = Generals.rnd.Next(BDM_DealSize, BDM_DealSize * 2);
                        int _tmpBackOffice = Generals.rnd.Next( (int)(BDM_DealSize * 0.75f), BDM_DealSize);
                        if (ActivationSetted)
                        {
                            // A newly opened client is activated and gets a Stats entry appended;
                            // the lines below write Stats[0] of the chosen client, which must
                            // therefore exist.
                            MyClients[GameProperties.WhatClient].Activated = true;
                            MyClients[GameProperties.WhatClient].Stats.Add(new StatsObject());
                        }
                        MyClients[GameProperties.WhatClient].Stats[0].Offered_Inbound += _tmpInbound;
                        MyClients[GameProperties.WhatClient].Stats[0].Baseline_Inbound += _tmpInbound;
                        MyClients[GameProperties.WhatClient].Stats[0].Offered_Outbound += _tmpOutbound;
                        MyClients[GameProperties.WhatClient].Stats[0].Baseline_Outbound += _tmpOutbound;
                        MyClients[GameProperties.WhatClient].Stats[0].Offered_Backoffice += _tmpBackOffice;
                        MyClients[GameProperties.WhatClient].Stats[0].Baseline_Backoffice += _tmpBackOffice;
                        if (ActivationSetted)
                        {
                            // Prices are only drawn for a new client: inbound 1 to 3, outbound 2
                            // to 4, backoffice 1 to 3.
                            MyClients[GameProperties.WhatClient].Price_IB = Generals.rnd.Next(1, 4);
                            MyClients[GameProperties.WhatClient].Price_OB = Generals.rnd.Next(2, 5);
                            MyClients[GameProperties.WhatClient].Price_BO = Generals.rnd.Next(1, 4);
                        }

                        // The contract view shown depends on whether a client was opened.
                        if (ActivationSetted)
                        {
                            GameProperties.PlayState = Generals.PlayStates.ShowNewContract;
                        }
                        else
                        {
                            GameProperties.PlayState = Generals.PlayStates.ShowExtendedContract;
                        }
                        // Resetting the timer here is what stops repeats within the 08:30 window.
                        GameProperties.MenuScrollOffset = 0;
                        AccountManager_Timer_Hours = 0;
                        BDM_DealSize = 0; //Not in function as Deal is Tempory (function is itteration)
                        Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0, 0);
                        Assets.SFX_Message.Play(0.7f * GameProperties.MasterVolume_Sound, 0, 0);
                    }
                }
            }

            //Project MANAGER Job
            if (Game_Time.TimeOfDay.Hours == 8) //08:00 THE PROJECT MANAGER FINISHES
            {
                // On every frame during hour 08, the accumulated project-manager hours are passed
                // to Unlockables.Update.
                Unlockables.Update(ProjectManager_Timer_Hours);
            }
            #endregion

            #region Objectives
            // Objectives are checked in game minutes :15 and :45. Each call stamps
            // Objectives_LastChecked, so while Game_Time stands still (as when paused) CheckNew is
            // not repeated. While time runs, each frame inside those minutes is later than the
            // stamp and calls it again. Being private, the stamp is not saved, so it starts at
            // DateTime.MinValue after a load.
            if ((Game_Time.Minute == 45 && Game_Time > Objectives_LastChecked) || (Game_Time.Minute == 15 && Game_Time > Objectives_LastChecked) )
            {
                Objectives.CheckNew();
                Objectives_LastChecked = Game_Time;
            }
            #endregion
        }

        /// <summary>
        /// Count Toilet, Recreation and Sanitary visitors of every building
        /// </summary>
        public void CountVisitors()
        {
            // Sets Custs of every Cafe, Recreation and Sanitary building to the number of workers
            // who are in the matching state (Lunching, Recreation, Sanitary) and whose
            // IsInBuildingIndex equals the building's list index. Other buildings keep their
            // Custs. The cost is buildings × workers comparisons, and Alive is not checked.
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                int Visitors = 0;

                if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Cafe)
                {
                    for (int i2 = 0; i2 < MyWorkers.Count; i2++)
                    {
                        if (MyWorkers[i2].WorkerState == Generals.WorkerStates.Lunching && MyWorkers[i2].IsInBuildingIndex == i)
                        {
                            Visitors++;
                        }
                    }

                    MyBuildings[i].Custs = Visitors;
                }

                if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Recreation)
                {
                    for (int i2 = 0; i2 < MyWorkers.Count; i2++)
                    {
                        if (MyWorkers[i2].WorkerState == Generals.WorkerStates.Recreation && MyWorkers[i2].IsInBuildingIndex == i)
                        {
                            Visitors++;
                        }
                    }

                    MyBuildings[i].Custs = Visitors;
                }

                if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Sanitary)
                {
                    for (int i2 = 0; i2 < MyWorkers.Count; i2++)
                    {
                        if (MyWorkers[i2].WorkerState == Generals.WorkerStates.Sanitary && MyWorkers[i2].IsInBuildingIndex == i)
                        {
                            Visitors++;
                        }
                    }

                    MyBuildings[i].Custs = Visitors;
                }
            }
        }

        /// <summary>
        /// Reset all objects and workers after fast forwarding
        /// </summary>
        public void ResetSimulation()
        {
            // Only workstations 0 to 3 of each CallCenter, Service and Office building are
            // cleared, the count the rest of this class uses for those types. Because of the try,
            // a building with fewer workstations stops the loop for all later buildings.
            try
            {
                for (int i = 0; i < MyBuildings.Count; i++)
                {
                    if (MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter || MyBuildings[i].BuildingType == Generals.BuildingTypes.Service || MyBuildings[i].BuildingType == Generals.BuildingTypes.Office)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            MyBuildings[i].Workstations[i2].ITAssigned = false;
                            MyBuildings[i].Workstations[i2].JanitorAssigned = false;
                        }
                    }
                }

            }
            catch (Exception)
            {

                //Whatever!
            }

            #region Elevators
            // Carts are emptied and set to Waiting, so no passenger or order is left pointing at a
            // worker whose position is about to be reset.
            for (int i = 0; i < MyElevators.Count; i++)
            {
                for (int i2 = 0; i2 < MyElevators[i].CartList.Count; i2++)
                {
                    MyElevators[i].CartList[i2].PassengerList.Clear();
                    MyElevators[i].CartList[i2].TransportOrders.Clear();
                    MyElevators[i].CartList[i2].ElevatorState = Generals.ElevatorStates.Waiting;
                }
            }
            #endregion

            #region FlowTubes
            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                MyFlowTubes[i].PassengerDown.Clear();
                MyFlowTubes[i].PassengerUp.Clear();
            }
            #endregion

            #region Teleports
            for (int i = 0; i < MyTeleports.Count; i++)
            {
                MyTeleports[i].PassengerIndexList.Clear();
                MyTeleports[i].PassengerTargetList.Clear();
                MyTeleports[i].PassengerTimerList.Clear();
            }
            #endregion

            #region Workers
            // Every worker, fired or not, is put to Sleeping at the point (3185, 503) with no
            // walking targets and all location flags cleared.
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                //Reset position and state
                MyWorkers[i].WorkerState = Generals.WorkerStates.Sleeping;
                MyWorkers[i].WalkingTargets.Clear();
                MyWorkers[i].Position = new Vector2(3185, 503);
                MyWorkers[i].IsInBuilding = false;
                MyWorkers[i].IsInElevator = false;
                MyWorkers[i].IsInSpecialBlock = false;
                MyWorkers[i].IsBeingCoached = false;
                MyWorkers[i].IsBeingManaged = false;
            }
            #endregion

            // With every worker Sleeping, this sets the Custs of every cafe, recreation and
            // sanitary building to 0.
            CountVisitors();
        }

        /// <summary>
        /// Generates an empty client campaign
        /// </summary>
        /// <param name="_bas_IB"></param>
        /// <param name="_bas_OB"></param>
        /// <param name="_bas_BO"></param>
        /// <returns></returns>
        public static CampaignObject GenerateCampaign(int _bas_IB, int _bas_OB, int _bas_BO)
        {
            return new CampaignObject();
        }

        /// <summary>
        /// Returns the total empty workstations
        /// </summary>
        /// <returns></returns>
        public int EmptySeats()
        {
            // Counts unoccupied slots among workstations 0 to 3 of each alive Office, CallCenter
            // or Service building. Example: two alive offices with 1 and 3 occupied workstations
            // give 3 + 1 = 4.
            int Antal = 0;

            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Office || MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter || MyBuildings[i].BuildingType == Generals.BuildingTypes.Service)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (MyBuildings[i].Workstations[i2].Occupied == false)
                            {
                                Antal++;
                            }
                        }
                    }
                }
            }
            return Antal;
        }

        /// <summary>
        /// Returns the amount of empty workstations in a certain building
        /// </summary>
        /// <param name="buildingid"></param>
        /// <returns></returns>
        public int EmptySeats(int buildingid)
        {
            // This overload does not check Alive, and other building types give 0. buildingid is
            // an index into MyBuildings.
            int Antal = 0;

            if (MyBuildings[buildingid].BuildingType == Generals.BuildingTypes.Office || MyBuildings[buildingid].BuildingType == Generals.BuildingTypes.CallCenter || MyBuildings[buildingid].BuildingType == Generals.BuildingTypes.Service)
            {
                for (int i2 = 0; i2 < 4; i2++)
                {
                    if (MyBuildings[buildingid].Workstations[i2].Occupied == false)
                    {
                        Antal++;
                    }                  
                }
            }

            return Antal;
        }

        /// <summary>
        /// Draw all entities
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="CameraMatrix"></param>
        public void Draw(SpriteBatch spriteBatch, Matrix CameraMatrix)
        {
            #region List clearing
            // Passes run in a fixed order, each painting over earlier ones. First come buildings
            // and damage, then empty-slot panels and door overlays, unit labels, workers in
            // special blocks, special-building doors, transports with elevator riders, desk
            // workers, transport riders again, and coached or managed workers. Then come walking
            // workers inside, flow-tube lines, fillers, the reception front, birds, smoke, outside
            // workers, effects, emotion bubbles and money effects. The elevator pass rebuilds
            // DontDrawList on each call.
            DontDrawList.Clear();
            #endregion

            #region Draw Reception
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                // With isBuilding true, ShouldDraw allows for a 600-pixel-wide sprite, so
                // buildings partly on screen are still drawn.
                if (ShouldDraw(MyBuildings[i].PositionGrid, true))
                {
                    if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Reception)
                    {
                        spriteBatch.Draw(Assets.Building_Reception[0], MyBuildings[i].PositionGrid, Color.White);

                        //Receptionist
                        int AnimationHeadOffset = 0;
                        // Frames 1 and 5 move the receptionist's hair 2 pixels down and frames 2
                        // and 6 move it 2 pixels up; other frames leave it in place. The body
                        // frame key is "00" plus the frame number, which covers frames 0 to 7.
                        if (GameProperties.Receptionist_AnimationFrame == 1)
                        {
                            AnimationHeadOffset = 2;
                        }
                        if (GameProperties.Receptionist_AnimationFrame == 2)
                        {
                            AnimationHeadOffset = -2;
                        }
                        if (GameProperties.Receptionist_AnimationFrame == 5)
                        {
                            AnimationHeadOffset = 2;
                        }
                        if (GameProperties.Receptionist_AnimationFrame == 6)
                        {
                            AnimationHeadOffset = -2;
                        }

                        spriteBatch.Draw(Assets.Char_Anim[32, 0, 2], MyBuildings[i].Position + new Vector2(270, 20), Assets.Char_Anim_Pos[32, 1, 2]["00" + GameProperties.Receptionist_AnimationFrame], Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                        spriteBatch.Draw(Assets.Character_Hair_Desk[19], MyBuildings[i].Position + new Vector2(304, 30 + AnimationHeadOffset), null, Color.Brown, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f); 

                        //Left desk
                        spriteBatch.Draw(Assets.Building_Reception[1], MyBuildings[i].Position + new Vector2(250, 65), Color.White);
                        //Top bar
                        spriteBatch.Draw(Assets.Building_Reception[3], MyBuildings[i].Position + new Vector2(8, 6), Color.White);

                        #region Left door
                        // The doors shrink with Door_Width. The left leaf is drawn width ×
                        // Door_Width wide from its left edge. The right leaf starts at left + 2 ×
                        // width − width × Door_Width, so its right edge stays put when both leaves
                        // share a width. Example: width 60 and Door_Width 0.5 give a 30-pixel left
                        // leaf at +20 and a right leaf from +110 to +140.
                        spriteBatch.Draw(Assets.Building_Reception[6], new Rectangle( (int)MyBuildings[i].PositionGrid.X + 20, (int)MyBuildings[i].PositionGrid.Y + 10, ((int)(Assets.Building_Reception[6].Width * MyBuildings[i].Door_Width)), Assets.Building_Reception[6].Height), Color.White);
                        #endregion

                        #region Right door
                        spriteBatch.Draw(Assets.Building_Reception[7], new Rectangle( ((int)MyBuildings[i].PositionGrid.X + 20 + (Assets.Building_Reception[6].Width) * 2 - ((int)(Assets.Building_Reception[6].Width * MyBuildings[i].Door_Width))), (int)MyBuildings[i].PositionGrid.Y + 10, ((int)(Assets.Building_Reception[7].Width * MyBuildings[i].Door_Width)), Assets.Building_Reception[6].Height), Color.White);
                        #endregion
                    }
                    else if (MyBuildings[i].Alive)
                    {
                        // Alive non-reception buildings use an atlas key built from
                        // str_BuildingIndex; buildings that are not Alive draw nothing here.
                        spriteBatch.Draw(Assets.AllBuildings, MyBuildings[i].PositionGrid, Assets.AllBuildings_Pos["Building_Office_" + MyBuildings[i].str_BuildingIndex], Color.White);
                        if (MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter || MyBuildings[i].BuildingType == Generals.BuildingTypes.Office || MyBuildings[i].BuildingType == Generals.BuildingTypes.Service)
                        {
                            #region Trash Can Workstations
                            // Work buildings draw trash for all four workstations, then a computer
                            // overlay named by the building upgrade.
                            for (int i2 = 0; i2 < 4; i2++)
                            {
                                MyBuildings[i].Workstations[i2].DrawTrash(spriteBatch);
                            }
                            #endregion
                            
                            //Computers
                            spriteBatch.Draw(Assets.AllBuildings, MyBuildings[i].PositionGrid, Assets.AllBuildings_Pos["Comp_" + Generals.BuildingUpgradeString[(int)MyBuildings[i].BuildingUpgrade]], Color.White);
                        }
                        else
                        {
                        #region Special Building Accessory's
                            // Special buildings draw up to three accessories 100 pixels apart,
                            // with -1 marking an empty slot. Each accessory is bottom-aligned to y
                            // 122 plus its own offset by subtracting its height.
                            for (int i2 = 0; i2 < 3; i2++)
                            {
                                if (MyBuildings[i].Acc[i2] > -1)
                                {
                                    spriteBatch.Draw(Assets.AllBuildings, new Vector2(MyBuildings[i].PositionGrid.X + 250 + (i2 * 100), (MyBuildings[i].PositionGrid.Y + (122 + Assets.Building_Accessories_yOffset[MyBuildings[i].Acc[i2]]) - Assets.Building_Accessories[MyBuildings[i].Acc[i2]].Height)), Assets.AllBuildings_Pos["Acc_" + MyBuildings[i].Acc[i2]], Color.White);
                                }
                            }
                            #endregion
                        }

                        #region Deterioration
                        // The damage level comes from Deteriorate: above 0.20 gives level 0, above
                        // 0.40 level 1, above 0.70 level 2, and 0.20 or less draws nothing. Later
                        // ifs overwrite earlier ones, so 0.5 yields level 1. Work buildings add
                        // wall and window overlays per upgrade, e.g. key "Wall_Office_1_1" for
                        // upgrade 1 at 0.5; special buildings use a single wall overlay.
                        int _tmpDeterioration = -1;

                        if (MyBuildings[i].Deteriorate > 0.20f)
                        {
                            _tmpDeterioration = 0; //Janitor 30x1
                        }

                        if (MyBuildings[i].Deteriorate > 0.40f)
                        {
                            _tmpDeterioration = 1; //Janitor 31x2
                        }

                        if (MyBuildings[i].Deteriorate > 0.70f)
                        {
                            _tmpDeterioration = 2;//Janitor 30x2, 31x1, 32x1
                        }

                        if (_tmpDeterioration >= 0)
                        {
                            if (MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter || MyBuildings[i].BuildingType == Generals.BuildingTypes.Office || MyBuildings[i].BuildingType == Generals.BuildingTypes.Service)
                            {
                                spriteBatch.Draw(Assets.BuildingDamage, MyBuildings[i].PositionGrid, Assets.BuildingDamage_Pos["Wall_Office_" + (int)MyBuildings[i].BuildingUpgrade + "_" + _tmpDeterioration], Color.White);
                                spriteBatch.Draw(Assets.BuildingDamage, MyBuildings[i].PositionGrid, Assets.BuildingDamage_Pos["Window_Office_" + (int)MyBuildings[i].BuildingUpgrade + "_" + _tmpDeterioration], Color.White); 
                            }
                            else
                            {
                                spriteBatch.Draw(Assets.BuildingDamage, MyBuildings[i].PositionGrid, Assets.BuildingDamage_Pos["Wall_Special_" + _tmpDeterioration], Color.White);
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion

            #region Draw NME's + Tapes
            // For each floor 1 to TopFloor, this walks layout row floor × 2 in 150-pixel columns
            // between the built area's edges. A column holding less than 2 starts a run. i3 scans
            // forward until an occupied column (above 1), a run of four, or the right edge.
            // BlankSize = i3 − i2 − 1 then picks the panel: 0 Small, 1 Medium, 2 Large, 3 Norm.
            // Example: three empty columns and then a building give BlankSize 2.
            for (int i = 1; i < (TopFloor + 1); i++)
            {
                for (int i2 = (Building_Far_Left / 150); i2 <= (Building_Far_Right / 150); i2++)
                {
                    if (Game1.MyCallcenter.MyMap.layout[i * 2][i2] < 2)
                    {
                        for (int i3 = i2; i3 <= ((Building_Far_Right / 150) + 1); i3++)
                        {
                            if ( Game1.MyCallcenter.MyMap.layout[i * 2][i3] > 1 || (i3 - i2 - 1 >= 3) || (i3 == (Building_Far_Right) / 150))
                            {
                                if ((i3 - i2 - 1) < 4 && (i3 - i2 - 1) >= 0)
                                {
                                    int BlankSize = (i3 - i2 - 1);

                                    #region "Non Buildings"
                                    if (BlankSize == 3)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(i2 * 150, Generals.GetFloorYPosition(i)), Assets.AllBuildings_Pos["NormBlank"], Color.White);
                                    }
                                    if (BlankSize == 2)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(i2 * 150, Generals.GetFloorYPosition(i)), Assets.AllBuildings_Pos["LargeBlank"], Color.White);
                                    }
                                    if (BlankSize == 1)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(i2 * 150, Generals.GetFloorYPosition(i)), Assets.AllBuildings_Pos["MediumBlank"], Color.White);
                                    }
                                    if (BlankSize == 0)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(i2 * 150, Generals.GetFloorYPosition(i)), Assets.AllBuildings_Pos["SmallBlank"], Color.White);
                                    }
                                    #endregion
                                    
                                    int FirstBuilding = i2;
                                    int LastBuilding = i2 + (i3 - i2);

                                    // Door_Overlay 1 goes on the run's left unless the run starts
                                    // at the built area's left edge, and Door_Overlay 0 on its
                                    // right unless it ends at the right edge. A building-side
                                    // overlay is added wherever the neighbouring column is
                                    // occupied. Column i2 − 1 is read even for the first column,
                                    // so the layout needs a column to the left of
                                    // Building_Far_Left / 150.
                                    if (FirstBuilding * 150 != Building_Far_Left)
                                    {
                                        spriteBatch.Draw(Assets.Door_Overlay[1], new Vector2(i2 * 150, Generals.GetFloorYPosition(i) + 22), Color.White); //Overlapping Doors for NME
                                    }

                                    if (Game1.MyCallcenter.MyMap.layout[i * 2][i2 - 1] > 1)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2((i2 * 150) - 24, Generals.GetFloorYPosition(i) + 22), Assets.AllBuildings_Pos["Door_overlay_Left"], Color.White);
                                    }

                                    if (LastBuilding * 150 != Building_Far_Right)
                                    {
                                        spriteBatch.Draw(Assets.Door_Overlay[0], new Vector2(((i2 + (i3 - i2)) * 150) - 24, Generals.GetFloorYPosition(i) + 22), Color.White); //Overlapping Doors for NME
                                    }

                                    if (Game1.MyCallcenter.MyMap.layout[i * 2][i2 + (i3 - i2)] > 1)
                                    {
                                        spriteBatch.Draw(Assets.AllBuildings, new Vector2((i2 + (i3 - i2))*150, Generals.GetFloorYPosition(i) + 22), Assets.AllBuildings_Pos["Door_overlay_Right"], Color.White);
                                    }

                                    // Setting i2 to i3 − 1 lets the for-loop increment resume at
                                    // i3, the column that ended the run, and break leaves the
                                    // inner scan.
                                    i2 = i3 - 1;

                                    break;
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            #region Draw AllBuildings' Tape Overlays (Actual Buildings)
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    // A building spans four 150-pixel columns starting at Position.X / 150. Where
                    // the column after the fourth, or the one before the first, is occupied on the
                    // same floor row, a tape overlay is drawn at the shared edge.
                    int FirstBuilding = (int)MyBuildings[i].Position.X / 150;
                    int FloorPosition = MyBuildings[i].Floor * 2;

                    if (MyMap.layout[FloorPosition][FirstBuilding + 4] >= 2 && ShouldDraw( new Vector2(((FirstBuilding + 4) * 150) - 24, (int)MyBuildings[i].Position.Y + 150 - 128), true)) //Right
                    {
                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(((FirstBuilding + 4) * 150) - 24, (int)MyBuildings[i].Position.Y + 150 - 128), Assets.AllBuildings_Pos["Door_overlay_Left"], Color.White);
                    }

                    if (MyMap.layout[FloorPosition][FirstBuilding - 1] >= 2 && ShouldDraw(new Vector2(((FirstBuilding) * 150), (int)MyBuildings[i].Position.Y + 150 - 128), true)) //Left
                    {
                        spriteBatch.Draw(Assets.AllBuildings, new Vector2(((FirstBuilding) * 150), (int)MyBuildings[i].Position.Y + 150 - 128), Assets.AllBuildings_Pos["Door_overlay_Right"], Color.White);
                    }
                }
            }
            #endregion

            #region Unit Names
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    if (MyBuildings[i].BuildingType == Generals.BuildingTypes.CallCenter)
                    {
                        // Call-center buildings show their client's pre-rendered name tinted by
                        // the client colour. Cafe, recreation and sanitary buildings show current
                        // over maximum visitors, with Custs and Max_Custs() used as indexes into
                        // Generals.StringNumbers, so both must stay within that array.
                        spriteBatch.Draw(Assets.ClientNameRenderTarget[MyClients[MyBuildings[i].ClientListID].ClientID], MyBuildings[i].PositionGrid + new Vector2(40, 0), Generals.ClientColor[MyBuildings[i].ClientListID]); 
                    }
                    else if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Cafe ||
                        MyBuildings[i].BuildingType == Generals.BuildingTypes.Recreation ||
                        MyBuildings[i].BuildingType == Generals.BuildingTypes.Sanitary)
                    {
                        spriteBatch.DrawString(Assets.Font_12, "Visitors: " + Generals.StringNumbers[MyBuildings[i].Custs] + "/" + Generals.StringNumbers[MyBuildings[i].Max_Custs()], MyBuildings[i].PositionGrid + new Vector2(40, 0), Color.LightGray);
                    }
                }
            }
            #endregion
            #region Draw Candidates
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Workers flagged IsInSpecialBlock are drawn here, before the cafe, recreation and
                // sanitary doors, so those doors are painted over them.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].IsInSpecialBlock)
                {
                    int _tmpHeadMove = 0;
                    // Frames 0 and 4 lift the hair 2 pixels. Standing workers use the standing
                    // atlas keyed by type and upgrade. Moving workers are flipped horizontally
                    // when Animation_Walking_Direction is not 0, and that direction also picks the
                    // hair sprite row.
                    if (MyWorkers[i].AnimationFrame == 0 || MyWorkers[i].AnimationFrame == 4)
                    {
                        _tmpHeadMove = -2;
                    }

                    //NonMovingOverride
                    if (MyWorkers[i].IsNotMoving)
                    {
                        //Workers!

                        spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);
                        spriteBatch.Draw(Assets.Character_Standing, MyWorkers[i].Position + new Vector2(-44, 5), Assets.Character_Standing_Pos[(int)(MyWorkers[i].WorkerType) + "_" + (int)(MyWorkers[i].WorkerUpgrade)], Color.White * MyWorkers[i].Alpha);
                        spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);
                    }
                    else
                    {
                        //Workers!

                        spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);
                        if (MyWorkers[i].Animation_Walking_Direction == 0)
                        {
                            spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame], Color.White * MyWorkers[i].Alpha);
                        }
                        else
                        {
                            spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame],
                                Color.White * MyWorkers[i].Alpha, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                        }
                        spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[i].Animation_Walking_Direction, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);
                    }
                }
            }
            #endregion
            #region Draw AllBuildings' Tape Overlays (Special Building Restaurant/Rec)
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (ShouldDraw(MyBuildings[i].PositionGrid, true))
                {
                    if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Cafe || MyBuildings[i].BuildingType == Generals.BuildingTypes.Recreation || MyBuildings[i].BuildingType == Generals.BuildingTypes.Sanitary)
                    {
                        if (MyBuildings[i].Alive)
                        {
                            // Door offsets differ per building type and upgrade level. Level3
                            // cafes draw two leaves, the second from the next texture index, using
                            // the same shrinking scheme as the reception doors.
                            if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Sanitary)
                            {
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Base)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 39, (int)MyBuildings[i].PositionGrid.Y - 1, ((int)(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level2)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 41, (int)MyBuildings[i].PositionGrid.Y, ((int)(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level3)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 45, (int)MyBuildings[i].PositionGrid.Y, ((int)(Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Sanitary[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                } 
                            }

                            if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Cafe)
                            {
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Base)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 51, (int)MyBuildings[i].PositionGrid.Y - 1, ((int)(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level2)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 45, (int)MyBuildings[i].PositionGrid.Y, ((int)(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level3)
                                {
                                    

                                    spriteBatch.Draw(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 43, (int)MyBuildings[i].PositionGrid.Y - 1, ((int)(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);

                                    spriteBatch.Draw(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade + 1], new Rectangle(((int)MyBuildings[i].PositionGrid.X + 40 + (Assets.Building_Doors_Cafe[2].Width) * 2 - ((int)(Assets.Building_Doors_Cafe[3].Width * MyBuildings[i].Door_Width))), (int)MyBuildings[i].PositionGrid.Y - 1, ((int)(Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Cafe[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                            }

                            if (MyBuildings[i].BuildingType == Generals.BuildingTypes.Recreation)
                            {
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Base)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 45, (int)MyBuildings[i].PositionGrid.Y - 1, ((int)(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level2)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 45, (int)MyBuildings[i].PositionGrid.Y, ((int)(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                                if (MyBuildings[i].BuildingUpgrade == Generals.Upgrades.Level3)
                                {
                                    spriteBatch.Draw(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade], new Rectangle((int)MyBuildings[i].PositionGrid.X + 51, (int)MyBuildings[i].PositionGrid.Y, ((int)(Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Width * MyBuildings[i].Door_Width)), Assets.Building_Doors_Rec[(int)MyBuildings[i].BuildingUpgrade].Height), Color.White);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            #region Draw Transport Objects (Bottom and MIDDLE Floors)
            // Transport pieces are chosen from the floor's layout row by whether the neighbouring
            // columns hold exactly 2: only the left one, only the right one, or otherwise.
            // DoorInRight is set from the left column (X / 150 − 1), and DoorInLeft from the right
            // one.
            bool DoorInLeft = false;
            bool DoorInRight = false;
            int _ElevatorDrawRef = 0;

            #region Draw Elevators
            for (int i = 0; i < MyElevators.Count; i++)
            {
                if (!MyElevators[i].IsDeconstructed)
                {
                    // Elevators draw textures 4 to 6 for every floor from bottom to top, then
                    // overdraw the bottom floor with 0 to 2 at PositionBottom.
                    for (int i2 = MyElevators[i].BottomFloor; i2 <= MyElevators[i].TopFloor; i2++)
                    {
                        DoorInRight = false;
                        DoorInLeft = false;
                        if (MyMap.layout[(i2 * 2)][(int)MyElevators[i].PositionTop.X / 150 - 1] == 2)
                        {
                            DoorInRight = true;
                        }
                        if (MyMap.layout[(i2 * 2)][(int)MyElevators[i].PositionTop.X / 150 + 1] == 2)
                        {
                            DoorInLeft = true;
                        }

                        if (DoorInRight && !DoorInLeft)
                        {
                            _ElevatorDrawRef = 5;
                        }
                        else if (!DoorInRight && DoorInLeft == true)
                        {
                            _ElevatorDrawRef = 6;
                        }
                        else
                        {
                            _ElevatorDrawRef = 4;
                        }

                        spriteBatch.Draw(Assets.Transport_Elevator[_ElevatorDrawRef], new Rectangle((int)MyElevators[i].PositionTop.X, Generals.GetPositionFromFloor(i2), Generals.block_Width / 4, Generals.block_Height), Color.White);
                    }

                    DoorInRight = false;
                    DoorInLeft = false;
                    if (MyMap.layout[MyElevators[i].BottomFloor * 2][(int)MyElevators[i].PositionTop.X / 150 - 1] == 2)
                    {
                        DoorInRight = true;
                    }
                    if (MyMap.layout[MyElevators[i].BottomFloor * 2][(int)MyElevators[i].PositionTop.X / 150 + 1] == 2)
                    {
                        DoorInLeft = true;
                    }

                    if (DoorInRight && !DoorInLeft)
                    {
                        _ElevatorDrawRef = 1;
                    }
                    else if (!DoorInRight && DoorInLeft == true)
                    {
                        _ElevatorDrawRef = 2;
                    }
                    else
                    {
                        _ElevatorDrawRef = 0;
                    }

                    spriteBatch.Draw(Assets.Transport_Elevator[_ElevatorDrawRef], new Rectangle((int)MyElevators[i].PositionBottom.X, (int)MyElevators[i].PositionBottom.Y, Generals.block_Width / 4, Generals.block_Height), Color.White); //Left Door 

                    #region Draw ElevatorCarts
                    for (int i2 = 0; i2 < MyElevators[i].CartList.Count; i2++)
                    {
                        if (ShouldDraw(MyElevators[i].CartList[i2].Position, true))
                        {
                            // Carts outside the view are skipped together with their riders. Each
                            // rider is drawn over its cart at full opacity, and its index goes
                            // into DontDrawList. The walking pass uses that list to avoid a second
                            // draw, and the transport-rider pass redraws those riders on top.
                            spriteBatch.Draw(Assets.Transport_Elevator[7], new Vector2((int)MyElevators[i].CartList[i2].Position.X, (int)MyElevators[i].CartList[i2].Position.Y - 30), Color.White);
                            //Workers!
                            for (int i3 = 0; i3 < MyElevators[i].CartList[i2].TransportOrders.Count; i3++)
                            {
                                int _wI = MyElevators[i].CartList[i2].TransportOrders[i3].WorkerIndex;
                                int _tmpHeadMove = 0;
                                if (MyWorkers[_wI].AnimationFrame == 4 || MyWorkers[_wI].AnimationFrame == 0)
                                {
                                    _tmpHeadMove = -2;
                                }

                                //NonMovingOverride
                                if (MyWorkers[_wI].IsNotMoving)
                                {
                                    _tmpHeadMove = 0;
                                    spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[_wI].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[_wI].Alpha);
                                    spriteBatch.Draw(Assets.Character_Standing, MyWorkers[_wI].Position + new Vector2(-44, 5), Assets.Character_Standing_Pos[(int)(MyWorkers[_wI].WorkerType) + "_" + (int)(MyWorkers[_wI].WorkerUpgrade)], Color.White);
                                    spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[_wI].HairIndex], MyWorkers[_wI].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[_wI].HairColor);
                                    // Drawing a standing rider also resets its
                                    // Animation_Walking_Direction to 0, a state change made inside
                                    // Draw.
                                    MyWorkers[_wI].Animation_Walking_Direction = 0;
                                }
                                else
                                {
                                    spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[_wI].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[_wI].Alpha);
                                    if (MyWorkers[_wI].Animation_Walking_Direction == 0)
                                    {
                                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[_wI].WorkerType, (int)MyWorkers[_wI].WorkerUpgrade, 0], MyWorkers[_wI].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[_wI].WorkerType, (int)MyWorkers[_wI].WorkerUpgrade, 0]["00" + MyWorkers[_wI].AnimationFrame], Color.White);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[_wI].WorkerType, (int)MyWorkers[_wI].WorkerUpgrade, 0], MyWorkers[_wI].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[_wI].WorkerType, (int)MyWorkers[_wI].WorkerUpgrade, 0]["00" + MyWorkers[_wI].AnimationFrame],
                                            Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                                    }
                                    spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[_wI].Animation_Walking_Direction, MyWorkers[_wI].HairIndex], MyWorkers[_wI].Position + new Vector2(-44, 5) + new Vector2(32, 16 + _tmpHeadMove), MyWorkers[_wI].HairColor);
                                }
                                DontDrawList.Add(_wI);
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
            #region Draw FlowTubes
            // Flow tubes use textures 0 to 2 per floor and 3 to 5 for the bottom floor. Their
            // lines (6 and 7) are drawn later at 75% opacity, over the workers.
            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                if (!MyFlowTubes[i].IsDeconstructed)
                {
                    for (int i2 = MyFlowTubes[i].BottomFloor; i2 <= MyFlowTubes[i].TopFloor; i2++)
                    {
                        DoorInRight = false;
                        DoorInLeft = false;
                        if (MyMap.layout[(i2 * 2)][(int)MyFlowTubes[i].Position.X / 150 - 1] == 2)
                        {
                            DoorInRight = true;
                        }
                        if (MyMap.layout[(i2 * 2)][(int)MyFlowTubes[i].Position.X / 150 + 1] == 2)
                        {
                            DoorInLeft = true;
                        }

                        if (DoorInRight && !DoorInLeft)
                        {
                            _ElevatorDrawRef = 1;
                        }
                        else if (!DoorInRight && DoorInLeft == true)
                        {
                            _ElevatorDrawRef = 2;
                        }
                        else
                        {
                            _ElevatorDrawRef = 0;
                        }

                        spriteBatch.Draw(Assets.Transport_FlowTube[_ElevatorDrawRef], new Vector2((int)MyFlowTubes[i].Position.X, Generals.GetFloorYPosition(i2)), Color.White);
                    }

                    DoorInRight = false;
                    DoorInLeft = false;
                    if (MyMap.layout[MyFlowTubes[i].BottomFloor * 2][(int)MyFlowTubes[i].Position.X / 150 - 1] == 2)
                    {
                        DoorInRight = true;
                    }
                    if (MyMap.layout[MyFlowTubes[i].BottomFloor * 2][(int)MyFlowTubes[i].Position.X / 150 + 1] == 2)
                    {
                        DoorInLeft = true;
                    }

                    if (DoorInRight && !DoorInLeft)
                    {
                        _ElevatorDrawRef = 4;
                    }
                    else if (!DoorInRight && DoorInLeft == true)
                    {
                        _ElevatorDrawRef = 5;
                    }
                    else
                    {
                        _ElevatorDrawRef = 3;
                    }

                    spriteBatch.Draw(Assets.Transport_FlowTube[_ElevatorDrawRef], new Vector2((int)MyFlowTubes[i].Position.X, Generals.GetFloorYPosition(MyFlowTubes[i].BottomFloor)), Color.White); //Left Door 
                }
            }
            #endregion
            #region Draw Teleports
            // Teleports draw one piece per floor, with no separate bottom piece.
            for (int i = 0; i < MyTeleports.Count; i++)
            {
                if (!MyTeleports[i].IsDeconstructed)
                {
                    for (int i2 = MyTeleports[i].BottomFloor; i2 <= MyTeleports[i].TopFloor; i2++)
                    {
                        DoorInRight = false;
                        DoorInLeft = false;
                        if (MyMap.layout[i2 * 2][(int)MyTeleports[i].Position.X / 150 - 1] == 2)
                        {
                            DoorInRight = true;
                        }
                        if (MyMap.layout[i2 * 2][(int)MyTeleports[i].Position.X / 150 + 1] == 2)
                        {
                            DoorInLeft = true;
                        }

                        if (DoorInRight && !DoorInLeft)
                        {
                            _ElevatorDrawRef = 1;
                        }
                        else if (!DoorInRight && DoorInLeft == true)
                        {
                            _ElevatorDrawRef = 2;
                        }
                        else
                        {
                            _ElevatorDrawRef = 0;
                        }

                        spriteBatch.Draw(Assets.Transport_Teleport[_ElevatorDrawRef], new Vector2(MyTeleports[i].Position.X, Generals.GetFloorYPosition(i2)), Color.White);
                    }
                }
            }
            #endregion
            #endregion

            #region Draw Workers inside BITs
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Working workers are drawn at their workstation's position, not their own
                // Position, so BuildingIndex and WorkstationIndex must be valid while WorkerState
                // is Working. L2_Working picks animation sheet 3 instead of 2; in both cases the
                // frame rectangles come from sheet 2.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].WorkerState == Generals.WorkerStates.Working)
                {
                    if (MyWorkers[i].L2_Working)
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 3], MyBuildings[MyWorkers[i].BuildingIndex].Workstations[MyWorkers[i].WorkstationIndex].Position + new Vector2(-80, -38), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 2]["00" + MyWorkers[i].AnimationFrame], Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 2], MyBuildings[MyWorkers[i].BuildingIndex].Workstations[MyWorkers[i].WorkstationIndex].Position + new Vector2(-80, -38), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 2]["00" + MyWorkers[i].AnimationFrame], Color.White);
                    }
                    int _tmpHeadMove = 0;
                    // Phone agents, and second-line workers in L2, move their hair up 2 and 4
                    // pixels on frames 3 and 4. Account managers, managers and project managers
                    // bob on frames 6 and 7. All others bob on frames 1, 2, 5 and 6.
                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                    {
                        if (MyWorkers[i].AnimationFrame == 3)
                        {
                            _tmpHeadMove = -2;
                        }
                        if (MyWorkers[i].AnimationFrame == 4)
                        {
                            _tmpHeadMove = -4;
                        }
                    }
                    else if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_SecondLine && MyWorkers[i].L2_Working)
                    {
                        if (MyWorkers[i].AnimationFrame == 3)
                        {
                            _tmpHeadMove = -2;
                        }
                        if (MyWorkers[i].AnimationFrame == 4)
                        {
                            _tmpHeadMove = -4;
                        }
                    }
                    else if (MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_AccountManager || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_Manager || MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager)
                    {
                        if (MyWorkers[i].AnimationFrame == 6)
                        {
                            _tmpHeadMove = 2;
                        }
                        if (MyWorkers[i].AnimationFrame == 7)
                        {
                            _tmpHeadMove = -2;
                        }
                    }
                    else
                    {
                        if (MyWorkers[i].AnimationFrame == 1)
                        {
                            _tmpHeadMove = 2;
                        }
                        if (MyWorkers[i].AnimationFrame == 2)
                        {
                            _tmpHeadMove = -2;
                        }
                        if (MyWorkers[i].AnimationFrame == 5)
                        {
                            _tmpHeadMove = 2;
                        }
                        if (MyWorkers[i].AnimationFrame == 6)
                        {
                            _tmpHeadMove = -2;
                        }
                    }

                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_SecondLine && MyWorkers[i].L2_Working)
                    {
                        // On frame 2, second-line hair sits 2 pixels further left.
                        if (MyWorkers[i].AnimationFrame == 2)
                        {
                            spriteBatch.Draw(Assets.Character_Hair_Desk[MyWorkers[i].HairIndex], MyBuildings[MyWorkers[i].BuildingIndex].Workstations[MyWorkers[i].WorkstationIndex].Position + new Vector2(-92, -28) + new Vector2(30, _tmpHeadMove), MyWorkers[i].HairColor);
                        }
                        else
                        {
                            spriteBatch.Draw(Assets.Character_Hair_Desk[MyWorkers[i].HairIndex], MyBuildings[MyWorkers[i].BuildingIndex].Workstations[MyWorkers[i].WorkstationIndex].Position + new Vector2(-90, -28) + new Vector2(30, _tmpHeadMove), MyWorkers[i].HairColor);
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Character_Hair_Desk[MyWorkers[i].HairIndex], MyBuildings[MyWorkers[i].BuildingIndex].Workstations[MyWorkers[i].WorkstationIndex].Position + new Vector2(-80, -28) + new Vector2(30, _tmpHeadMove), MyWorkers[i].HairColor);
                    }
                }
            }
            #endregion

            #region Draw Workers inside Elevators/Teleports/FlowTubes
            for (int i = 0; i < DontDrawList.Count; i++)
            {
                // Redraws riders collected by the elevator pass whose first walking target is not
                // a Floor, so workers still inside a transport appear above the desk workers.
                // Riders with no walking targets are skipped.
                if (ShouldDraw(MyWorkers[DontDrawList[i]].Position, false))
                {
                    int i2 = DontDrawList[i];
                    //Workers inside Elevators / Flowtubes / Teleports return to find proper floor to unlock movement
                    if (MyWorkers[i2].WalkingTargets.Count > 0)
                    {
                        if (MyWorkers[i2].WalkingTargets[0].TargetObject != Generals.TargetObjectType.Floor)
                        {
                            int _tmpHeadMove = 0;
                            if (MyWorkers[i2].AnimationFrame == 4 || MyWorkers[i2].AnimationFrame == 0)
                            {
                                _tmpHeadMove = -2;
                            }

                            //NonMovingOverride
                            if (MyWorkers[i2].IsNotMoving)
                            {
                                _tmpHeadMove = 0;
                                spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i2].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i2].Alpha);
                                spriteBatch.Draw(Assets.Character_Standing, MyWorkers[i2].Position + new Vector2(-44, 5), Assets.Character_Standing_Pos[(int)(MyWorkers[i2].WorkerType) + "_" + (int)(MyWorkers[i2].WorkerUpgrade)], Color.White);
                                spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i2].HairIndex], MyWorkers[i2].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i2].HairColor);
                                MyWorkers[i2].Animation_Walking_Direction = 0;
                            }
                            else
                            {
                                spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i2].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i2].Alpha);
                                if (MyWorkers[i2].Animation_Walking_Direction == 0)
                                {
                                    spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i2].WorkerType, (int)MyWorkers[i2].WorkerUpgrade, 0], MyWorkers[i2].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i2].WorkerType, (int)MyWorkers[i2].WorkerUpgrade, 0]["00" + MyWorkers[i2].AnimationFrame], Color.White);
                                }
                                else
                                {
                                    spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i2].WorkerType, (int)MyWorkers[i2].WorkerUpgrade, 0], MyWorkers[i2].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i2].WorkerType, (int)MyWorkers[i2].WorkerUpgrade, 0]["00" + MyWorkers[i2].AnimationFrame],
                                        Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                                }
                                spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[i2].Animation_Walking_Direction, MyWorkers[i2].HairIndex], MyWorkers[i2].Position + new Vector2(-44, 5) + new Vector2(32, 16 + _tmpHeadMove), MyWorkers[i2].HairColor);
                            }
                        }
                    }
                }
            }
            #endregion

            #region Draw Workers being managed/coached
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Work_Working workers are drawn at their own Position with animation sheet 3. IT
                // staff are flipped and get a per-frame head offset; coaches sit 5 pixels lower
                // and managers 10 pixels higher.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].WorkerState == Generals.WorkerStates.Work_Working)
                {
                    int _tmpVerticalModify = 0;

                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                    {
                        _tmpVerticalModify = 5;
                    }
                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                    {
                        _tmpVerticalModify = -10;
                    }

                    spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);

                    if (MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 3], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 3]["00" + MyWorkers[i].AnimationFrame], Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 3], MyWorkers[i].Position + new Vector2(-44, 5 + _tmpVerticalModify), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 3]["00" + MyWorkers[i].AnimationFrame], Color.White);
                    }

                    if (MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                    {
                        spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 14), MyWorkers[i].HairColor);
                    }
                    if (MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                    {
                        spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 14), MyWorkers[i].HairColor);
                    }

                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                    {
                        spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 8 + _tmpVerticalModify), MyWorkers[i].HairColor);
                    }
                    if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                    {
                        spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 20 + _tmpVerticalModify), MyWorkers[i].HairColor);
                    }
                    if (MyWorkers[i].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                    {
                        Vector2 _tmpHeadMove = Vector2.Zero;
                        if (MyWorkers[i].AnimationFrame == 1)
                        {
                            _tmpHeadMove = new Vector2(-2, 0);
                        }
                        if (MyWorkers[i].AnimationFrame == 2)
                        {
                            _tmpHeadMove = new Vector2(-4, -2);
                        }
                        if (MyWorkers[i].AnimationFrame == 3)
                        {
                            _tmpHeadMove = new Vector2(-14, -2);
                        }
                        if (MyWorkers[i].AnimationFrame == 4)
                        {
                            _tmpHeadMove = new Vector2(-12, -2);
                        }
                        if (MyWorkers[i].AnimationFrame == 5)
                        {
                            _tmpHeadMove = new Vector2(-2, 0);
                        }

                        spriteBatch.Draw(Assets.Character_Hair_Walk[1, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-12, 5) + new Vector2(0, 0 + 10) + _tmpHeadMove, MyWorkers[i].HairColor);
                    }
                }
            }
            #endregion
            #region Draw Workers not in building
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Walking workers inside a building and outside special blocks are drawn unless
                // already in DontDrawList, which is scanned linearly per worker. A standing
                // walker's WalkingTargets[0] is read, so standing walkers here need at least one
                // target. A teleport target adds the teleport effect, using the alpha that
                // teleport gives this worker.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].WorkerState == Generals.WorkerStates.Walking && MyWorkers[i].IsInBuilding && MyWorkers[i].IsInSpecialBlock == false)
                {
                    bool DrawnInElevator = false;
                    for (int i2 = 0; i2 < DontDrawList.Count; i2++)
                    {
                        if (DontDrawList[i2] == i)
                        {
                            DrawnInElevator = true;
                        }
                    }

                    if (!DrawnInElevator)
                    {
                        int _tmpHeadMove = 0;
                        if (MyWorkers[i].AnimationFrame == 0 || MyWorkers[i].AnimationFrame == 4)
                        {
                            _tmpHeadMove = -2;
                        }
                        
                        //NonMovingOverride
                        if (MyWorkers[i].IsNotMoving)
                        {
                            if (MyWorkers[i].WalkingTargets[0].TargetObject != Generals.TargetObjectType.Floor)
                            {
                                spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);
                            }

                            spriteBatch.Draw(Assets.Character_Standing, MyWorkers[i].Position + new Vector2(-44, 5), Assets.Character_Standing_Pos[(int)(MyWorkers[i].WorkerType) + "_" + (int)(MyWorkers[i].WorkerUpgrade)], Color.White * MyWorkers[i].Alpha);
                            spriteBatch.Draw(Assets.Character_Hair_Walk[0, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);

                            if (MyWorkers[i].WalkingTargets[0].IsTeleport)
                            {
                                int TeleportIndex = MyWorkers[i].WalkingTargets[0].AdditionalID;

                                spriteBatch.Draw(Assets.Teleport_Effect, MyWorkers[i].Position + new Vector2(-65, -40), Color.White * MyTeleports[TeleportIndex].GetWorkerListAlpha(i));
                            }
                        }
                        else
                        {
                            spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);

                            if (MyWorkers[i].Animation_Walking_Direction == 0)
                            {
                                spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame], Color.White * MyWorkers[i].Alpha);
                            }
                            else
                            {
                                spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame], 
                                    Color.White * MyWorkers[i].Alpha, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                            }
                            spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[i].Animation_Walking_Direction, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);
                        }
                    }
                }
            }
            #endregion

            #region Drawing Lines Next
            #region Transport Tube.. LINES!
            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                if (!MyFlowTubes[i].IsDeconstructed)
                {
                    // Tube lines cover every floor above the bottom one, plus a bottom cap, at 75%
                    // opacity.
                    for (int i2 = (MyFlowTubes[i].BottomFloor + 1); i2 <= MyFlowTubes[i].TopFloor; i2++)
                    {
                        spriteBatch.Draw(Assets.Transport_FlowTube[6], new Vector2((int)MyFlowTubes[i].Position.X, Generals.GetFloorYPosition(i2)), Color.White * 0.75f);
                    }

                    spriteBatch.Draw(Assets.Transport_FlowTube[7], new Vector2((int)MyFlowTubes[i].Position.X, Generals.GetFloorYPosition(MyFlowTubes[i].BottomFloor)), Color.White * 0.75f);
                }
            }
            #endregion

            #region Building Fillers
            // Side fillers run from floor 1 to TopFloor at the built area's pixel edges. The roof
            // strip spans from 15 pixels inside each edge, with end caps 5 pixels outside and a
            // roof piece 50 pixels in from the left.
            for (int i = 1; i < TopFloor + 1; i++)
            {
                spriteBatch.Draw(Assets.Building_Fillers[1], new Rectangle(Building_Far_Left, Generals.GetPositionFromFloor(i), Assets.Building_Fillers[1].Width, Generals.block_Height), Color.White);
                spriteBatch.Draw(Assets.Building_Fillers[2], new Rectangle(Building_Far_Right - Assets.Building_Fillers[2].Width, Generals.GetPositionFromFloor(i), Assets.Building_Fillers[2].Width, Generals.block_Height), Color.White);
            }

            spriteBatch.Draw(Assets.Building_Fillers[4], new Rectangle(Building_Far_Left + 15, Generals.GetFloorYPosition(TopFloor) - Assets.Building_Fillers[3].Height, Building_Far_Right - Building_Far_Left - 30, Assets.Building_Fillers[4].Height), Color.White);
            spriteBatch.Draw(Assets.Building_Fillers[3], new Vector2(Building_Far_Left - 5, Generals.GetFloorYPosition(TopFloor) - Assets.Building_Fillers[3].Height), Color.White);
            spriteBatch.Draw(Assets.Building_Fillers[5], new Vector2(Building_Far_Right + 5 - Assets.Building_Fillers[5].Width, Generals.GetFloorYPosition(TopFloor) - Assets.Building_Fillers[3].Height), Color.White);
            spriteBatch.Draw(Assets.Building_Fillers[6], new Vector2(Building_Far_Left + 50, Generals.GetFloorYPosition(TopFloor) - Assets.Building_Fillers[6].Height - 15), Color.White);
            #endregion

            #region Building Reception Top Lines
            // The reception front is drawn again after the workers, so the company name and doors
            // cover walkers at the entrance. The name is drawn eight times at ±3-pixel offsets in
            // translucent black, then once in yellow, centred on x 385 by half its measured width.
            // Font_14 spacing is set to 7 for this and put back to 0 afterward.
            if (ShouldDraw(MyBuildings[0].PositionGrid, true))
            {
                //Top bar
                spriteBatch.Draw(Assets.Building_Reception[5], MyBuildings[0].Position + new Vector2(8, 6), Color.White);
                spriteBatch.Draw(Assets.Building_Reception[2], MyBuildings[0].Position + new Vector2(178, 6), Color.White);

                //Center of top
                Assets.Font_14.Spacing = 7;
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(-3, -3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(3, -3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(-3, 3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(3, 3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(0, 3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(0, -3), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(3, 0), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7) + new Vector2(-3, 0), Color.Black * 0.8f);
                spriteBatch.DrawString(Assets.Font_14, Game_CompanyName, MyBuildings[0].Position + new Vector2(385 - Assets.Font_14.MeasureString(Game_CompanyName).X / 2, 7), Color.Yellow * 0.8f);
                Assets.Font_14.Spacing = 0;

                #region Left door
                spriteBatch.Draw(Assets.Building_Reception[6], new Rectangle((int)MyBuildings[0].PositionGrid.X + 20, (int)MyBuildings[0].PositionGrid.Y + 10, ((int)(Assets.Building_Reception[6].Width * MyBuildings[0].Door_Width)), Assets.Building_Reception[6].Height), Color.White);
                #endregion
                #region Right door
                spriteBatch.Draw(Assets.Building_Reception[7], new Rectangle((int)MyBuildings[0].PositionGrid.X + 20 + (Assets.Building_Reception[6].Width) * 2 - ((int)(Assets.Building_Reception[6].Width * MyBuildings[0].Door_Width)), (int)MyBuildings[0].PositionGrid.Y + 10, ((int)(Assets.Building_Reception[7].Width * MyBuildings[0].Door_Width)), Assets.Building_Reception[6].Height), Color.White);
                #endregion
            }
            #endregion
            #endregion

            #region Draw Birds
            for (int i = 0; i < Generals.MyBirds.Count; i++)
            {
                // Birds and outside walkers are split at y 540 and y 430 so that those lower on
                // screen are drawn later and appear in front. Bird sprites are scaled 2× and
                // flipped by their Direction, and the atlas key joins type, state and frame
                // strings.
                if (ShouldDraw(Generals.MyBirds[i].Position, false) && Generals.MyBirds[i].Position.Y < 540)
                {
                    spriteBatch.Draw(Assets.BirdTexture, Generals.MyBirds[i].Position + new Vector2(0, Generals.MyBirds[i].yOffset), Assets.BirdPos[Generals.MyBirds[i].BirdTypeString[Generals.MyBirds[i].isDove] + Generals.MyBirds[i].StateString[(int)Generals.MyBirds[i].State] + Generals.MyBirds[i].Frame], Color.White, 0f, Vector2.Zero, 2f, Generals.MyBirds[i].Direction, 0f);
                }
            }

            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive && ShouldDraw(MyBuildings[i].PositionGrid, true))
                {
                    // Workstations with Health 0 or less in building types casting below 3 show an
                    // explosion for frames 0 to 6 and smoke throughout.
                    if ((int)MyBuildings[i].BuildingType < 3)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (MyBuildings[i].Workstations[i2].Health <= 0)
                            {
                                Vector2 SmokePosition = MyBuildings[i].Workstations[i2].Position;
                                int ExplosionIndex = MyBuildings[i].Workstations[i2].Explosion_Index;
                                int SmokeIndex = MyBuildings[i].Workstations[i2].Smoke_Index;

                                if (ExplosionIndex < 7)
                                {
                                    spriteBatch.Draw(Assets.Explosion, SmokePosition + new Vector2(-175, -160), Assets.Explosion_Pos["00" + ExplosionIndex], Color.White);
                                }
                                spriteBatch.Draw(Assets.Smoke, SmokePosition + new Vector2(-70, -90 ), Assets.Smoke_Pos["00" + SmokeIndex], Color.White);
                            }
                        }
                    }
                }
            }
            #endregion

            #region Draw Workers who roam outside for food (High up)
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Outside walkers above y 430 are drawn before the lower birds; those at y 430 or
                // below come after them.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].WorkerState == Generals.WorkerStates.Walking && MyWorkers[i].IsInBuilding == false && MyWorkers[i].Position.Y < 430)
                {
                    spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);

                    int _tmpHeadMove = 0;
                    if (MyWorkers[i].AnimationFrame == 0 || MyWorkers[i].AnimationFrame == 4)
                    {
                        _tmpHeadMove = -2;
                    }

                    if (MyWorkers[i].Animation_Walking_Direction == 0)
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame], Color.White * MyWorkers[i].Alpha);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame],
                            Color.White * MyWorkers[i].Alpha, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[i].Animation_Walking_Direction, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);
                }
            }
            #endregion
            #region Draw Workers who roam outside for food (Low down)
            for (int i = 0; i < Generals.MyBirds.Count; i++)
            {
                if (ShouldDraw(Generals.MyBirds[i].Position, false) && Generals.MyBirds[i].Position.Y >= 540)
                {
                    spriteBatch.Draw(Assets.BirdTexture, Generals.MyBirds[i].Position + new Vector2(0, Generals.MyBirds[i].yOffset), Assets.BirdPos[Generals.MyBirds[i].BirdTypeString[Generals.MyBirds[i].isDove] + Generals.MyBirds[i].StateString[(int)Generals.MyBirds[i].State] + Generals.MyBirds[i].Frame], Color.White, 0f, Vector2.Zero, 2f, Generals.MyBirds[i].Direction, 0f);
                }
            }

            for (int i = 0; i < MyWorkers.Count; i++)
            {
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].WorkerState == Generals.WorkerStates.Walking && MyWorkers[i].IsInBuilding == false && MyWorkers[i].Position.Y >= 430)
                {
                    spriteBatch.Draw(Assets.Worker_Shadow, MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(30, 95), Color.White * MyWorkers[i].Alpha);

                    int _tmpHeadMove = 0;
                    if (MyWorkers[i].AnimationFrame == 0 || MyWorkers[i].AnimationFrame == 4)
                    {
                        _tmpHeadMove = -2;
                    }

                    if (MyWorkers[i].Animation_Walking_Direction == 0)
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame], Color.White * MyWorkers[i].Alpha);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Char_Anim[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0], MyWorkers[i].Position + new Vector2(-44, 5), Assets.Char_Anim_Pos[(int)MyWorkers[i].WorkerType, (int)MyWorkers[i].WorkerUpgrade, 0]["00" + MyWorkers[i].AnimationFrame],
                            Color.White * MyWorkers[i].Alpha, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    spriteBatch.Draw(Assets.Character_Hair_Walk[MyWorkers[i].Animation_Walking_Direction, MyWorkers[i].HairIndex], MyWorkers[i].Position + new Vector2(-44, 5) + new Vector2(32, 15 + _tmpHeadMove), MyWorkers[i].HairColor * MyWorkers[i].Alpha);
                }
            }
            #endregion
            #region Operational Effects Drawing
            ForwardEffect.Draw(spriteBatch);
            #endregion
            #region Emotions above heads
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                // Bubbles are hidden while a worker sleeps or is in the cafe, recreation or
                // sanitary states, and the bubble texture is indexed by the ShowEmotion value.
                if (ShouldDraw(MyWorkers[i].Position, false) && MyWorkers[i].ShowEmotion != Generals.WorkerEmotions.None && MyWorkers[i].WorkerState != Generals.WorkerStates.Sleeping && MyWorkers[i].WorkerState != Generals.WorkerStates.Sanitary && MyWorkers[i].WorkerState != Generals.WorkerStates.Recreation && MyWorkers[i].WorkerState != Generals.WorkerStates.Lunching)
                {
                    spriteBatch.Draw(Assets.Bubbles[(int)MyWorkers[i].ShowEmotion], MyWorkers[i].Position + new Vector2(40, -50), Color.White);
                }
            }
            #endregion

            #region Operational Effects Drawing
            MoneyEffect.Draw(spriteBatch);
            #endregion
        }

        /// <summary>
        /// Hire an HR, thus changing schedules
        /// </summary>
        public void HireHumanResources()
        {
            // Each call shortens every agent's lunch and toilet durations by 1 and widens their
            // day by 2 minutes at each end, e.g. 09:00 to 17:00 becomes 08:58 to 17:02. A second
            // call without FireHumanResources applies the change again. Workers hired later are
            // not adjusted here.
            HasHR = true;
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                {
                    MyWorkers[i].Duration_Lunch--;
                    MyWorkers[i].Duration_Toilet--;
                    MyWorkers[i].Time_StartWork = MyWorkers[i].Time_StartWork.AddMinutes(-2);
                    MyWorkers[i].Time_EndsWork = MyWorkers[i].Time_EndsWork.AddMinutes(2);
                } 
            }
        }

        /// <summary>
        /// Fire an HR, thus changing schedules
        /// </summary>
        public void FireHumanResources()
        {
            // Reverses Hire's adjustment for current agents, then sets HasHR from whether any HR
            // worker remains who has neither quit nor been fired. So firing one of two HR staff
            // keeps HasHR true while the schedule change is still removed.
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                if (MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || MyWorkers[i].WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                {
                    MyWorkers[i].Duration_Lunch++;
                    MyWorkers[i].Duration_Toilet++;
                    MyWorkers[i].Time_StartWork = MyWorkers[i].Time_StartWork.AddMinutes(2);
                    MyWorkers[i].Time_EndsWork = MyWorkers[i].Time_EndsWork.AddMinutes(-2);
                }
            }
            HasHR = false;
            for (int i = 0; i < MyWorkers.Count; i++)
            {
                if (MyWorkers[i].WorkerType == Generals.WorkerType.OfficeStaff_HumanResources && MyWorkers[i].Quitted == false && MyWorkers[i].Fired == false)
                {
                    HasHR = true;
                }
            }
        }

        /// <summary>
        /// Calculate fillers for blocks to expand to
        /// </summary>
        public void DetermineBuildingFillers()
        {
            // Starts from the reception at index 0 and widens the bounds with every alive building
            // (block_Width wide) and every transport not deconstructed (a quarter block wide).
            // Example: the reception at x 2400 alone gives 2400 to 2400 + block_Width; an elevator
            // at x 2250 moves the left edge to 2250.
            int FarLeft = (int)MyBuildings[0].PositionGrid.X;
            int FarRight = (int)MyBuildings[0].PositionGrid.X + Generals.block_Width;

            //Left and Right
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    if (MyBuildings[i].PositionGrid.X < FarLeft)
                    {
                        FarLeft = (int)MyBuildings[i].PositionGrid.X;
                    }

                    if ((MyBuildings[i].PositionGrid.X + Generals.block_Width) > FarRight)
                    {
                        FarRight = (int)MyBuildings[i].PositionGrid.X + Generals.block_Width;
                    }
                }
            }

            for (int i = 0; i < MyElevators.Count; i++)
            {
                if (!MyElevators[i].IsDeconstructed)
                {
                    if (MyElevators[i].PositionTop.X < FarLeft)
                    {
                        FarLeft = (int)MyElevators[i].PositionTop.X;
                    }

                    if ((MyElevators[i].PositionTop.X + Generals.block_Width / 4) > FarRight)
                    {
                        FarRight = (int)MyElevators[i].PositionTop.X + Generals.block_Width / 4;
                    }
                }
            }

            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                if (!MyFlowTubes[i].IsDeconstructed)
                {
                    if (MyFlowTubes[i].Position.X < FarLeft)
                    {
                        FarLeft = (int)MyFlowTubes[i].Position.X;
                    }

                    if ((MyFlowTubes[i].Position.X + Generals.block_Width / 4) > FarRight)
                    {
                        FarRight = (int)MyFlowTubes[i].Position.X + Generals.block_Width / 4;
                    }
                }
            }

            for (int i = 0; i < MyTeleports.Count; i++)
            {
                if (!MyTeleports[i].IsDeconstructed)
                {
                    if (MyTeleports[i].Position.X < FarLeft)
                    {
                        FarLeft = (int)MyTeleports[i].Position.X;
                    }

                    if ((MyTeleports[i].Position.X + Generals.block_Width / 4) > FarRight)
                    {
                        FarRight = (int)MyTeleports[i].Position.X + Generals.block_Width / 4;
                    }
                }
            }

            Building_Far_Left = FarLeft;
            Building_Far_Right = FarRight;

            //Top
            float _tmpTopFloorY = 0;
            float _tmpNewFloorLeftX = 0;
            float _tmpNewFloorRightX = 0;
            float _tmpMinX = MyBuildings[0].PositionGrid.X;
            float _tmpMaxX = MyBuildings[0].PositionGrid.X;
            TopFloor = 0;
            // TopFloor becomes the highest Floor among alive buildings. _tmpTopFloorY takes the
            // grid Y of the first building found on that floor, which sets the top row of fillers.
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    if (MyBuildings[i].Floor > TopFloor)
                    {
                        TopFloor = MyBuildings[i].Floor;
                        _tmpTopFloorY = MyBuildings[i].PositionGrid.Y;
                    }
                }
            }

            // First reset everything...
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                // The last building in MyBuildings is treated as the newest: only its floor's
                // flags are cleared and recomputed, and other floors keep their IsFarLeft and
                // IsFarRight.
                if (MyBuildings[i].Alive && MyBuildings[i].Floor == MyBuildings[MyBuildings.Count - 1].Floor)
                {
                    MyBuildings[i].IsFarRight = false;
                    MyBuildings[i].IsFarLeft = false;
                }
            }

            #region Far Left and right
            int NewFloorFarLeft = 0;
            int NewFloorFarRight = 0;
            _tmpNewFloorRightX = MyBuildings[MyBuildings.Count - 1].PositionGrid.X;
            _tmpNewFloorLeftX = MyBuildings[MyBuildings.Count - 1].PositionGrid.X;
            for (int i = 0; i < MyBuildings.Count; i++)
            {
                if (MyBuildings[i].Alive)
                {
                    if (MyBuildings[i].PositionGrid.X < _tmpMinX)
                    {
                        _tmpMinX = MyBuildings[i].PositionGrid.X;
                    }

                    if (MyBuildings[i].PositionGrid.X > _tmpMaxX)
                    {
                        _tmpMaxX = MyBuildings[i].PositionGrid.X;
                    }

                    // IsTop is refreshed for every alive building on each call.
                    MyBuildings[i].IsTop = MyBuildings[i].Floor == TopFloor;

                    if (MyBuildings[i].Floor == MyBuildings[MyBuildings.Count - 1].Floor)
                    {
                        // Ties use <= and >=, so when several buildings share the extreme X the
                        // later index wins. If no alive building matches, index 0 is marked.
                        if (MyBuildings[i].PositionGrid.X <= _tmpNewFloorLeftX)
                        {
                            NewFloorFarLeft = i;
                            _tmpNewFloorLeftX = MyBuildings[i].PositionGrid.X;
                        }

                        if (MyBuildings[i].PositionGrid.X >= _tmpNewFloorRightX)
                        {
                            NewFloorFarRight = i;
                            _tmpNewFloorRightX = MyBuildings[i].PositionGrid.X;
                        }
                    }
                }
            }

            MyBuildings[NewFloorFarLeft].IsFarLeft = true;
            MyBuildings[NewFloorFarRight].IsFarRight = true;

            // Every transport, deconstructed or not, gets TopFloor set to the buildings' top
            // floor, so the shafts drawn in Draw reach the highest floor.
            for (int i = 0; i < MyElevators.Count; i++)
            {
                MyElevators[i].TopFloor = TopFloor;
            }

            for (int i = 0; i < MyFlowTubes.Count; i++)
            {
                MyFlowTubes[i].TopFloor = TopFloor;
            }

            for (int i = 0; i < MyTeleports.Count; i++)
            {
                MyTeleports[i].TopFloor = TopFloor;
            }

            #endregion

            #region Lists reset
            MyFillers.Clear();
            #endregion

            #region Testing fillers with diagonal lines
            // Filler points form a grid 240 pixels apart, from the leftmost building X to 240 past
            // the rightmost, and from the top floor's Y down to y 450 in block_Height steps.
            // Example: X from 2400 to 3000 gives columns 2400, 2640, 2880 and 3120.
            for (int q = (int)_tmpMinX; q <= _tmpMaxX + 240; q += 240)
            {
                for (int i = (int)_tmpTopFloorY; i <= 450; i = i + Generals.block_Height)
                {
                    MyFillers.Add(new Vector2(q, i));
                }
            }
            #endregion
        }
        #region Building Management

        /// <summary>
        /// Add Receptionist and first floor
        /// </summary>
        /// <param name="pos"></param>
        public void AddReception(Vector2 pos)
        {
            //Original callcenter
            MyBuildings.Add(new Building());
            // Must run on an empty MyBuildings, because it sets up and numbers index 0 through Fix
            // rather than the entry just added.
            MyBuildings[0].Fix(pos, Generals.BuildingTypes.Reception);
            MyBuildings[0].BuildingID = 0;

            // Marks the reception in the map. The row is floor(450) × 2, taken from the constant
            // 450 rather than pos.Y. The columns are the four ending at X / (block_Width / 4) + 1.
            // Example, if block_Width / 4 is 150: 2400 / 150 + 2 = 18, so columns 16 to 19 become
            // 2. On row index + 2, columns X − 4 to X + 3 that hold 1 are set to 0.
            GameProperties.CursorMapPosition.Y = Generals.GetFloorFromPosition(450) * 2;
            GameProperties.CursorMapPosition.X = (int)(pos.X / (Generals.block_Width / 4)) + 2;

            for (int i = (GameProperties.CursorMapPosition.X - 2); i <= GameProperties.CursorMapPosition.X + 1; i++)
            {
                Game1.MyCallcenter.MyMap.layout[GameProperties.CursorMapPosition.Y][i] = 2;
            }

            for (int i2 = GameProperties.CursorMapPosition.X - 4; i2 <= (GameProperties.CursorMapPosition.X + 3); i2++)
            {
                if (Game1.MyCallcenter.MyMap.layout[GameProperties.CursorMapPosition.Y + 2][i2] == 1)
                {
                    Game1.MyCallcenter.MyMap.layout[GameProperties.CursorMapPosition.Y + 2][i2] = 0;
                }
            }

            // TopFloor is set before DetermineBuildingFillers, which recomputes it from the
            // buildings.
            TopFloor = 1;
            
            DetermineBuildingFillers();
        }

        /// <summary>
        /// Load all callcenter properties
        /// </summary>
        /// <param name="callcenterID"></param>
        public void LoadCallcenter(string callcenterID)
        {
            //Call loader
            try
            {
                // The file AppData/SOCCC/SaveGames/<id>_data.xml is decrypted and deserialized
                // into a new object that replaces Game1.MyCallcenter; this instance's fields are
                // not filled. On any failure, the game properties are reset and the menu fade
                // starts. Execution then continues, so the steps below act on whatever
                // Game1.MyCallcenter held before the call.
                Game1.MyCallcenter = DecryptAndDeserialize(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames", callcenterID + "_data.xml"), GameProperties.key);
            }
            catch (Exception)
            {
                GameProperties.ResetGameProperties();
                GameProperties.GameState = Generals.GameStates.Menu;
                Menu.MenuState = Menu.MenuStates.FadeToMenu;
                GameProperties.prevMouse = Mouse.GetState();
            }

            // These run after Game1.MyCallcenter has been replaced.
            Unlockables.LoadUnlockables();

            //Objectives
            Objectives.LoadObjectives();
            Objectives.CheckSteamAchievements();

            //Timer making each load unique - again, to prevent cheating
            for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
            {
                // Each worker's toilet timer restarts from the loaded Game_Time with a new
                // interval of 5 to 14 hours and 0 to 58 minutes. The recreation interval uses the
                // four-argument TimeSpan (days, hours, minutes, seconds), so it is 3 to 7 days, 0
                // to 23 hours and 0 to 58 minutes.
                Game1.MyCallcenter.MyWorkers[i].Timer_Toilet_Timestamp = Game1.MyCallcenter.Game_Time;
                Game1.MyCallcenter.MyWorkers[i].Time_Toilet_Duration_Until_Next_Visit = new TimeSpan(Generals.rnd.Next(5, 15), Generals.rnd.Next(0, 59), 0);
                Game1.MyCallcenter.MyWorkers[i].Time_Recreation_Duration_Until_Next_Visit = new TimeSpan(Generals.rnd.Next(3, 8), Generals.rnd.Next(0, 24), Generals.rnd.Next(0, 59), 0); 
            }
        }

        /// <summary>
        /// Check if an object is visible on screen. Don't draw otherwise
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="isBuilding"></param>
        /// <returns></returns>
        public bool ShouldDraw(Vector2 pos, bool isBuilding)
        {
            // Tests for rectangle overlap in world pixels against the camera's position and
            // current size. The object is taken as 150 wide (600 for buildings) and always 150
            // tall. Example: with the camera at x 1000 and width 1280, a building at x 500
            // overlaps because 500 + 600 > 1000 and 500 < 2280.
            int _addSpriteWidth = 150;

            if (isBuilding)
            {
                _addSpriteWidth = 4 * 150;
            }

            if ((pos.X + _addSpriteWidth > Game1.camera.Position.X)
                && (pos.X < Game1.camera.Position.X + Game1.camera.CurSize.X)
                && (pos.Y + 150 > Game1.camera.Position.Y)
                && (pos.Y < Game1.camera.Position.Y + Game1.camera.CurSize.Y))
            {
                return true;
            }
            

            return false; // not on screen anymore 
        }
        #endregion

        #region Save/Load Code
        /// <summary>
        /// This array is passed as both key and IV to the encryptor and decryptor created from the
        /// SymmetricAlgorithm argument. Saves written with it can therefore only be read with the
        /// same array and the same algorithm object settings.
        /// </summary>
        private static readonly byte[] SaveGameKey = new byte[] { 91, 46, 41, 11, 26, 17, 97, 70 };

        /// <summary>
        /// Decrypt Savegame and deserialize to MyCallcenters
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static MyCallcenters DecryptAndDeserialize(string filename, SymmetricAlgorithm key)
        {
            // Opens with FileMode.Open, so a missing file throws, and a damaged file or mismatched
            // key material throws from the CryptoStream or the serializer. Exceptions go to the
            // caller; LoadCallcenter catches them.
            using (FileStream fs = File.Open(filename, FileMode.Open))
            using (CryptoStream cs = new CryptoStream(fs, key.CreateDecryptor(SaveGameKey, SaveGameKey),
                CryptoStreamMode.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MyCallcenters));
                return (MyCallcenters)serializer.Deserialize(cs);
            }
        }

        /// <summary>
        /// Serialize MyCallcenters & Encrypt the result
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="obj"></param>
        /// <param name="key"></param>
        public static void EncryptAndSerialize(string filename, MyCallcenters obj, SymmetricAlgorithm key)
        {
            // FileMode.Create truncates any existing save. The CryptoStream must be disposed, as
            // the using does, to write the final padded block. If serialization fails part-way,
            // the earlier save content is already gone.
            using (FileStream fs = File.Open(filename, FileMode.Create))
            using (CryptoStream cs = new CryptoStream(fs, key.CreateEncryptor(SaveGameKey, SaveGameKey),
                CryptoStreamMode.Write))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MyCallcenters));
                serializer.Serialize(cs, obj);
            }
        }

        /// <summary>
        /// Encrypt and serialize the callcenter
        /// </summary>
        public void SaveCallcenter()
        {

            // Serialize and encrypt the object to disk
            try
            {
                // Writes the encrypted state of Game1.MyCallcenter, while the file names and the
                // info lines come from this instance's CallcenterID, Game_CompanyName, Day and
                // MyDifficulty, so both must be the same object for the pair to match. The
                // _Info.dat file holds three lines: company name, day, and difficulty as an
                // integer.
                EncryptAndSerialize(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames", CallcenterID + "_data.xml"), Game1.MyCallcenter, GameProperties.key); // Let's move the savegames to the ApplicationData folder to prevent issues with game directory and rights
                using (StreamWriter sw = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames", CallcenterID + "_Info.dat")))
                {
                    sw.WriteLine(Game_CompanyName);
                    sw.WriteLine(Day);
                    sw.WriteLine((int)MyDifficulty);
                }
            }
            catch (Exception ex)
            {
                // A failed save shows an alert and tries to write the exception text to
                // ErrorLogs/_saveError.txt, replacing any earlier log; a failure there is
                // swallowed. The save list is refreshed afterwards in both cases.
                Messages.AddMessage("Alert!", "The game was not able to save.", 2, false, true, "Save", Generals.WorkerType.None);
                try
                {
                    using (StreamWriter sw = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "ErrorLogs", "_saveError.txt")))
                    {
                        sw.WriteLine(ex.ToString());
                    }
                }
                catch (Exception offlineError)
                {
                    offlineError.ToString();
                }
            }

            GameProperties.LoadSavesList();
        }
        #endregion

        #region MyCallcenter Variables

        /// <summary>
        /// All Entity Properties
        /// </summary>
        public List<Building> MyBuildings = new List<Building>(280);
        /// <summary>
        /// Workers are indexed directly by stored integers: WorkerID in vacation requests,
        /// WorkerIndex in transport orders, and the entries of DontDrawList. This class removes no
        /// workers (departures are marked by flags), so those indexes stay valid.
        /// </summary>
        public List<Worker> MyWorkers = new List<Worker>(1200);
        public List<Vector2> MyFillers = new List<Vector2>();

        public List<Transport_Elevator> MyElevators = new List<Transport_Elevator>(7);
        public List<Transport_FlowTube> MyFlowTubes = new List<Transport_FlowTube>(7);
        public List<Transport_Teleport> MyTeleports = new List<Transport_Teleport>(7);

        /// <summary>
        /// Entries are (building index, workstation index) pairs, and the nightly pass drops those
        /// whose building is not Alive.
        /// </summary>
        public List<Vector2> MyBrokenWorkstations = new List<Vector2>(200);

        /// <summary>
        /// Miscellaneous
        /// </summary>
        public List<ObjectiveItem_Achieved> MyObjectives = new List<ObjectiveItem_Achieved>();
        public List<int> MyUnlockables = new List<int>();
        /// <summary>
        /// Filled by Generals.CreateClients in Initialize. Activated marks clients in play, and
        /// each client keeps up to three days of Stats, newest first.
        /// </summary>
        public List<ClientItem> MyClients = new List<ClientItem>();
        /// <summary>
        /// Company-wide daily statistics, newest first, at most three entries after each rollover.
        /// Building and transport charges are booked here as negative Expenses_Buildings.
        /// </summary>
        public List<StatsObject> CompanyStats = new List<StatsObject>();

        /// <summary>
        /// Absence stuff
        /// </summary>
        public List<AbcenceItem> MyAbsences = new List<AbcenceItem>();
        /// <summary>
        /// Requests more than two days old are dropped during minute :01 of hours 9 to 21 when
        /// their worker is Working, with a mood penalty.
        /// </summary>
        public List<VacationRequestItem> MyVacationRequests = new List<VacationRequestItem>();

        /// <summary>
        /// World Properties
        /// </summary>
        public Map MyMap = new Map();
        public int MaxFloor = 4;

        /// <summary>
        /// Game Properties
        /// </summary>
        public long Game_Cash = 1000;
        /// <summary>
        /// Shown on the reception front and written as the first line of the _Info.dat file.
        /// Game_Cash above starts at 1000, falls with daily charges and changes with client bonuses
        /// and penalties.
        /// </summary>
        public string Game_CompanyName = "Aldedex callcenter";
        public float[] BackgroundColorFactor = { 1, 0 };

        /// <summary>
        /// Individual Drawing list
        /// </summary>
        public List<int> DontDrawList = new List<int>(300);
        #endregion
    }
}
