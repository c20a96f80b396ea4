/*
 * Holds the client state of one war-battle entry button and derives its visibility, red point,
 * effect flag and notice text from a battle status plus a config row. OnInitialize binds the
 * config and computes every flag; OnUpdate copies the server-driven fields from another instance
 * and recomputes them, refreshing the red point and notice only when the status has changed. While
 * the button is visible, a new notice text is pushed to IWarBtnSys through TriggerWarBtnStrChange.
 * mbCanShow combines the level and handler gate with the flag that DeActive sets.
 */
using UnityEngine;
using System;

namespace CyteTia
{
    public class WarBtnStatus
    {
        /// <summary>
        /// Compared with eWarBattleEntryType and passed to IWarBtnSys and to the can-show handler.
        /// </summary>
        public int m_iWarBattleType;
        /// <summary>
        /// An ENMWarBattleStatus value stored as int; it selects the notice text, level limit,
        /// effect and close-after-click rule.
        /// </summary>
        public int m_iWarBattleStatus;
        /// <summary>
        /// Seconds value converted by TimeUtility.GetDateTime to fill the notice placeholders.
        /// </summary>
        public int m_iTime;
        public eWarBtnGroupShowType m_eGroupShowType;
        public string m_bAttackerName;
        public string m_bDefenserName;
        public OnWarBtnClickDelegate m_OnClickHandler;
        public System.Object m_ClickPara;
        public OnWarBattleBtnCanShowDelegate m_OnCanShowHandler;

        private bool m_bShowRedPoint = false;
        /// <summary>
        /// Setting it true is downgraded to false when NeedSetBtnGray holds, so a grayed button
        /// never shows a red point; DisableRedPoint clears the field directly.
        /// </summary>
        public bool mbShowRedPoint
        {
            get
            {
                return m_bShowRedPoint;
            }
            private set
            {
                if (value)
                {
                    if (NeedSetBtnGray())
                    {
                        m_bShowRedPoint = false;
                    }
                    else
                    {
                        m_bShowRedPoint = true;
                    }                       
                }
                else
                {
                    m_bShowRedPoint = false;
                }
            }
        }

        private bool m_bShowEffect = false;
        /// <summary>
        /// Returns the flag that RefreshEffectStatus writes directly.
        /// </summary>
        public bool mbShowEffect
        {
            get
            {
                return m_bShowEffect;
            }
            private set
            {
                bool bShowEffect = value;
                if (bShowEffect)
                {
                    if (m_iWarBattleType == (int)eWarBattleEntryType.WAR_BATTLE_TYPE_EMPEROR_WAR)
                    {
                        IEmperorSys emperor = CyteTia.Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
                        if (emperor != null && emperor.atkOrDef == eEmperorAtkOrDef.Neutral)
                        {
                            bShowEffect = false;
                        }
                    }

                    if (bShowEffect)
                    {
                        IWarBtnSys iwarbtnsys = CyteTia.Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
                        if (null != iwarbtnsys && iwarbtnsys.IsInWarfield(m_iWarBattleType) == true)
                        {
                            bShowEffect = false;
                        }
                    }
                }

                m_bShowEffect = bShowEffect;
            }
        }

        /// <summary>
        /// Config row bound by OnInitialize; it is null before that, and every method that reads it
        /// falls back to a default when it is null.
        /// </summary>
        private bralevan.WarBtnConfData m_stConfData = null;
        public bralevan.WarBtnConfData mStConfData
        {
            get
            {
                return m_stConfData;
            }
        }

        /// <summary>
        /// Set by DeActive and cleared again by OnInitialize and OnUpdate.
        /// </summary>
        private bool m_bInvalidBtn = false; //数据已经完全偏移，需要删除
        private bool m_bShowStatus = false;//是否应该显示

        private string m_strWarNoticeText = string.Empty;
        public string mStrWarNoticeText
        {
            get
            {
                return m_strWarNoticeText;
            }
        }
        /// <summary>
        /// True only when the last refresh passed IsBattleCanShow and DeActive has not been called
        /// since the last init or update.
        /// </summary>
        public bool mbCanShow
        {
            get
            {
                return m_bShowStatus && (!m_bInvalidBtn);
            }
        }


