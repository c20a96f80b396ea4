/*
 * Panel showing the event dates, two prize amounts and, for two groups of country slots, who first
 * occupied a given city. Awake sends the info request, sets a static flag that suppresses this
 * panel's red point, and clears a red point through FuliSys. UpdateUI then fills the texts and
 * slots from the server reply. Static helpers open the panel, find its live instance and decide
 * whether its red point shows, and QiangWangItem calls GetUI to fetch flag sprites through
 * GetCountrySpt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class QiangWangUI : MonoBehaviour
    {
        [SerializeField]
        private Text ActTimeText;

        [SerializeField]
        private Text KingAwardText;

        [SerializeField]
        private Text WoLongAwardText;

        [SerializeField]
        private Sprite QingSpt;

        [SerializeField]
        private Sprite YangSpt;

        [SerializeField]
        private Sprite JingSpt;

        [SerializeField]
        private Sprite YiSpt;

        [SerializeField]
        private Sprite YuSpt;

        public QiangWangItem[] arrWangChengQiangWangItem;

        public QiangWangItem[] arrWoLongQiangWangItem;

        /// <summary>
        /// Static, so once any instance has woken it stays true for the rest of the run, and
        /// ifShowQiangWangRedPoint returns false from then on.
        /// </summary>
        static bool UIShowed;

        /// <summary>
        /// Returns true only if the panel has not been opened yet and the hero's stored award time
        /// falls on a different calendar day than the server's current time; with no hero actor it
        /// returns false.
        /// </summary>
        static public bool ifShowQiangWangRedPoint()
        {
            if (UIShowed)
                return false;

            var pHero = ActorUtility.GetHeroSceneActor();
            if (pHero != null)
            {
                DateTime getServAwardTime = TimeUtility.GetDateTime(
                    pHero.Attribute.GetIntAttribute((int)GameActor.PropertyID.PID_SERVER_AWARDTIME));

                var curDT = TimeUtility.GetDateTime((int)Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                // Both day of year and year must match: award time on day 40 and server time on
                // day 41 give true, and the same day number in another year also gives true.
                if (getServAwardTime.DayOfYear == curDT.DayOfYear && getServAwardTime.Year == curDT.Year)
                {
                    return false;
                } 
                return true;
            }
            return false;
        }

        void OnDestroy()
        {
            this.ActTimeText = null;
            this.KingAwardText = null;
            this.WoLongAwardText = null;
            this.QingSpt = null;
            this.YangSpt = null;
            this.JingSpt = null;
            this.YiSpt = null;
            this.YuSpt = null;

            for (int i = 0; i < this.arrWangChengQiangWangItem.Length; i++)
            {
                this.arrWangChengQiangWangItem[i] = null;
            }

            for (int i = 0; i < this.arrWoLongQiangWangItem.Length; i++)
            {
                this.arrWoLongQiangWangItem[i] = null;
            }
        }

        /// <summary>
        /// Marking the panel as shown here is what keeps ifShowQiangWangRedPoint returning false
        /// afterwards.
        /// </summary>
        void Awake()
        {
            TaiChangMgr.RequestQiangWangInfo();
            UIShowed = true;

            FuliSys fsys = CyteTia.Framework.GameKernel.Get<FuliSys>(EServiceType.FuliSys);
            if (fsys != null)
            {
                fsys.SetActControlRedPoint((int)eActControlID.DragAward, false);
            }
           
        }

        /// <summary>
        /// Asks the UI service to load the panel; once it is instantiated, Awake sends the data
        /// request.
        /// </summary>
        static public void OpenUI()
        {
            var uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_QiangWangUI, null, null, UILayer.UILayer_Illegal, null);
            }
        }

        /// <summary>
        /// Returns the live panel component, or null when the UI service or the panel object is
        /// missing, so callers must handle null.
        /// </summary>
        static public QiangWangUI GetUI()
        {
            var uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject UIGo = uiSys.GetUI(UIID.UIID_QiangWangUI);
                if (UIGo != null)
                {
                    return UIGo.GetComponent<QiangWangUI>();
                }
            }
            return null;
        }

        /// <summary>
        /// A null reply is ignored. Otherwise the date and prize texts are formatted, then every
        /// slot in both groups is set to occupied or empty.
        /// </summary>
        public void UpdateUI(net.CSResQiangWangInfo info)
        {
            if (info == null)
                return;

            if (this.ActTimeText != null)
            {
                this.ActTimeText.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_QIANGWANG_ACTTIME,
                    info.iStartYear.ToString(),
                    info.iStartMonth.ToString(),
                    info.iStartDay.ToString(),
                    info.iEndYear.ToString(),
                    info.iEndMonth.ToString(),
                    info.iEndDay.ToString());
            }

            if (this.KingAwardText != null)
            {
                this.KingAwardText.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_QIANGWANG_KING_AWARD,
                    info.iWangChengPrize.ToString());
            }

            if (this.WoLongAwardText != null)
            {
                // The WoLong prize text is formatted with the same text ID as the king prize,
                // using iWoLongPrize.
                this.WoLongAwardText.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_QIANGWANG_KING_AWARD,
                    info.iWoLongPrize.ToString());
            }

            // wangcheng
            for (int i = 0; i < this.arrWangChengQiangWangItem.Length; i++)
            {
                var item = this.arrWangChengQiangWangItem[i];
                bool hasInfo = false;
                // Each slot scans the first iFirstOccupyCnt entries for its country with city ID
                // 8; every match calls UpdateUI, so the last match wins, and a slot with no match
                // is shown empty.
                for (int j = 0; j < info.iFirstOccupyCnt; j++)
                {
                    var occupyInfo = info.astFirstOccupyInfo[j];
                    if (occupyInfo.iCountryID == item.CountryID
                        && occupyInfo.iCityID == 8)
                    {
                        item.UpdateUI(true, occupyInfo.iCharacterNO, StringUtility.UTF8BytesToString(ref occupyInfo.szRoleName));
                        hasInfo = true;
                    }
                }

                if (!hasInfo)
                    item.UpdateUI(false, 0, string.Empty);
            }

            // wolong
            for (int i = 0; i < this.arrWoLongQiangWangItem.Length; i++)
            {
                var item = this.arrWoLongQiangWangItem[i];
                bool hasInfo = false;
                // Same matching with city ID 1, but scanning the whole astFirstOccupyInfo array
                // instead of the first iFirstOccupyCnt entries.
                for (int j = 0; j < info.astFirstOccupyInfo.Length; j++)
                {
                    var occupyInfo = info.astFirstOccupyInfo[j];
                    if (occupyInfo.iCountryID == item.CountryID
                        && occupyInfo.iCityID == 1)
                    {
                        item.UpdateUI(true, occupyInfo.iCharacterNO, StringUtility.UTF8BytesToString(ref occupyInfo.szRoleName));
                        hasInfo = true;
                    }
                }

                if (!hasInfo)
                    item.UpdateUI(false, 0, string.Empty);
            }
        }

        /// <summary>
        /// Maps a country ID to its inspector sprite; an ID outside the five cases returns null,
        /// which the caller assigns as the flag sprite.
        /// </summary>
        public Sprite GetCountrySpt(byte countryId)
        {
            switch (countryId)
            {
                case (byte)ECountryType.COUNTRY_QING:
                    {
                        return this.QingSpt;
                    }
                case (byte)ECountryType.COUNTRY_YANG:
                    {
                        return this.YangSpt;
                    }
                case (byte)ECountryType.COUNTRY_JING:
                    {
                        return this.JingSpt;
                    }
                case (byte)ECountryType.COUNTRY_YI:
                    {
                        return this.YiSpt;
                    }
                case (byte)ECountryType.COUNTRY_YU:
                    {
                        return this.YuSpt;
                    }
                default:
                    {
                        break;
                    }
            }
            return null;
        }

        /// <summary>
        /// Closes the panel through the UI service, doing nothing if that service is unavailable.
        /// </summary>
        public void OnClickCloseBtn()
        {
            var uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_QiangWangUI);
            }
        }

        /// <summary>
        /// Both help buttons open a help page only when the help service is available.
        /// </summary>
        public void OnClickQiangWangGongLueBtn()
        {
            var pHelpSys = CyteTia.Framework.GameKernel.Get<CyteTia.IHelpSys>(EServiceType.HelpSys);
            if (pHelpSys != null)
            {
                pHelpSys.ActiveHelpPage((uint)eHelpID.QIANGWANG);
            }
        }

        public void OnClickQiangTaiChangGongLueBtn()
        {
            var pHelpSys = CyteTia.Framework.GameKernel.Get<CyteTia.IHelpSys>(EServiceType.HelpSys);
            if (pHelpSys != null)
            {
                pHelpSys.ActiveHelpPage((uint)eHelpID.TAICHANG);
            }
        }

    }
}
