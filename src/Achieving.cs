/*
 * Plain data holders: one describes an objective by its texts, cash and unlock rewards and
 * achievement type; the other records an achieved objective by index, time and day.
 */
using System;
using Steam;
namespace Smooth_Operators
{
    public class ObjectiveItem
    {
        public string Header;
        public string Info;
        public int Cash_Reward;
        public string Unlock_Reward;
        public DateTime Achieved;
        public int Day;
        public AchievementType A_Type;

        public ObjectiveItem()
        {
        }
    }

    public class ObjectiveItem_Achieved
    {
        public int Index;
        public DateTime Achieved;
        public int Day;

        public ObjectiveItem_Achieved()
        {

        }
    }
}
