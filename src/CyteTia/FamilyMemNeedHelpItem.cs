/*
 * Renders one row of the help list, showing a member's name, an equipment icon with its star
 * level, and how far the member's help value has come toward the star cost. It also sends the help
 * request when its button is pressed. The list hands the row its entry through SetContent, which
 * casts m_Data and redraws. A click disables the button locally, and after a successful help
 * response the parent panel marks the entry disabled and redraws the row. The progress and the
 * help-limit check both read the family system.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyMemNeedHelpItem : DynamicScrollItem
    {
        public IconBox m_Icon;
        public Text m_MemName;
        public Text m_Percent;
        public GameObject m_HelpBtn;
        public GameObject m_HelpBtnDisable;

        private net.OwnerStarEquipInfo m_MemStarInfo;
        /// <summary>
        /// Progress percent from the last UpdateUi, capped at 100; OnClickHelpMem checks it before
        /// sending.
        /// </summary>
        float m_fPercent;

        public override void SetContent()
        {
            m_MemStarInfo = (net.OwnerStarEquipInfo)m_Data;
            UpdateUi();
        }

        void OnDestroy()
        {
            m_Icon = null;
            m_MemName = null;
            m_Percent = null;
            m_HelpBtn = null;
            m_HelpBtnDisable = null;
            m_MemStarInfo = null;
            m_Data = null;
        }

        public void OnClickHelpMem()
        {
            if (m_MemStarInfo == null)
            {
                return;
            }

            // Full progress and a used-up help count are both checked before any request; each
            // shows a popup and sends nothing.
            if (m_fPercent >= 100.0f)
            {
                Singleton<GameTextManager>.Instance.ShowGameText("幫助值已經滿", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
                return;
            }

            if (IsUsedAllTimesValue())
            {
                Singleton<GameTextManager>.Instance.ShowGameText("幫助別人次數已達上限", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
                return;
            }

            // The button switches to its disabled state before the request goes out, so this row
            // offers no active button for a second click.
            if (m_HelpBtn != null)
            {
                m_HelpBtn.SetActive(false);
                m_HelpBtnDisable.SetActive(true);
            }

            FamilyMsgSender.ReqHelpMemEquipAddStar(m_MemStarInfo.ullOwnerRoleID);

        }

        bool IsUsedAllTimesValue()
        {
            // Counts as used up whenever the family system, its star info or the limit config is
            // missing, so no request can be sent in those cases. Otherwise it is used up when
            // helps given >= MaxOfferHelpTimes, e.g. 5 of 5.
            IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (pkFamilySys == null)
            {
                return true;
            }

            if (pkFamilySys.FamilstarEquipInfo == null)
            {
                return true;
            }

            pelnelix.FamilyStarLImitConf pkConf = pkFamilySys.GetFamilLimitConf();
            if (pkConf == null)
            {
                return true;
            }

            int iLimitTimes = pkConf.MaxOfferHelpTimes;
            if (pkFamilySys.FamilstarEquipInfo.iHelpedNum >= iLimitTimes)
            {
                return true;
            }

            return false;
        }


        void UpdateUi()
        {
            if (m_MemStarInfo == null)
            {
                return;
            }

            if (m_Percent == null)
            {
                return;
            }

            if (m_MemName == null)
            {
                return;
            }

            string strName = StringUtility.UTF8BytesToString(ref m_MemStarInfo.szOwnerRoleName);
            m_MemName.text = strName;
            int ihelpCost = GetCurrEquipHelpValue();
            int currValue = m_MemStarInfo.iHelpValue;

            // A cost of zero or less, including the -1 returned without a family system, stops
            // here after the name is set. The percent text, icon, buttons and m_fPercent stay as
            // they were.
            if (ihelpCost <= 0)
            {
                return;
            }


            // A value of 37 against a cost of 60 gives 61.666…, which {0:0.#} shows as 61.7%. A
            // value of 150 against 100 is capped at 100.
            m_fPercent = currValue * 100.0f / ihelpCost;
            if (m_fPercent >= 100.0f)
            {
                m_fPercent = 100.0f;
            }

            string strShow = string.Format("{0:0.#}%",m_fPercent);
            m_Percent.text = strShow;

            ShowEquipIcon(m_MemStarInfo.stEquip);

            // Full rows get green text, and full or server-disabled rows show only the disabled
            // button.
            if (m_MemStarInfo.bDisable == 1 || m_fPercent >= 100)
            {
                if (m_fPercent >= 100)
                {
                    m_Percent.text = string.Format("<color=green>{0}</color>", strShow); 
                }

                m_HelpBtn.SetActive(false);
                m_HelpBtnDisable.SetActive(true);
            }
            else
            {
                m_HelpBtn.SetActive(true);
                m_HelpBtnDisable.SetActive(false);
            }


        }

        int GetCurrEquipHelpValue()
        {
            IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (pkFamilySys == null)
            {
                return -1;
            }


            return pkFamilySys.GetEquipStarCostHelpValue(m_MemStarInfo.stEquip.dwItemNo, m_MemStarInfo.stEquip.iStar);
        }

        void ShowEquipIcon(net.FamilyMemberStarEquipInfo equip)
        {
            IGamePropsSys pkPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            GamePropsEquip pkProps = pkPropsSys.BuildGameProps(equip.dwItemNo) as GamePropsEquip;
            // An unknown item number logs an error and leaves the icon unchanged.
            if (pkProps == null)
            {
                Debug.Error("itemID: " + equip.dwItemNo + " 不存在， 裝備信息錯誤！");
                return;
            }

            // The bind status is reset to 0 before the equipment's own value is applied.
            pkProps.SetBindStatus(0);
            pkProps.SetBindStatus(equip.bBindStatus);
            pkProps.Color = equip.bColor;
            pkProps.Quality = equip.bQuality;
            // The star attribute is created only for a positive star and removed otherwise, so a
            // star of 0 carries no star attribute.
            if (equip.iStar > 0)
            {
                if (pkProps.m_kCSEquipAddStarAttr == null)
                {
                    pkProps.m_kCSEquipAddStarAttr = new net.CSEquipAddStarAttr();
                }
                pkProps.m_kCSEquipAddStarAttr.bCurrStar = (byte)equip.iStar;
            }
            else
            {
                pkProps.m_kCSEquipAddStarAttr = null;
            }

            int iLevel = 12879;
            if (m_Icon != null)
            {
                m_Icon.Clear(false);
                m_Icon.SetProps(pkProps, iLevel);
            }
        }
    }
}
