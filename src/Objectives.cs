/*
 * Holds the fixed catalogue of objectives and tracks which of them the current call center has
 * earned. Initialize fills ObjectiveList once. Each entry's position in that list is the Index
 * kept in Game1.MyCallcenter.MyObjectives. CheckNew tests the game state against every unearned
 * entry and passes matches to AddObjective, which records the achievement, posts a message, pays
 * the cash reward, unlocks the Steam achievement and calls LoadObjectives to copy the Day and
 * Achieved values back onto the list. Update and Draw run the objectives screen, sharing
 * ActiveIndex and GameProperties.MenuScrollOffset.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Matrix = Microsoft.Xna.Framework.Matrix;
using Steam;
using System;

namespace Smooth_Operators
{
    /// <summary>
    /// All state is static. ObjectiveList holds the definitions and ActiveIndex holds the
    /// highlighted row. The earned records live in Game1.MyCallcenter.MyObjectives, so on the list
    /// entries only Day and Achieved change as the game is played or loaded.
    /// </summary>
    public static class Objectives
    {
        /// <summary>
        /// Appends 54 entries in a fixed order and does not clear the list first, so a second call
        /// would add every entry again. It must run before LoadObjectives, CheckSteamAchievements
        /// or AddObjective, because those index into ObjectiveList by saved position. Business
        /// Development is index 0, shown as "1.", and Tycoon #4 is index 53, shown as "54.".
        /// Inserting or reordering entries shifts these indices, so saved records would then point
        /// at different objectives.
        /// </summary>
        public static void Initialize()
        {
            // Header is also the key CheckNew matches on: renaming a Header here without changing
            // the same literal there leaves that objective never awarded. The \n in Info breaks
            // the text into two lines, both in the detail panel and in the award message.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.BusinessDevelopment, Header = "Business Development", 
                                               Info = "You got your first \nAccount Manager Contract", 
                                               Cash_Reward = 750, 
                                               Unlock_Reward = ""});
            // This and the next four one-off objectives are each met by a single matching worker
            // or building found by CheckNew. Only this first entry stops CheckNew for the rest of
            // that pass.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Imgoinghome, Header = "Im going home!",
                                               Info = "Your first resignation", 
                                               Cash_Reward = 750, 
                                               Unlock_Reward = ""});
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Ineedtopee, Header = "I need to pee!",
                                               Info = "Installed sanitary facilities",
                                               Cash_Reward = 750, 
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Imhungry, Header = "Im hungry!",
                                               Info = "Installed food facilities", 
                                               Cash_Reward = 750, 
                                               Unlock_Reward = "" }); 
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.TGIF, Header = "TGIF!", 
                                               Info = "Installed recreational facilities", 
                                               Cash_Reward = 750, 
                                               Unlock_Reward = "" });
            // The negative reward is added as-is by AddObjective. Earning this objective lowers
            // Game_Cash by 300 and lowers CompanyStats[0].Objective_Bonuses by the same amount.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Getouttahere, Header = "Get outta here!",
                                               Info = "Fired someone", 
                                               Cash_Reward = -300, 
                                               Unlock_Reward = "" });      
            // Each tiered group has four entries with rising thresholds and rewards of 500, 1000,
            // 1500 and 2000. CheckNew tests each tier on its own, so a state already past several
            // thresholds earns all of them in one pass and pays each reward.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Hotshotemployer1, Header = "Hotshot employer #1", 
                                               Info = "Hire 10 employees",   
                                               Cash_Reward = 500, 
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Hotshotemployer2, Header = "Hotshot employer #2", 
                                               Info = "Hire 25 employees",   
                                               Cash_Reward = 1000, 
                                               Unlock_Reward = "Staff Level 2" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Hotshotemployer3, Header = "Hotshot employer #3", 
                                               Info = "Hire 50 employees",   
                                               Cash_Reward = 1500, 
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Hotshotemployer4, Header = "Hotshot employer #4", 
                                               Info = "Hire 100 employees",   
                                               Cash_Reward = 2000, 
                                               Unlock_Reward = "Staff Level 3" });    
            // The Contractor thresholds are compared in CheckNew with the number of entries in
            // Game1.MyCallcenter.MyBuildings.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Contractor1, Header = "Contractor #1", 
                                               Info = "Build 5 buildings",
                                               Cash_Reward = 500, 
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Contractor2, Header = "Contractor #2", 
                                               Info = "Build 15 buildings",
                                               Cash_Reward = 1000, 
                                               Unlock_Reward = "Buildings Level 2" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Contractor3, Header = "Contractor #3", 
                                               Info = "Build 30 buildings",
                                               Cash_Reward = 1500, 
                                               Unlock_Reward = "Buildings Level 3" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Contractor4, Header = "Contractor #4", 
                                               Info = "Build 60 buildings",
                                               Cash_Reward = 2000, 
                                               Unlock_Reward = "" });
            // The Tower tiers are compared with Game1.MyCallcenter.TopFloor, using at-least checks
            // of 4, 8, 14 and 20.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tower1, Header = "Tower #1", 
                                               Info = "Build a 4 story building",
                                               Cash_Reward = 500, 
                                               Unlock_Reward = "Elevator Level 2" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tower2, Header = "Tower #2", 
                                               Info = "Build a 8 story building",
                                               Cash_Reward = 1000, 
                                               Unlock_Reward = "Elevator Level 3, FlowTube Level 1" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tower3, Header = "Tower #3", 
                                               Info = "Build a 14 story building",
                                               Cash_Reward = 1500, 
                                               Unlock_Reward = "FlowTube Level 2" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tower4, Header = "Tower #4", 
                                               Info = "Build a 20 story building",
                                               Cash_Reward = 2000, 
                                               Unlock_Reward = "FlowTube Level 3, Teleport" });
            // Rich rich rich is tested against Generals.GetTotal_Result(0). The following Got my
            // cash back group is tested against Generals.GetLifetime_Income(0).
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Richrichrich1, Header = "Rich rich rich #1", 
                                               Info = "Earn $1 000 in a day", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Richrichrich2, Header = "Rich rich rich #2", 
                                               Info = "Earn $3 000 in a day", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "Increased max floor height" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Richrichrich3, Header = "Rich rich rich #3", 
                                               Info = "Earn $6 500 in a day", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Richrichrich4, Header = "Rich rich rich #4", 
                                               Info = "Earn $12 000 in a day", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Gotmycashback1, Header = "Got my cash back #1", 
                                               Info = "Earn $1 000 total", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Gotmycashback2, Header = "Got my cash back #2", 
                                               Info = "Earn $10 000 total", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Gotmycashback3, Header = "Got my cash back #3", 
                                               Info = "Earn $40 000 total", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Gotmycashback4, Header = "Got my cash back #4", 
                                               Info = "Earn $100 000 total", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            // Gold watch needs one worker whose own Stats_EmployedForDays reaches the threshold.
            // Tenure is never summed across workers.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goldwatch1, Header = "Gold watch #1", 
                                               Info = "Keep an employee for 10 days", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goldwatch2, Header = "Gold watch #2", 
                                               Info = "Keep an employee for 25 days", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goldwatch3, Header = "Gold watch #3", 
                                               Info = "Keep an employee for 50 days", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goldwatch4, Header = "Gold watch #4", 
                                               Info = "Keep an employee for 100 days", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            // The TeleMania, Good service and Staple gods groups compare
            // Generals.GetDone_Outbound(0), GetDone_Inbound(0) and GetDone_Backoffice(0) with
            // these thresholds.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.TeleMania1, Header = "TeleMania #1", 
                                               Info = "Make 100 TM sales in a day", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.TeleMania2, Header = "TeleMania #2", 
                                               Info = "Make 500 TM sales in a day", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.TeleMania3, Header = "TeleMania #3", 
                                               Info = "Make 1000 TM Sales in a day", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.TeleMania4, Header = "TeleMania #4", 
                                               Info = "Make 1500 TM Sales in a day", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goodservice1, Header = "Good service #1", 
                                               Info = "Take 100 inbound calls in a day", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goodservice2, Header = "Good service #2", 
                                               Info = "Take 750 inbound calls in a day", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goodservice3, Header = "Good service #3", 
                                               Info = "Take 1250 inbound calls in a day", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Goodservice4, Header = "Good service #4", 
                                               Info = "Take 2000 inbound calls in a day", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Staplegods1, Header = "Staple gods #1", 
                                               Info = "Handle 200 BO tasks", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Staplegods2, Header = "Staple gods #2", 
                                               Info = "Handle 500 BO tasks", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Staplegods3, Header = "Staple gods #3", 
                                               Info = "Handle 1000 BO tasks", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Staplegods4, Header = "Staple gods #4", 
                                               Info = "Handle 1500 BO tasks", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            // Agent University counts the workers whose WorkerUpgrade is above zero. Each upgraded
            // worker counts once, whatever its upgrade level.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.AgentUniversity1, Header = "Agent University #1", 
                                               Info = "Upgrade 10 employees", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.AgentUniversity2, Header = "Agent University #2",
                                               Info = "Upgrade 40 employees", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.AgentUniversity3, Header = "Agent University #3", 
                                               Info = "Upgrade 80 employees", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.AgentUniversity4, Header = "Agent University #4", 
                                               Info = "Upgrade 120 employees", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            // Improvements counts the buildings whose BuildingUpgrade is above zero, once per
            // building.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Improvements1, Header = "Improvements #1", 
                                               Info = "Upgraded 10 buildings", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Improvements2, Header = "Improvements #2",
                                               Info = "Upgraded 20 buildings", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Improvements3, Header = "Improvements #3", 
                                               Info = "Upgraded 30 buildings", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Improvements4, Header = "Improvements #4", 
                                               Info = "Upgraded 40 buildings", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });
            // Tycoon compares Game1.MyCallcenter.Day with 10, 25, 50 and 100.
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tycoon1, Header = "Tycoon #1", 
                                               Info = "Ran your company for 10 days", 
                                               Cash_Reward = 500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tycoon2, Header = "Tycoon #2", 
                                               Info = "Ran your company for 25 days", 
                                               Cash_Reward = 1000,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tycoon3, Header = "Tycoon #3", 
                                               Info = "Ran your company for 50 days", 
                                               Cash_Reward = 1500,
                                               Unlock_Reward = "" });
            ObjectiveList.Add(new ObjectiveItem() { A_Type = Steam.AchievementType.Tycoon4, Header = "Tycoon #4", 
                                               Info = "Ran your company for 100 days", 
                                               Cash_Reward = 2000,
                                               Unlock_Reward = "" });

        }

        /// <summary>
        /// Re-evaluates every unearned objective against the current game state. For each list
        /// position it first skips entries that already have a record. It then compares the entry's
        /// Header with each literal below and calls AddObjective when the condition holds. Only the
        /// Business Development branch returns early, so one call can award several objectives.
        /// AddObjective refuses an index that is already recorded, so a repeat award cannot pay
        /// twice.
        /// </summary>
        public static void CheckNew()
        {

            // The cost is the list length times the record count for the scan, plus the worker or
            // building loops. For example, 54 entries against 20 records is up to 1080 comparisons
            // before any condition is tested.
            for (int i = 0; i < ObjectiveList.Count; i++)
                {
                // A record matches when its Index equals this list position. That Index is the
                // same position that AddObjective stores.
                bool alreadyRecorded = false;
                for (int i2 = 0; i2 < Game1.MyCallcenter.MyObjectives.Count; i2++)
                {
                    if (Game1.MyCallcenter.MyObjectives[i2].Index == i)
                    {
                        alreadyRecorded = true;
                        break;
                    }
                }
                if (!alreadyRecorded)
                {
                    // The condition is GetTopClientIndex() above 1. After awarding it returns at
                    // once, so the objectives after index 0 are not checked until the next call.
                    if (ObjectiveList[i].Header == "Business Development" && Generals.GetTopClientIndex() > 1)
                    {
                        AddObjective(i);
                        return;
                    }
            
                    // Any worker still in MyWorkers with Quitted set meets this condition.
                    if (ObjectiveList[i].Header == "Im going home!")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Quitted)
                            {
                                // The break leaves the worker loop after the first match, so
                                // AddObjective runs once even if several workers match.
                                AddObjective(i); break;
                            }

                    // Works like the Quitted check, but on the Fired flag. This objective carries
                    // the negative cash reward.
                    if (ObjectiveList[i].Header == "Get outta here!")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Fired)
                            {
                                AddObjective(i); break;
                            }

                    // One building of the Sanitary type is enough. The next two checks do the same
                    // for Cafe and Recreation.
                    if (ObjectiveList[i].Header == "I need to pee!")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyBuildings.Count; i2++)
                            if (Game1.MyCallcenter.MyBuildings[i2].BuildingType == Generals.BuildingTypes.Sanitary)
                            {
                                AddObjective(i); break;
                            }

                    if (ObjectiveList[i].Header == "Im hungry!")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyBuildings.Count; i2++)
                            if (Game1.MyCallcenter.MyBuildings[i2].BuildingType == Generals.BuildingTypes.Cafe)
                            {
                                AddObjective(i); break;
                            }

                    if (ObjectiveList[i].Header == "TGIF!")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyBuildings.Count; i2++)
                            if (Game1.MyCallcenter.MyBuildings[i2].BuildingType == Generals.BuildingTypes.Recreation)
                            {
                                AddObjective(i); break;
                            }

                    // MyBuildings.Count counts every building of every type, facilities included.
                    // With 30 buildings, Contractor #1, #2 and #3 are all awarded in this pass:
                    // 500 + 1000 + 1500 = 3000 cash.
                    if (ObjectiveList[i].Header == "Contractor #1" && Game1.MyCallcenter.MyBuildings.Count >= 5)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Contractor #2" && Game1.MyCallcenter.MyBuildings.Count >= 15)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Contractor #3" && Game1.MyCallcenter.MyBuildings.Count >= 30)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Contractor #4" && Game1.MyCallcenter.MyBuildings.Count >= 60)
                    {
                        AddObjective(i);
                    }

                    // MyWorkers.Count includes every worker still in the list, whatever its
                    // Quitted or Fired flag.
                    if (ObjectiveList[i].Header == "Hotshot employer #1" && Game1.MyCallcenter.MyWorkers.Count >= 10)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Hotshot employer #2" && Game1.MyCallcenter.MyWorkers.Count >= 25)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Hotshot employer #3" && Game1.MyCallcenter.MyWorkers.Count >= 50)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Hotshot employer #4" && Game1.MyCallcenter.MyWorkers.Count >= 100)
                    {
                        AddObjective(i);
                    }

                    // A TopFloor of 8 meets Tower #1 and #2 in the same pass, but not #3, which
                    // needs 14.
                    if (ObjectiveList[i].Header == "Tower #1" && Game1.MyCallcenter.TopFloor >= 4)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tower #2" && Game1.MyCallcenter.TopFloor >= 8)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tower #3" && Game1.MyCallcenter.TopFloor >= 14)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tower #4" && Game1.MyCallcenter.TopFloor >= 20)
                    {
                        AddObjective(i);
                    }

                    // If GetTotal_Result(0) returns 3500, Rich rich rich #1 (1000) and #2 (3000)
                    // are met, and #3 (6500) is not.
                    if (ObjectiveList[i].Header == "Rich rich rich #1" && Generals.GetTotal_Result(0) >= 1000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Rich rich rich #2" && Generals.GetTotal_Result(0) >= 3000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Rich rich rich #3" && Generals.GetTotal_Result(0) >= 6500)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Rich rich rich #4" && Generals.GetTotal_Result(0) >= 12000)
                    {
                        AddObjective(i);
                    }
                    // Same pattern on GetLifetime_Income(0). For example, 45000 meets tiers #1 to
                    // #3 but not the 100000 tier.
                    if (ObjectiveList[i].Header == "Got my cash back #1" && Generals.GetLifetime_Income(0) >= 1000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Got my cash back #2" && Generals.GetLifetime_Income(0) >= 10000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Got my cash back #3" && Generals.GetLifetime_Income(0) >= 40000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Got my cash back #4" && Generals.GetLifetime_Income(0) >= 100000)
                    {
                        AddObjective(i);
                    }
                    // Workers at 12 and 9 days meet Gold watch #1 only. Each tier scans the
                    // workers again and stops at the first worker who qualifies.
                    if (ObjectiveList[i].Header == "Gold watch #1")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Stats_EmployedForDays >= 10)
                            {
                                AddObjective(i); break;
                            }
                    if (ObjectiveList[i].Header == "Gold watch #2")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Stats_EmployedForDays >= 25)
                            {
                                AddObjective(i); break;
                            }
                    if (ObjectiveList[i].Header == "Gold watch #3")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Stats_EmployedForDays >= 50)
                            {
                                AddObjective(i); break;
                            }
                    if (ObjectiveList[i].Header == "Gold watch #4")
                        for (int i2 = 0; i2 < Game1.MyCallcenter.MyWorkers.Count; i2++)
                            if (Game1.MyCallcenter.MyWorkers[i2].Stats_EmployedForDays >= 100)
                            {
                                AddObjective(i); break;
                            }

                    // The outbound count from GetDone_Outbound(0) is checked against each
                    // TeleMania tier separately.
                    if (ObjectiveList[i].Header == "TeleMania #1" && Generals.GetDone_Outbound(0) >= 100)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "TeleMania #2" && Generals.GetDone_Outbound(0) >= 500)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "TeleMania #3" && Generals.GetDone_Outbound(0) >= 1000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "TeleMania #4" && Generals.GetDone_Outbound(0) >= 1500)
                    {
                        AddObjective(i);
                    }

                    // The inbound count from GetDone_Inbound(0) is checked against the Good
                    // service tiers.
                    if (ObjectiveList[i].Header == "Good service #1" && Generals.GetDone_Inbound(0) >= 100)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Good service #2" && Generals.GetDone_Inbound(0) >= 750)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Good service #3" && Generals.GetDone_Inbound(0) >= 1250)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Good service #4" && Generals.GetDone_Inbound(0) >= 2000)
                    {
                        AddObjective(i);
                    }

                    // The back-office count from GetDone_Backoffice(0) is checked against the
                    // Staple gods tiers.
                    if (ObjectiveList[i].Header == "Staple gods #1" && Generals.GetDone_Backoffice(0) >= 200)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Staple gods #2" && Generals.GetDone_Backoffice(0) >= 500)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Staple gods #3" && Generals.GetDone_Backoffice(0) >= 1000)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Staple gods #4" && Generals.GetDone_Backoffice(0) >= 1500)
                    {
                        AddObjective(i);
                    }

                    // The upgraded-worker count is rebuilt from scratch for each tier. For
                    // example, 45 upgraded workers meet #1 (10) and #2 (40), but not #3 (80).
                    if (ObjectiveList[i].Header == "Agent University #1")
                    {
                        int workersupgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyWorkers.Count; i3++)
                            if (Game1.MyCallcenter.MyWorkers[i3].WorkerUpgrade > 0)
                                workersupgraded++;
                        if (workersupgraded >= 10)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Agent University #2")
                    {
                        int workersupgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyWorkers.Count; i3++)
                            if (Game1.MyCallcenter.MyWorkers[i3].WorkerUpgrade > 0)
                                workersupgraded++;
                        if (workersupgraded >= 40)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Agent University #3")
                    {
                        int workersupgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyWorkers.Count; i3++)
                            if (Game1.MyCallcenter.MyWorkers[i3].WorkerUpgrade > 0)
                                workersupgraded++;
                        if (workersupgraded >= 80)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Agent University #4")
                    {
                        int workersupgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyWorkers.Count; i3++)
                            if (Game1.MyCallcenter.MyWorkers[i3].WorkerUpgrade > 0)
                                workersupgraded++;
                        if (workersupgraded >= 120)
                        {
                            AddObjective(i);
                        }
                    }
                    // The count covers buildings with any upgrade level above zero. For example,
                    // 25 such buildings meet Improvements #1 and #2.
                    if (ObjectiveList[i].Header == "Improvements #1")
                    {
                        int upgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyBuildings.Count; i3++)
                            if (Game1.MyCallcenter.MyBuildings[i3].BuildingUpgrade > 0)
                                upgraded++;
                        if (upgraded >= 10)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Improvements #2")
                    {
                        int upgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyBuildings.Count; i3++)
                            if (Game1.MyCallcenter.MyBuildings[i3].BuildingUpgrade > 0)
                                upgraded++;
                        if (upgraded >= 20)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Improvements #3")
                    {
                        int upgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyBuildings.Count; i3++)
                            if (Game1.MyCallcenter.MyBuildings[i3].BuildingUpgrade > 0)
                                upgraded++;
                        if (upgraded >= 30)
                        {
                            AddObjective(i);
                        }
                    }
                    if (ObjectiveList[i].Header == "Improvements #4")
                    {
                        int upgraded = 0;
                        for (int i3 = 0; i3 < Game1.MyCallcenter.MyBuildings.Count; i3++)
                            if (Game1.MyCallcenter.MyBuildings[i3].BuildingUpgrade > 0)
                                upgraded++;
                        if (upgraded >= 40)
                        {
                            AddObjective(i);
                        }
                    }

                    // Uses the call center's current Day, so a game at day 30 meets Tycoon #1 and
                    // #2 in one pass.
                    if (ObjectiveList[i].Header == "Tycoon #1" && Game1.MyCallcenter.Day >= 10)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tycoon #2" && Game1.MyCallcenter.Day >= 25)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tycoon #3" && Game1.MyCallcenter.Day >= 50)
                    {
                        AddObjective(i);
                    }
                    if (ObjectiveList[i].Header == "Tycoon #4" && Game1.MyCallcenter.Day >= 100)
                    {
                        AddObjective(i);
                    }

                }
            }
        }

        /// <summary>
        /// The definition list. Positions 0 to 53 are the indices stored in saved records. The Day
        /// and Achieved values on its entries mirror those records and are rewritten by
        /// LoadObjectives.
        /// </summary>
        public static List<ObjectiveItem> ObjectiveList = new List<ObjectiveItem>();

        /// <summary>
        /// Handles one frame of input for the objectives screen: it builds the buttons, scrolls the
        /// list, sets the hover highlight, closes the screen, and moves the selection with the
        /// arrow keys.
        /// </summary>
        public static void Update()
        {
            // Builds the buttons only when the category is missing. Closing the screen clears the
            // category, so the buttons are rebuilt on the next opening.
            if (!PCButtons.CategoryExist("Objectives"))
            {
                for (int i = 0; i < 6; i++)
                {
                    // There are six row buttons, 47 px apart from y 230, matching Draw's row
                    // positions (230 plus indexY, which steps by 47). Button i therefore covers
                    // visible row i. Their size is 1.5 times the width and 0.9 times the height of
                    // inGameMenuTextures[2], as in Draw.
                    PCButtons.AddButton(i, new Rectangle(260, 230 + (47 * i), (int)(Assets.inGameMenuTextures[2].Width * 1.5f), (int)(Assets.inGameMenuTextures[2].Height * (0.9f))), "Objectives");
                    if (i > 6) break;
                }
                // Update treats a MouseOver result of 10 as this close button.
                PCButtons.AddCloseButton("Objectives");
            }

            // Scrollwheel
            int max_index = Math.Abs(ObjectiveList.Count() - 6);

            // max_index is |54 - 6| = 48, so the wheel offset stops at 48, which shows entries 48
            // to 53 (numbered 49 to 54). A wheel value below the previous frame's moves the list
            // down one row per frame of movement.
            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < max_index)
            {
                GameProperties.MenuScrollOffset++;
            }
            // A wheel value above the previous frame's moves the list back up one row, stopping at
            // 0.
            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
            {
                GameProperties.MenuScrollOffset--;
            }

            // Hovering a row button sets ActiveIndex to that row's list position. For example, row
            // 2 with an offset of 10 gives ActiveIndex 12, drawn as "13.". The upper bound keeps
            // the close button's result of 10 out.
            if (PCButtons.MouseOver("Objectives") > -1 && PCButtons.MouseOver("Objectives") < 10) 
            {
                ActiveIndex = PCButtons.MouseOver("Objectives") + GameProperties.MenuScrollOffset;
            }

            // MenuTmpIndex is 10 while the close button is hovered and -1 otherwise. It is reset
            // every frame, so it never keeps a stale value.
            if (PCButtons.MouseOver("Objectives") == 10)
            {
                GameProperties.MenuTmpIndex = 10;
            }
            else
            {
                GameProperties.MenuTmpIndex = -1;
            }

            // Escape is read once, since KeyPressed takes the press, and closes the screen as the
            // close button does.
            bool escape = Generals.KeyPressed(Keys.Escape);
            // Clicking a row does nothing beyond the hover selection. Only a click while the close
            // button is hovered, or Escape, closes the screen.
            if (PCButtons.isClicked("Objectives") || escape)
            {
                if (PCButtons.MouseOver("Objectives") == 10 || escape)
                {
                    // Returns to normal play and removes the buttons, which is what makes the
                    // CategoryExist check rebuild them next time.
                    GameProperties.PlayState = Generals.PlayStates.Playing;
                    PCButtons.ClearButtons("Objectives");
                }
            }

            // The arrow keys move ActiveIndex and the offset together, so the highlight stays on
            // the same screen row while the list moves under it. Up stops the offset at 0, as the
            // wheel does; Down does not clamp it the way the wheel clamps it.
            if (Generals.KeyPressed(Keys.Up, Buttons.DPadUp) && ActiveIndex > 0)
            {
                ActiveIndex--;
                if (GameProperties.MenuScrollOffset > 0) GameProperties.MenuScrollOffset--;
            }
            // Down stops when ActiveIndex reaches the last position, 53 with the 54 entries.
            if (Generals.KeyPressed(Keys.Down, Buttons.DPadDown) && ActiveIndex < (ObjectiveList.Count - 1))
            {
                ActiveIndex++;
                GameProperties.MenuScrollOffset++;
            }
        }

        /// <summary>
        /// Draws the objectives screen in its own Begin/End pair. PointClamp sampling keeps scaled
        /// textures from being smoothed.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch, Camera2D camera)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // The background's centre is placed on the point 640,360.
            spriteBatch.Draw(Assets.Objectives_Background, new Vector2(640 - (Assets.Objectives_Background.Width / 2), 360 - (Assets.Objectives_Background.Height / 2)), Color.White);


            Generals.DrawStringOutlined(spriteBatch, new Vector2(440, 185), "Objectives", Assets.Font_16, true); 

            // Entries
            int indexY = -47;
            // Starts at the scroll offset, so the first drawn row is list position
            // MenuScrollOffset.
            for (int i = GameProperties.MenuScrollOffset; i < ObjectiveList.Count; i++) 
            {
                // wrap / overload index correction
                if (i < 0)
                {
                    i = 0;
                }

                if (i >= ObjectiveList.Count() - 1)
                {
                    i = (ObjectiveList.Count() - 1);
                }

                // Unearned rows are yellow, or black when highlighted. Earned rows (Day above
                // zero) are light green, or green when highlighted. The later checks win, so an
                // earned highlighted row ends up green.
                Color entryColor = Color.Yellow;
                if (i == ActiveIndex)
                    entryColor = Color.Black;
                if (ObjectiveList[i].Day > 0 ) 
                    entryColor = Color.LightGreen;
                if (ObjectiveList[i].Day > 0 && i == ActiveIndex)
                    entryColor = Color.Green; 

                // indexY takes the values 0, 47, 94, 141, 188 and 235 for the first six rows,
                // which lines them up with Update's buttons.
                indexY += 47;
             
                // The seventh row would be at 282, so at most six rows are drawn. The loop still
                // runs to the end of the list, drawing nothing more.
                if (indexY < 240)
                    if (i == ActiveIndex)
                    {
                        // The highlighted row uses texture 2 and also fills the detail panel on
                        // the right. Only the entry at ActiveIndex gets the panel, and only if it
                        // is among the six visible rows.
                        spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(260, 230 + indexY, (int)(Assets.inGameMenuTextures[2].Width * 1.5f), (int)(Assets.inGameMenuTextures[2].Height * (0.9f))), Color.White);
                        spriteBatch.DrawString(Assets.Font_12, (i + 1) + ". " + ObjectiveList[i].Header, new Vector2(300, 230 + indexY + 10), entryColor);
                         
                        // The panel shows the header, the Info text, the status at y 315 and the
                        // reward at y 340.
                        Generals.DrawStringOutlined(spriteBatch, new Vector2(845, 185), ObjectiveList[i].Header, Assets.Font_14, true);
                        spriteBatch.DrawString(Assets.Font_12, ObjectiveList[i].Info, new Vector2(660, 230), Color.White);
                        // The full reward line is drawn in white, then "Reward:" is drawn again in
                        // yellow at the same spot, so the label shows yellow over the white text.
                        spriteBatch.DrawString(Assets.Font_12, "Reward: $" + ObjectiveList[i].Cash_Reward, new Vector2(660, 340), Color.White);
                        spriteBatch.DrawString(Assets.Font_12, "Reward:", new Vector2(660, 340), Color.Yellow);
                        // DateTime(1,1,1,0,0,0) is the not-achieved marker that LoadObjectives
                        // writes. Any other timestamp shows its time as hh:mm, because the first
                        // five characters of TimeSpan's default format are taken: 09:41:27 becomes
                        // "09:41".
                        if (ObjectiveList[i].Achieved != new DateTime(1, 1, 1, 0, 0, 0))
                            spriteBatch.DrawString(Assets.Font_12, "Achieved day " + ObjectiveList[i].Day + " at " + ObjectiveList[i].Achieved.TimeOfDay.ToString().Substring(0, 5), new Vector2(660, 315), Color.LightGreen);
                        else
                            spriteBatch.DrawString(Assets.Font_12, "Not Achieved yet.", new Vector2(660, 315), Color.Tomato);
                    }
                    else
                    {
                        // Non-highlighted rows use texture 1, but their size is taken from texture
                        // 2, so both row styles are the same size.
                        spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(260, 230 + indexY, (int)(Assets.inGameMenuTextures[2].Width * 1.5f), (int)(Assets.inGameMenuTextures[2].Height * (0.9f))), Color.White);
                        // Non-highlighted text starts 5 px further right than the highlighted
                        // row's text.
                        spriteBatch.DrawString(Assets.Font_12, (i + 1) + ". " + ObjectiveList[i].Header, new Vector2(305, 230 + indexY + 10), entryColor);
                    }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Rebuilds the Day and Achieved values of every entry from
        /// Game1.MyCallcenter.MyObjectives. Entries without a record are left as not achieved,
        /// whatever they held before.
        /// </summary>
        public static void LoadObjectives()
        {
            // Reset
            for (int i = 0; i < ObjectiveList.Count; i++)
            {
                // Resetting first is needed because records are only ever added, never matched
                // back to an unearned entry.
                ObjectiveList[i].Achieved = new DateTime(1, 1, 1, 0, 0, 0);
                ObjectiveList[i].Day = 0;
            }

            // Load
            for (int i = 0; i < Game1.MyCallcenter.MyObjectives.Count; i++)
            {
                // A record's Index is used directly as a list position, so an Index outside 0 to
                // 53 throws ArgumentOutOfRangeException.
                ObjectiveList[Game1.MyCallcenter.MyObjectives[i].Index].Achieved = Game1.MyCallcenter.MyObjectives[i].Achieved;
                ObjectiveList[Game1.MyCallcenter.MyObjectives[i].Index].Day = Game1.MyCallcenter.MyObjectives[i].Day;
            }
        }

        /// <summary>
        /// Sends an unlock for every recorded objective, whether or not Steam already has it. This
        /// lets earned achievements reach Steam again from saved records.
        /// </summary>
        public static void CheckSteamAchievements()
        {
            for (int i = 0; i < Game1.MyCallcenter.MyObjectives.Count; i++)
            {
                // A_Type comes from the definition at the recorded position, so the Steam
                // achievement follows the list order set in Initialize.
                Steam.SteamManager.Stats.UnlockAchievement(ObjectiveList[Game1.MyCallcenter.MyObjectives[i].Index].A_Type);
            }
        }

        /// <summary>
        /// Awards one objective by list position. It records it, shows a message, pays the reward,
        /// unlocks it on Steam and refreshes the list. An index that is already recorded returns
        /// before any of this, so rewards are paid at most once per index.
        /// </summary>
        public static void AddObjective(int index)
        {
            for (int i = 0; i < Game1.MyCallcenter.MyObjectives.Count; i++)
            {
                if (Game1.MyCallcenter.MyObjectives[i].Index == index)
                {
                    return;
                }
            }

            // Stores the current Day and Game_Time. Draw later shows them as "Achieved day N at
            // hh:mm".
            Game1.MyCallcenter.MyObjectives.Add(new ObjectiveItem_Achieved()
            {
                Index = index,
                Day = Game1.MyCallcenter.Day,
                Achieved = Game1.MyCallcenter.Game_Time
            });

            // Message
            Messages.AddMessage("Congratulations!", "You got an Achievement!\n\n" + 
              (index+1).ToString() + ". " + ObjectiveList[index].Header + "\n" + ObjectiveList[index].Info + "\n\n" +
              "You have been awarded $" + ObjectiveList[index].Cash_Reward,
              2, true, true, "Objectives", Generals.WorkerType.Receptionist);

            // Reward
            Game1.MyCallcenter.Game_Cash += ObjectiveList[index].Cash_Reward;
            // The same reward, including the negative one for firing, is also added to entry 0 of
            // CompanyStats as an objective bonus.
            Game1.MyCallcenter.CompanyStats[0].Objective_Bonuses += ObjectiveList[index].Cash_Reward;

            // Steam Achievement
            Steam.SteamManager.Stats.UnlockAchievement(ObjectiveList[index].A_Type);

            // Refreshes every entry from the records, so the new Day and Achieved values show in
            // Draw straight away.
            LoadObjectives();
        }

        /// <summary>
        /// The list position of the highlighted entry, set by mouse hover or the arrow keys and
        /// compared with each row in Draw. Nothing here resets it when the screen closes.
        /// </summary>
        public static int ActiveIndex = 0;
    }
}
