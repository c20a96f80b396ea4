/*
 * Pairs an achievement table record with an array of merged channel values.
 */
using pelnelix;

namespace CyteTia
{
    public class ShowAchieveChannelPara
    {
        /// <summary>
        /// 成就表里的记录
        /// </summary>
        public ClientAchieve clientAchieve;
        public int[] mergedChannels;
    }
}
