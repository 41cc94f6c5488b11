/*
 * Unlocks floors, upgrade tiers, shop items and hireable staff as the game goes on, and records
 * each unlock as a numeric code in Game1.MyCallcenter.MyUnlockables. Update compares elapsed
 * project-manager hours or the call-center day against fixed thresholds. For each unlock newly
 * reached, it changes MyCallcenter or ShopMenu.ShopName_ItemIsUnlocked, appends the code and posts
 * a message. Exists stops any code from firing twice. LoadUnlockables reads the recorded codes and
 * rebuilds the same floor cap, upgrade tier and shop flags, so the list alone carries the unlock
 * state.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Smooth_Operators
{
    /// <summary>
    /// All codes follow one scheme. The first digit picks the kind: 1 is a floor cap, 2 an upgrade
    /// tier, and 3 or more a shop flag. The remaining digits hold the value, and for shop flags
    /// those two digits are the shop index and the item index, so 452 means
    /// ShopName_ItemIsUnlocked[5][2]. New codes must keep this scheme or LoadUnlockables will
    /// decode them differently.
    /// </summary>
    public static class Unlockables
    {
        public static int[] Days = new int[] { 1, 3, 9, 10, 14, 15, 19, 20, 25, 29, 30, 39, 40, 41, 50, 60, 76, 81 };

        /// <summary>
        /// Every block is checked on each call, so several unlocks can fire at once when a
        /// threshold jumps. Each block is guarded by Exists on its own code, so after a block has
        /// fired once, repeated calls add nothing for it.
        /// </summary>
        public static void Update(int PM_Hours)
        {
            #region check Floors
            // PM_Hours / 24 is integer division into whole days, so "> 2" first holds at 72 hours
            // (3 days), while 71 hours gives 2 and does not fire. The MaxFloor guard also skips
            // the block when the cap is already at least 5, and then the code is not recorded.
            if (PM_Hours / 24 > 2 && Game1.MyCallcenter.MaxFloor < 5 && !Exists(105))
            {
                if (Game1.MyCallcenter.MaxFloor < 5) { Game1.MyCallcenter.MaxFloor = 5; Game1.MyCallcenter.MyUnlockables.Add(105); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 5 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            // Blocks run in ascending order. With PM_Hours = 300 (12 days), the 5-floor and
            // 6-floor blocks both fire in the same call, MaxFloor ends at 6 and two messages are
            // posted.
            if (PM_Hours / 24 > 9 && Game1.MyCallcenter.MaxFloor < 6 && !Exists(106))
            {
                if (Game1.MyCallcenter.MaxFloor < 6) { Game1.MyCallcenter.MaxFloor = 6; Game1.MyCallcenter.MyUnlockables.Add(106); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 6 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 14 && Game1.MyCallcenter.MaxFloor < 7 && !Exists(107))
            {
                if (Game1.MyCallcenter.MaxFloor < 7) { Game1.MyCallcenter.MaxFloor = 7; Game1.MyCallcenter.MyUnlockables.Add(107); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 7 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 19 && Game1.MyCallcenter.MaxFloor < 8 && !Exists(108))
            {
                if (Game1.MyCallcenter.MaxFloor < 8) { Game1.MyCallcenter.MaxFloor = 8; Game1.MyCallcenter.MyUnlockables.Add(108); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 8 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 25 && Game1.MyCallcenter.MaxFloor < 9 && !Exists(109))
            {
                if (Game1.MyCallcenter.MaxFloor < 9) { Game1.MyCallcenter.MaxFloor = 9; Game1.MyCallcenter.MyUnlockables.Add(109); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 9 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 30 && Game1.MyCallcenter.MaxFloor < 10 && !Exists(110))
            {
                if (Game1.MyCallcenter.MaxFloor < 10) { Game1.MyCallcenter.MaxFloor = 10; Game1.MyCallcenter.MyUnlockables.Add(110); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 10 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            // Past 10 floors the steps widen to 15, 20 and 40. Each code is 100 plus the floor
            // count, and LoadUnlockables reads that back as MaxFloor.
            if (PM_Hours / 24 > 40 && Game1.MyCallcenter.MaxFloor < 15 && !Exists(115))
            {
                if (Game1.MyCallcenter.MaxFloor < 15) { Game1.MyCallcenter.MaxFloor = 15; Game1.MyCallcenter.MyUnlockables.Add(115); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 15 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 50 && Game1.MyCallcenter.MaxFloor < 20 && !Exists(120))
            {
                if (Game1.MyCallcenter.MaxFloor < 20) { Game1.MyCallcenter.MaxFloor = 20; Game1.MyCallcenter.MyUnlockables.Add(120); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 20 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 60 && Game1.MyCallcenter.MaxFloor < 40 && !Exists(140))
            {
                if (Game1.MyCallcenter.MaxFloor < 40) { Game1.MyCallcenter.MaxFloor = 40; Game1.MyCallcenter.MyUnlockables.Add(140); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe a building height of 40 floors!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            #endregion
            #region check Upgrades
            // The first tier fires only while MaxUpgrade has the numeric value 0, and the second
            // only when it equals Level2 exactly, so 202 cannot fire before 201 has taken effect.
            if (PM_Hours / 24 > 15 && (int)Game1.MyCallcenter.MaxUpgrade == 0 && !Exists(201))
            {
                if ((int)Game1.MyCallcenter.MaxUpgrade < 2) { Game1.MyCallcenter.MaxUpgrade = Generals.Upgrades.Level2; Game1.MyCallcenter.MyUnlockables.Add(201); }
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe first tier of upgrades and educations!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 76 && Game1.MyCallcenter.MaxUpgrade == Generals.Upgrades.Level2 && !Exists(202))
            {
                Game1.MyCallcenter.MaxUpgrade = Generals.Upgrades.Level3; Game1.MyCallcenter.MyUnlockables.Add(202);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe last tier of upgrades and educations!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            #endregion
            #region check Items
            // Item unlocks have no guard besides Exists and only set a flag in
            // ShopName_ItemIsUnlocked. The code's last two digits match the indices set here, so
            // 311 sets [1][1].
            if (PM_Hours / 24 > 41 && !Exists(311))
            {
                ShopMenu.ShopName_ItemIsUnlocked[1][1] = true; Game1.MyCallcenter.MyUnlockables.Add(311);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe FlowTube!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 81 && !Exists(312))
            {
                ShopMenu.ShopName_ItemIsUnlocked[1][2] = true;  Game1.MyCallcenter.MyUnlockables.Add(312);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe Teleporter!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            #endregion
            #region check Accessories
            // Accessories sit in shop index 5, so codes 450 to 454 set items 0 to 4 in the order
            // of their day thresholds.
            if (PM_Hours / 24 > 1 && !Exists(450))
            {
                ShopMenu.ShopName_ItemIsUnlocked[5][0] = true; Game1.MyCallcenter.MyUnlockables.Add(450);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe accessory Flowers!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 10 && !Exists(451))
            {
                ShopMenu.ShopName_ItemIsUnlocked[5][1] = true; Game1.MyCallcenter.MyUnlockables.Add(451);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe accessory Water Cooler!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 20 && !Exists(452))
            {
                ShopMenu.ShopName_ItemIsUnlocked[5][2] = true; Game1.MyCallcenter.MyUnlockables.Add(452);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe accessory Bookshelf!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 29 && !Exists(453))
            {
                ShopMenu.ShopName_ItemIsUnlocked[5][3] = true; Game1.MyCallcenter.MyUnlockables.Add(453);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe accessory Vending Machine!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            if (PM_Hours / 24 > 39 && !Exists(454))
            {
                ShopMenu.ShopName_ItemIsUnlocked[5][4] = true; Game1.MyCallcenter.MyUnlockables.Add(454);
                Messages.AddMessage("Message from the Project Managers!", "Your Project Managers has now unlocked\nthe accessory Coffee Machine!", 2, true, true, "Unlockable", Generals.WorkerType.OfficeStaff_ProjectManager);
            }
            #endregion
            #region check Employees
            // Staff unlocks count the call-center Day instead of PM_Hours, so they do not depend
            // on the hours passed to Update, and their notices come from the Receptionist.
            if (Game1.MyCallcenter.Day > 1 && !Exists(540))
            {
                ShopMenu.ShopName_ItemIsUnlocked[4][0] = true; Game1.MyCallcenter.MyUnlockables.Add(540);
                Messages.AddMessage("Unlocked!", "You now have access to hire Janitors!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 2 && !Exists(541))
            {
                ShopMenu.ShopName_ItemIsUnlocked[4][1] = true; Game1.MyCallcenter.MyUnlockables.Add(541);
                Messages.AddMessage("Unlocked!", "You now have access to hire IT Techs!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            // The codes here follow shop indices, not unlock order: 524 and 525 are in shop 2, 530
            // to 532 in shop 3 and 540 to 542 in shop 4. As a result, 531 (after day 6) fires
            // before 530 (after day 7).
            if (Game1.MyCallcenter.Day > 4 && !Exists(524))
            {
                ShopMenu.ShopName_ItemIsUnlocked[2][4] = true; Game1.MyCallcenter.MyUnlockables.Add(524);
                Messages.AddMessage("Unlocked!", "You now have access to hire Operational Managers!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 5 && !Exists(525))
            {
                ShopMenu.ShopName_ItemIsUnlocked[2][5] = true; Game1.MyCallcenter.MyUnlockables.Add(525);
                Messages.AddMessage("Unlocked!", "You now have access to hire Operational Coaches!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 6 && !Exists(531))
            {
                ShopMenu.ShopName_ItemIsUnlocked[3][1] = true; Game1.MyCallcenter.MyUnlockables.Add(531);
                Messages.AddMessage("Unlocked!", "You now have access to hire Project Managers!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 7 && !Exists(530))
            {
                ShopMenu.ShopName_ItemIsUnlocked[3][0] = true; Game1.MyCallcenter.MyUnlockables.Add(530);
                Messages.AddMessage("Unlocked!", "You now have access to hire Account Managers!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 8 && !Exists(532))
            {
                ShopMenu.ShopName_ItemIsUnlocked[3][2] = true; Game1.MyCallcenter.MyUnlockables.Add(532);
                Messages.AddMessage("Unlocked!", "You now have access to hire Human Resources!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 10 && !Exists(542))
            {
                ShopMenu.ShopName_ItemIsUnlocked[4][2] = true; Game1.MyCallcenter.MyUnlockables.Add(542);
                Messages.AddMessage("Unlocked!", "You now have access to hire Handymen!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            if (Game1.MyCallcenter.Day > 15 && !Exists(523))
            {
                ShopMenu.ShopName_ItemIsUnlocked[2][3] = true; Game1.MyCallcenter.MyUnlockables.Add(523);
                Messages.AddMessage("Unlocked!", "You now have access to hire Second Line Agents!", 2, true, true, "Unlocked!", Generals.WorkerType.Receptionist);
            }
            #endregion
        }

        /// <summary>
        /// Applies the recorded codes in list order, so a later floor or upgrade code overwrites an
        /// earlier one. Because Update appends them in ascending order, the highest cap reached is
        /// the one that remains. Shop flags are only ever set to true here, never cleared.
        /// </summary>
        public static void LoadUnlockables()
        {
            // Reads MyUnlockables as it stands, so it has effect only once that list is filled; on
            // an empty list nothing changes.
            for (int i = 0; i < Game1.MyCallcenter.MyUnlockables.Count; i++)
            {
                int type, value;
                int unlockable = Game1.MyCallcenter.MyUnlockables[i];
                // Splits the code's decimal text so that the first character gives the kind and
                // the rest gives the value. For example, 105 yields type 1 and value 5, since
                // int.Parse drops the leading zero, and 140 yields type 1 and value 40. A code
                // must have at least two digits, or the value text is empty and int.Parse throws.
                type = int.Parse(unlockable.ToString().Substring(0, 1));
                value = int.Parse(Game1.MyCallcenter.MyUnlockables[i].ToString().Substring(1));
                if(type == 1) { Game1.MyCallcenter.MaxFloor = value; }
                // The value is cast straight to Generals.Upgrades, so 201 restores the member
                // whose number is 1 and 202 the member whose number is 2.
                if(type == 2) { Game1.MyCallcenter.MaxUpgrade = (Generals.Upgrades)value; }
                // For shop codes the value is split again into its first digit and the rest, so
                // 524 gives value 24 and sets [2][4]. The kind digit is not used further, so 3xx,
                // 4xx and 5xx codes all decode the same way.
                if (type > 2) { ShopMenu.ShopName_ItemIsUnlocked[int.Parse(value.ToString().Substring(0, 1))][int.Parse(value.ToString().Substring(1))] = true; }
            }
        }

        /// <summary>
        /// Scans MyUnlockables linearly and returns true on the first equal code. An empty list
        /// gives false, which lets every threshold block in Update fire once.
        /// </summary>
        public static bool Exists(int number)
        {
            for (int i = 0; i < Game1.MyCallcenter.MyUnlockables.Count; i++)
            {
                if (Game1.MyCallcenter.MyUnlockables[i] == number) { return true; }
            }
            return false;
        }
    }
}
