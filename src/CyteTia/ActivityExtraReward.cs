using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// The extra reward of an activity: its state (an eActivityExtraRewardState, below 0 while the
    /// server has sent none) and its items.
    /// </summary>
    public class ActivityExtraReward
    {
        public int iExtraRewardState = -1;
        public List<ActivityExtraRewardItem> m_List = new List<ActivityExtraRewardItem>();
    }
}
