/*
 * Posts one tip message per game day for days 0 to 26, each at most once until Reset clears the
 * flags. Update reads the current Day and uses it as an index into both TipText and isShown. It
 * sends the text through Messages with the receptionist worker type. It can be called every frame,
 * since the flag stops repeats.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Smooth_Operators
{
    public static class DailyTips
    {
        /// <summary>
        /// Must equal TipText's length (27 entries, indices 0..26), because Day indexes both
        /// arrays.
        /// </summary>
        private const int Antal = 27;
        public static string[] TipText = new string[]{
            "",//0                                                         

"Make room for transportations from the start, \nyou will appreciate it later on.",

"No one likes a messy office! \nHire janitors!",

"Take some time studying the daily report, \nso you can set your priorities.",

"If your are getting too much Penalty instead of Bonus \nat the end of the day, focus on one of the clients or workloads at a time.",

"If going home is closer than sanitary/food facilities,\nyour employees will still go home instead.",

"Operational Managers and Coaches only go to \nAgents in surrounding buildings. \n\nMake sure you cover all your Operations buildings.",

"Hire Account-/Project Managers early on, \nit takes time to close a new deal, and unlocking stuff.",

"Make sure to place your staff in the appropriate building. \nOtherwise they will feel like they dont belong!",

"All employees get a mandatory $1 salary increase every 10 days.",

"Are the elevators crowded?\nChange your workers schedule to evenly distribute the \nloads throughout the days!",

"Managers can speed up your staff substantially, \nbut be careful that you dont push your agents too far!",

"Are your staff really unhappy? \nHire a coach, give them a raise or a vacation.",

"Dont forget that you also can upgrade your transportations.",

"Remember that you can view real time reports \nfrom the Game Menu at any time!",

"Want bigger contracts faster? \nHire more Acount Managers!",

"If you can't keep up with the current workload, \nfire your Acount Managers or give them a vacation to prevent even \nmore deals before you can handle the ones you already have.",

"You want to build even higher? \nHire Project Managers to make it happen!",

"If a client's workload is suffering, \nyou can move workers from another client to get more manpower.",

"If you ignore your vacation requests,\nyour employees are going to be really unhappy!",

"Be sure to check that your sanitary \nand food facilities arent overcrowded.",

"Educating your employees improves their performance substantially.",

"The more users your transportations have,\nthe higher the running cost will be.",

"Running costs for you buildings and transportations\nare deducted from your funds at the end of the day.\nSo make sure that you have enough for salaries in the morning.",

"Even employees with a good mood can become\nunmotivated and unproductive.",

"Even employees who are in a good mood can quit, for various reasons.",

"Just as any building, you also have running costs.\nLike water, electricity, repairs, etc, etc.",
        };

        /// <summary>
        /// One flag per tip, set when that tip is posted.
        /// </summary>
        public static bool[] isShown = new bool[Antal];

        public static void Update()
        {
            // From day 27 on there are no tips, and returning here keeps Day inside both arrays.
            if (Game1.MyCallcenter.Day >= Antal)
                return;

            if (!isShown[Game1.MyCallcenter.Day])
            {
                // The tip is appended to a fixed greeting; on day 9, for example, the message ends
                // with the salary-increase tip.
                Messages.AddMessage("Tip of the day!", "Hi, this is Jill.\nJust wanted to give you the tip of the day.\n\n" + TipText[Game1.MyCallcenter.Day], 2, true, true, "Tip of the day!", Generals.WorkerType.Receptionist);
                isShown[Game1.MyCallcenter.Day] = true;
            }
        }
        public static void Reset()
        {
            // Clears every flag, so the tips show again day by day, as in a new game.
            for (int i = 0; i < TipText.Count(); i++)
                isShown[i] = false;
        }
    }

}
