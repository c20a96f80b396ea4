/*
 * Declares money helpers. It checks an amount against a success callback, opens mixed payment,
 * reads player money by int or EnmMoneyType with an optional mix flag, converts between int and
 * EnmMoneyType, and shows a recharge window.
 */
using System;
using net;
using CyteTia.Framework;
using DataCenter;
using pelnelix;

namespace CyteTia
{
    public interface IMoneyManager
    {
        void CheckMoneyIsEnough(EnmMoneyType moneyType, long llMoneyCount, Action CheckSuccessCallBack);
        void RequestOpenMixedPay(byte type);
        long GetPlayerMoneyCount(int netMoneyType , bool mix = false);
        long GetPlayerMoneyCount(net.EnmMoneyType moneyType, bool mix = false);
        /// <summary>
        /// The two ChangeMoneyType overloads convert in opposite directions between EnmMoneyType
        /// and an int type.
        /// </summary>
        int ChangeMoneyType(EnmMoneyType iType);
        EnmMoneyType ChangeMoneyType(int iNetType);

        void ShowGoldRechargeWindow(string msgTip);
    }
}
