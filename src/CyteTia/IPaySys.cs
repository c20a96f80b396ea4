/*
 * Declares the payment service: starting a pay or a goods purchase, refreshing pay state,
 * requesting recharge and first-recharge info, claiming the reward and listing rewards.
 * RechargeStatusEvent and RewardStatusEvent carry status as a bool.
 */
using System;
using System.Collections.Generic;

namespace CyteTia
{
    public interface IPaySys
    {
        event Action<bool> RechargeStatusEvent;
        event Action<bool> RewardStatusEvent;

        bool Pay(int iPayType, int iCount, bool bModified = false, RefreshPayResultEvent callback = null);
        bool BuyGoods(string strGoodsDesc, string strGoodsName);
        void ReFreshPayState();
        bool GetRechargeInfo(GetRechargeInfoEvent callback);
        void ReqRechageFirstInfo();
        void ReqAcquireReward();
        List<RewardStruct> GetRewardList();
    }
}
