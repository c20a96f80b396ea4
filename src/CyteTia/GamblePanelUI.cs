/*
 * Shows the like costs and counts for one camp of a war gamble and sends a like request for it.
 * InitUI looks up the camp's BettingCampInfoForClient in WarGambleMgr and fills the widgets
 * through UpdateUI. A button click stores the chosen money slot in m_iIndex and asks MoneyManager
 * to check the balance. _MoneyEnoughCallback then sends the request using that stored slot
 * together with the cached gamble ID, type and camp. The panel is found and closed through the UI
 * system under UIID_GamblePanelUI.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class GamblePanelUI : MonoBehaviour 
    {
        /// <summary>
        /// 玩家最多同时有两种货币购买
        /// </summary>
        private const int MAX_GAMBLE_MONEY_TYPE_NUM = 2;
        /// <summary>
        /// 点赞类型的组件ID
        /// </summary>
        [SerializeField]
        private Text[] DianZanCostText = new Text[MAX_GAMBLE_MONEY_TYPE_NUM];
        /// <summary>
        /// Element i of each of these three arrays shows money slot i of the camp, so each is built
        /// with MAX_GAMBLE_MONEY_TYPE_NUM entries; UpdateUI skips null elements.
        /// </summary>
        [SerializeField]
        private Image[] DianZanCostIcon = new Image[MAX_GAMBLE_MONEY_TYPE_NUM];
        [SerializeField]
        private Text[] DianZanCountText = new Text[MAX_GAMBLE_MONEY_TYPE_NUM];

        /// <summary>
        /// 点赞类型
        /// </summary>
        private int m_iIndex;
        /// <summary>
        /// 博弈ID
        /// </summary>
        private UInt64 m_ullWarGambleID;
        /// <summary>
        /// 博弈阵营信息
        /// </summary>
        private net.BettingCampInfoForClient m_CampInfo;
        /// <summary>
        /// 博弈类型
        /// </summary>
        private eWarGambleType m_eWarGambleType;

        /// <summary>
        /// Drops the widget references and the cached camp info when the panel is destroyed; each
        /// array is emptied before the field itself is set to null.
        /// </summary>
        void OnDestroy()
        {
            if (DianZanCostText != null)
            {
                for (int i = 0; i < DianZanCostText.Length; i++)
                {
                    DianZanCostText[i] = null;
                }
                DianZanCostText = null;
            }

            if (DianZanCostIcon != null)
            {
                for (int i = 0; i < DianZanCostIcon.Length; i++)
                {
                   DianZanCostIcon[i] = null;
                }
                DianZanCostIcon = null;
            }

            if (DianZanCountText != null)
            {
                for (int i = 0; i < DianZanCountText.Length; i++)
                {
                    DianZanCountText[i] = null;
                }
                DianZanCountText = null;
            }
            m_CampInfo = null;
        }

        /// <summary>
        /// Returns the component only when the UI system exists and the panel is open under
        /// UIID_GamblePanelUI, otherwise null, so callers must check the result.
        /// </summary>
        public static GamblePanelUI GetGamblePanelUI()
        {
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uisys != null)
            {
                GameObject detailUI = uisys.GetUI(UIID.UIID_GamblePanelUI);
                if (detailUI != null)
                {
                    return detailUI.GetComponent<GamblePanelUI>();
                }
            }
            return null;
        }

        /// <summary>
        /// 初始化点赞界面数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="ullWarGambleID"></param>
        public void InitUI(int index, UInt64 ullWarGambleID, eWarGambleType type)
        {
            // The ID and type are stored before the lookup because _MoneyEnoughCallback sends them
            // later, after the balance check.
            m_ullWarGambleID = ullWarGambleID;
            m_eWarGambleType = type;
            CSResBettingInfo bettingInfo;
            // index picks the camp within the gamble's astBettingCampInfo; if the gamble ID is not
            // in dicWarGambleInfo, m_CampInfo keeps whatever it held before and UpdateUI draws
            // from that.
            if (WarGambleMgr.Instance.dicWarGambleInfo.TryGetValue(m_ullWarGambleID, out bettingInfo))
            {
                m_CampInfo = bettingInfo.astBettingCampInfo[index];
            }
            UpdateUI();
        }

        public void UpdateUI()
        {
            // Without camp info nothing is drawn, so the widgets keep their previous contents.
            if (m_CampInfo != null)
            {
                // Both money slots are read, so astBettingMoneyInfo must have at least
                // MAX_GAMBLE_MONEY_TYPE_NUM entries; bMoneyType is cast to net.EnmMoneyType to
                // pick the icon, price format and currency name.
                for (int i = 0; i < MAX_GAMBLE_MONEY_TYPE_NUM; i++)
                {
                    BettingMoneyInfoForClient MoneyInfo = m_CampInfo.astBettingMoneyInfo[i];
                    if(DianZanCostIcon[i] != null)
                    {
                        DianZanCostIcon[i].sprite = ((ICurrencySys)GameKernel.Get(EServiceType.CurrencySys)).GetCurrencyIcon((net.EnmMoneyType)MoneyInfo.bMoneyType);
                        // The icon takes the new sprite's own pixel size.
                        DianZanCostIcon[i].SetNativeSize();
                    }
                    if (DianZanCostText[i] != null)
                    {
                        DianZanCostText[i].text = TextUtility.GetPriceNumStr((net.EnmMoneyType)MoneyInfo.bMoneyType, MoneyInfo.iDoLikeCostMoney);
                    }
                    if (DianZanCountText[i] != null)
                    {
                        // Shows the currency name, then the likes used and allowed; e.g.
                        // iDoLikeNum 3 with iDoLikeLimit 10 ends in (3/10).
                        DianZanCountText[i].text = string.Format("{0}點贊({1}/{2})", TextUtility.GetCurrencyTypeStr((net.EnmMoneyType)MoneyInfo.bMoneyType), MoneyInfo.iDoLikeNum, MoneyInfo.iDoLikeLimit);
                    }
                }
            }
        }

        /// <summary>
        /// 点赞按钮事件
        /// </summary>
        public void OnClickRealDianZanBtn(int index)
        {
            if (m_CampInfo != null)
            {
                // The slot is saved in a field because the balance-check callback takes no
                // arguments and reads it back from here.
                m_iIndex = index;
                BettingMoneyInfoForClient MoneyInfo = m_CampInfo.astBettingMoneyInfo[index];
                // The like request is sent only from _MoneyEnoughCallback, which is handed to
                // MoneyManager here together with the slot's currency and cost.
                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((net.EnmMoneyType)MoneyInfo.bMoneyType, MoneyInfo.iDoLikeCostMoney, _MoneyEnoughCallback);
            }
        }

        private void _MoneyEnoughCallback()
        {
            if (m_CampInfo != null)
            {
                // Reads the slot stored at click time, so a second click before this callback runs
                // changes which currency is sent.
                WarGambleMgr.Instance.RequestDoPlayerLike(m_ullWarGambleID, m_eWarGambleType, m_CampInfo.ullCampID, (net.EnmMoneyType)m_CampInfo.astBettingMoneyInfo[m_iIndex].bMoneyType);
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void OnClickClosePanel()
        {
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_GamblePanelUI,false);
            }
        }

    }
}
