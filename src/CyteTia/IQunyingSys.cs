/*
 * Declares the Qunying service as request methods paired with getters of the matching net message
 * type, for battle history, own score info, award status and CanBai info. GetQunyingActStatus has
 * no matching request. ReqGetQunyingWeekRankAward and ReqAnswerLeaveTip have no getter.
 */
using System;
using net;

namespace CyteTia
{
    public interface IQunyingSys
    {
        void ReqQunyingHistoryBattleRecord();
        CSResQunyingHistoryBattleRecord GetQunyingHistoryBattleRecord();
        void ReqQunyingSelfScoreInfo();
        CSResQunyingSelfScoreInfo GetQunyingSelfScoreInfo();
        void ReqQunyingAwardStatus();
        void ReqGetQunyingWeekRankAward();
        CSNotifyQunyingAwardStatus GetQunyingAwardStatus();
        void ReqQunyingCanBaiInfo();
        /// <summary>
        /// The CanBai target is given as a 64-bit id and a 16-bit signed rank.
        /// </summary>
        void ReqQunyingCanBai(UInt64 id, Int16 rank);
        CSNotifyQunyingCanBaiInfo GetQunyingCanBaiInfo();
        CSNotifyQunYingActStatus GetQunyingActStatus();
        void ReqAnswerLeaveTip();
    }
}
