/*
 * Static item UI helpers: a fixed icon-box layer mask, cost text built from a currency type and an
 * amount, game text lookup by numeric ID, and a check for whether a goods item lists a given
 * function ID.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class ItemCommonUtl
    {
        /// <summary>
        /// Default format for GetMoney; {0} receives the currency name and {1} the formatted
        /// amount.
        /// </summary>
        static string strFmt = "<size=18><color=#A2A8AE>消耗{0}: </color></size><size=21><color=#FFFFFF>{1}</color></size>";

        public static int GetIconBoxLayerMask()
        {
            // Sets bits 0, 1, 2, 3 and 6, so the mask is 1+2+4+8+64 = 79.
            return 0x01 | 1 << 1 | 1 << 2 | 1 << 3 | 1 << 6;
        }

        public static string GetMoney(net.EnmMoneyType moneyType, int money, string fmt)
        {
            if (string.IsNullOrEmpty(fmt))
                fmt = strFmt;

            string strSliver;

            // Silver and bound silver amounts go through the silver formatter; other currencies
            // print the plain integer.
            if (moneyType == net.EnmMoneyType.ENM_MONEY_TYPE_SILVER
                || moneyType == net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
                strSliver = TextUtility.GetSilverStr(money);
            else
                strSliver = money.ToString();

            return string.Format(fmt, TextUtility.GetCurrencyTypeStr(moneyType), strSliver);
        }

        public static string GetTextByID(int id)
        {
            return ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)id);
        }

        public static bool ItemHasFunID(GamePropsItem propsItem, int funID)
        {
            if (propsItem == null)
                return false;

            // Non-goods items, or items missing the info block or the parameter array, return
            // false before the scan.
            if (propsItem.PropsType != net.EnmItemType.ITEM_TYPE_GOODS)
                return false;

            if (propsItem.m_kGoodsBaseInfo == null)
                return false;

            if (propsItem.m_kGoodsBaseInfo.FuncParams == null)
                return false;

            for (int i = 0; i < propsItem.m_kGoodsBaseInfo.FuncParams.Length; ++i)
            {
                if (propsItem.m_kGoodsBaseInfo.FuncParams[i].FauncID == funID)
                    return true;
            }

            return false;
        }
    }
}
