/*
 * Declares the lucky money system. Five plain events use custom delegate types for list, new,
 * open, view and own-bonus results. Void requests open, view, resend, list and send bonuses and
 * open the related UIs. Three properties are settable, so callers can write bonus config, a count
 * and a tips flag.
 */
using net;
using UnityEngine;
using DataCenter;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public interface ILuckyMoneySys
    {
        event LuckyListEvent ResGetBonusList;
        event NewBonusEvent ResNewBonus;
        event OpenBonusEvent ResOpenBonus;
        event ViewBonusEvent ResViewBonus;
        event MyselfBonusEvent ResMyselfBonus;

        //拆红包
        void ReqOpenBonus(ulong id);
        void ReqViewBonus(ulong id);
        void ReqMyselfBonus(ulong id);
        void ReqSendAgain(ulong id);
        void ReqGetLuckyMoney(EnmBonusStat stat, int no);

        //发红包
        void ReqSendLuckyMoney(CSReqSendBonus sendBonus);
        //打开发红包界面
        void ReqOpenSetLuckyMoney(AreaEnum area);
        /// <summary>
        /// stat defaults to ENM_BONUS_STAT_NOT_OPEN and bonusGid defaults to 0.
        /// </summary>
        void ReqOpenGetluckyMonayUI(EnmBonusStat stat = EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, ulong bonusGid = 0);

        //聊天窗口红包状态
        void ReqLuckyMoneyButtonStates();

        /// <summary>
        /// The bonus config, count and tips flag all have setters, so any caller can overwrite
        /// them.
        /// </summary>
        CSNotifyBonusConf m_bonusConf
        {
            get;
            set;
        }
        
        int m_MyBonusNum
        {
            get;
            set;
        }
        
        bool m_ShowTips 
        { 
            get;
            set;
        }
    }
}
