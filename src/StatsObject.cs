/*
 * Holds one set of call-center statistics: workload baselines, offered and completed work, income,
 * expenses, hires and bonuses, split into inbound, outbound and back-office. The summary methods
 * only add fields together. LoadStart sets the opening workloads according to difficulty.
 */
namespace Smooth_Operators
{
    public class StatsObject
    {
        public int Baseline_Inbound = 0;
        public int Baseline_Outbound = 0;
        public int Baseline_Backoffice = 0;

        public int Offered_Inbound = 0;
        public int Offered_Outbound = 0;
        public int Offered_Backoffice = 0;

        public int Done_Inbound = 0;
        public int Done_Outbound = 0;
        public int Done_Backoffice = 0;

        public int Income_Inbound = 0;
        public int Income_Outbound = 0;
        public int Income_Backoffice = 0;
        public int Income_Lunch = 0;

        public int Expenses_Salary_Operational = 0;
        public int Expenses_Salary_Service = 0;
        public int Expenses_Salary_Office = 0;

        /// <summary>
        /// The float fields are cast to int separately in the totals, truncating toward zero, so
        /// 12.7 becomes 12 and -12.7 becomes -12.
        /// </summary>
        public float Expenses_Operational = 0;
        public int Expenses_Service = 0;
        public int Expenses_Office = 0;

        public int Hired_Operational = 0;
        public int Hired_Office = 0;
        public int Hired_Service = 0;

        public int Built_Buildings = 0;
        public float Expenses_Buildings = 0;

        //Bonus
        public int Objective_Bonuses = 0;
        public int BonusPenalty_Inbound = 0;
        public int BonusPenalty_Outbound = 0;
        public int BonusPenalty_Backoffice = 0;
        public int Lifetime_Income = 0; 

        /// <summary>
        /// Sum of the three per-workload bonus or penalty values; Total_Income adds this and
        /// Objective_Bonuses.
        /// </summary>
        public int BonusOrPenalty()
        {
            return BonusPenalty_Backoffice + BonusPenalty_Inbound + BonusPenalty_Outbound;
        }
        /// <summary>
        /// Adds income, expenses and salaries, so it gives a net figure only when the expense and
        /// salary fields hold negative amounts.
        /// </summary>
        public int Total_Result()
        {
            return Total_Income() + Total_Expenses() + Total_Salary();
        }
        public int Total_Expenses()
        {
            return (int)Expenses_Buildings + Expenses_Office + (int)Expenses_Operational + Expenses_Service;
        }
        public int Total_Salary()
        {
            return Expenses_Salary_Office + Expenses_Salary_Operational + Expenses_Salary_Service;
        }
        public int Total_Income()
        {
            return Income_Outbound + Income_Inbound + Income_Backoffice + Income_Lunch + BonusOrPenalty() + Objective_Bonuses;
        }


        /// <summary>
        /// Operational part only: workload income plus operational expenses and salaries, leaving
        /// out lunch income and bonuses.
        /// </summary>
        public int GetOperationalResult()
        {
            return Income_Backoffice + Income_Inbound + Income_Outbound + (int)Expenses_Operational + Expenses_Salary_Operational;
        }
        public int GetServiceResult()
        {
            return Expenses_Salary_Service + Expenses_Service;
        }
        public int GetOfficeResult()
        {
            return Expenses_Office + Expenses_Salary_Office;
        }

        /// <summary>
        /// Standard starts with 500 inbound and 200 outbound; every other difficulty starts with
        /// 250 outbound only. Offered and Baseline get the same values in both cases.
        /// </summary>
        public void LoadStart(Generals.Difficulties Difficulty)
        {
            if (Difficulty == Generals.Difficulties.Standard)
            {
                Offered_Backoffice = 0;
                Offered_Inbound = 500;
                Offered_Outbound = 200;
                Baseline_Backoffice = 0;
                Baseline_Inbound = 500;
                Baseline_Outbound = 200;
            }
            else
            {
                Offered_Backoffice = 0;
                Offered_Inbound = 0;
                Offered_Outbound = 250;
                Baseline_Backoffice = 0;
                Baseline_Inbound = 0;
                Baseline_Outbound = 250;
            }
        }

    }
}