        /// <summary>
        /// Picks the text ID for the current status from the config; INVALID and any other unlisted
        /// status leave it 0, which yields an empty string.
        /// </summary>
        private string GetWarNoticeText()
        {
            int iTextID = 0;
            if (null != mStConfData)
            {
                switch ((ENMWarBattleStatus)m_iWarBattleStatus)
                {
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_INIT:
                        iTextID = mStConfData.iInitialTextID;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_CLOSE:
                        iTextID = mStConfData.iSignUpOffTextID;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_OPEN:
                        iTextID = mStConfData.iSignUpOnTextID;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_READY:
                        iTextID = mStConfData.iFightReadyTextID;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_OPEN:
                        iTextID = mStConfData.iFightingTextID;
                        break;
                }
            }

            if (iTextID > 0)
            {
                IGameTextManager iTextMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (null != iTextMgr)
                {
                    // The placeholder values are set on the text manager before the lookup. For
                    // SIGNUP_CLOSE and FIGHT_READY at 09:05 on day 14 they are DAY "14", HOUR
                    // "09", MINUTE "05". For SIGNUP_OPEN and FIGHT_OPEN the hour goes into the DAY
                    // slot and the minute into the HOUR slot, giving "09" and "05".
                    System.DateTime dt = TimeUtility.GetDateTime(m_iTime);
                    switch ((ENMWarBattleStatus)m_iWarBattleStatus)
                    {
                        case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_CLOSE:
                        case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_READY:
                            iTextMgr.SetCustomStringData((int)ENMGameTextID.CUSTOMSTRING_DAY, dt.Day.ToString());
                            iTextMgr.SetCustomStringData((int)ENMGameTextID.CUSTOMSTRING_HOUR, dt.Hour.ToString("D2"));
                            iTextMgr.SetCustomStringData((int)ENMGameTextID.CUSTOMSTRING_MINUTE, dt.Minute.ToString("D2"));
                            break;
                        case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_OPEN:
                        case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_OPEN:
                            iTextMgr.SetCustomStringData((int)ENMGameTextID.CUSTOMSTRING_DAY, dt.Hour.ToString("D2"));
                            iTextMgr.SetCustomStringData((int)ENMGameTextID.CUSTOMSTRING_HOUR, dt.Minute.ToString("D2"));
                            break;
                    }

                    return iTextMgr.GetGameText((ENMGameTextID)iTextID);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// INVALID always hides the button. Otherwise a per-status level limit applies, where 0
        /// means no limit: with a limit of 40 and a hero at level 35, the button is hidden. An
        /// optional handler can then veto display.
        /// </summary>
        private bool IsBattleCanShow()
        {
            if (m_iWarBattleStatus == (int)ENMWarBattleStatus.WAR_BATTLE_STATUS_INVALID)
            {
                return false;
            }

            if (null != m_stConfData)
            {
                int iLevelLimit = 0;
                switch ((ENMWarBattleStatus)m_iWarBattleStatus)
                {
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_INIT:
                        iLevelLimit = m_stConfData.iInitialLevelLimit;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_CLOSE:
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_OPEN:
                        iLevelLimit = m_stConfData.iSignUpOnLevelLimit;
                        break;
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_READY:
                    case ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_OPEN:
                        iLevelLimit = m_stConfData.iFightingLevelLimit;
                        break;
                }

                if (iLevelLimit > 0 && iLevelLimit > ActorUtility.GetHeroLevel())
                {
                    return false;
                }
            }

            // The handler receives the battle type; a null handler never vetoes.
            if (null != m_OnCanShowHandler && (!m_OnCanShowHandler(m_iWarBattleType)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the config's name string through IWarBtnSys, and returns empty when there is no
        /// config or the service is missing.
        /// </summary>
        public string GetWarBattleName()
        {
            string strBattleName = string.Empty;
            if (null != mStConfData)
            {
                IWarBtnSys iWarBtnSys = CyteTia.Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
                if (null != iWarBtnSys)
                {
                    strBattleName = iWarBtnSys.GetWarBtnConfString(mStConfData.strWarName);
                }
            }

            return strBattleName;
        }

        public void OnInitialize(bralevan.WarBtnConfData stConfData)
        {
            m_stConfData = stConfData;
            m_bInvalidBtn = false;

            // Visibility is refreshed first because the notice push below depends on
            // m_bShowStatus.
            RefreshCanShowStatus();
            
            // Assigned through the setter so the gray check can still suppress the red point.
            mbShowRedPoint = true;

            RefreshEffectStatus();

            m_strWarNoticeText = GetWarNoticeText();

            if (m_bShowStatus)
            {
                IWarBtnSys iWarBtnSys = CyteTia.Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);

                if (null != iWarBtnSys)
                {
                    iWarBtnSys.TriggerWarBtnStrChange(m_iWarBattleType, m_strWarNoticeText);
                }
            }
        }

        /// <summary>
        /// Copies every server-driven field except the battle type and config, keeping the old
        /// status so a change can be detected.
        /// </summary>
        public void OnUpdate(WarBtnStatus st)
        {
            if (null == st)
            {
                return;
            }

            // A fresh update revives a button that DeActive had marked invalid.
            m_bInvalidBtn = false;

            int nWarBattleStatus = m_iWarBattleStatus;
            m_iWarBattleStatus = st.m_iWarBattleStatus;
            m_iTime = st.m_iTime;

            m_eGroupShowType = st.m_eGroupShowType;
            m_bAttackerName = st.m_bAttackerName;
            m_bDefenserName = st.m_bDefenserName;
            m_OnClickHandler = st.m_OnClickHandler;
            m_ClickPara = st.m_ClickPara;
            m_OnCanShowHandler = st.m_OnCanShowHandler;

            RefreshCanShowStatus();

            RefreshEffectStatus();

            // The red point is re-armed and the notice resent only on a status change, so
            // DisableRedPoint stays in effect while the status holds.
            if (m_iWarBattleStatus != nWarBattleStatus)
            {
                mbShowRedPoint = true;

                m_strWarNoticeText = GetWarNoticeText();
                if (m_bShowStatus)
                {
                    IWarBtnSys iWarBtnSys = CyteTia.Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
                    if (null != iWarBtnSys)
                    {
                        iWarBtnSys.TriggerWarBtnStrChange(m_iWarBattleType, m_strWarNoticeText);
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether visibility flipped, so callers can tell when the button needs re-laying
        /// out.
        /// </summary>
        public bool RefreshCanShowStatus()
        {
            bool bOldVal = m_bShowStatus;
            m_bShowStatus = IsBattleCanShow();
            if (m_bShowStatus != bOldVal)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The effect is on only during FIGHT_OPEN while the hero is not in that battle's warfield,
        /// or when the war button service is missing; the return value reports whether the flag
        /// changed.
        /// </summary>
        public bool RefreshEffectStatus()
        {
            bool bOldVal = m_bShowEffect;
            if (m_iWarBattleStatus == (int)ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_OPEN)
            {
                IWarBtnSys iWarBtnSys = CyteTia.Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);

                bool bInWarfield = false;
                if (iWarBtnSys != null)
                {
                    bInWarfield = iWarBtnSys.IsInWarfield(m_iWarBattleType);
                }

                if (bInWarfield)
                {
                    m_bShowEffect = false;
                }
                else
                {
                    m_bShowEffect = true;
                }
            }
            else
            {
                m_bShowEffect = false;
            }

            if (m_bShowEffect != bOldVal)
            {
                return true;
            }

            return false;
        }

        public void DisableRedPoint()
        {
            // Writes the field directly, bypassing the setter.
            m_bShowRedPoint = false;
        }

        public void DeActive()
        {
            m_bInvalidBtn = true;
        }

        public bool NeedSetBtnGray()
        {
            // The button is gray only in FIGHT_READY, and only when the config's iForbidDianZan is
            // above 0.
            if (m_iWarBattleStatus == (int)ENMWarBattleStatus.WAR_BATTLE_STATUS_FIGHT_READY
                && null != mStConfData && mStConfData.iForbidDianZan > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// In INIT, SIGNUP_CLOSE and SIGNUP_OPEN, a nonzero config flag keeps the panel open and
        /// zero closes it, and with no config the panel closes. Every other status, including both
        /// fight statuses, keeps it open.
        /// </summary>
        public bool NeedCloseAfterClick()
        {
            bool bNeedClose = true;
            switch ((ENMWarBattleStatus)m_iWarBattleStatus)
            {
                case ENMWarBattleStatus.WAR_BATTLE_STATUS_INIT:
                    if (null != mStConfData)
                    {
                        bNeedClose = mStConfData.iInitialBtnClickClose != 0 ? false : true;
                    }
                    break;
                case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_CLOSE:
                    if (null != mStConfData)
                    {
                        bNeedClose = mStConfData.iSignUpOffBtnClickClose != 0 ? false : true;
                    }
                    break;
                case ENMWarBattleStatus.WAR_BATTLE_STATUS_SIGNUP_OPEN:
                    if (null != mStConfData)
                    {
                        bNeedClose = mStConfData.iSignUpOnBtnClickClose != 0 ? false : true;
                    }
                    break;
                default:
                    bNeedClose = false;
                    break;
            }

            return bNeedClose;
        }
    }
}
