/*
 * Shows the end-of-dungeon result panel and runs its countdown. OpenUI passes the server's
 * statistics notification to the UI system, and the load callback hands it to InitUIData.
 * InitUIData fills either the success or the fail panel, the costs, the remaining entry count, the
 * continue button and any VIP bonus lines. It also calls InitFinishLeftTimeCtrl to choose which
 * countdown label to use. Start subscribes to dungeon enter and leave events, which destroy the
 * panel, and reads the remaining time when the static flag is set. Update then counts down once
 * per second, and SetLeaveLeftTime either continues or leaves when its counter reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;
using CyteTia;

namespace CyteTia
{
    public class DungeonFinish : MonoBehaviour
    {
        /// <summary>
        /// When true, InitFinishLeftTime reads the remaining time from the dungeon timer and then
        /// resets this to false, so each time it is set only one panel uses it.
        /// </summary>
        public static bool ms_bSvrNotifyLeftTime = false;

        /// <summary>
        /// Assigned in Start and cleared in OnDestroy, so it is null whenever no panel is alive.
        /// </summary>
        private static DungeonFinish ms_Instance = null;

        // 结果面板
        public GameObject m_sucessObj;

        /// <summary>
        /// Holds the kill-count lines; it is shown only on a success in a WANYAO map type and is
        /// hidden on any other success.
        /// </summary>
        public GameObject m_descRoot;
        public Text m_killMajorMonster; // 击败强力怪
        public Text m_killMinorMonster; // 击败小怪
        /// <summary>
        /// Filled from this player's statistics node, and only on success.
        /// </summary>
        public PWorldAwardGroupComp m_awardGroup;


        public GameObject m_failObj;    // 失败面板
        /// <summary>
        /// Filled with the failure tip text only when the result is a failure.
        /// </summary>
        public Text m_failNotice;

        public Text m_pWorldName;
        public Text m_pWorldTime;

        /// <summary>
        /// Hidden only when the table entry's LimitDungeonCount is zero or less; a missing table
        /// entry leaves it shown.
        /// </summary>
        public GameObject m_leftEnterTimesObj;
        public Text m_leftEnterTimes;

        // 离开倒计时
        private Text m_leftCloseTime = null;
        /// <summary>
        /// Used only after a tower success that has a next dungeon, and shows the auto-continue
        /// countdown; the fail label below shows the auto-leave countdown in every other case.
        /// </summary>
        public Text m_leftCloseTimeSuc;
        public Text m_leftCloseTimeFail;

        public Text m_powerCost;	// 所需体力
        public Text m_costItemText; //活动副本消耗道具
        public Button mbtnGoOn;		// 继续按钮


        // 以下是决定是否要显示额外奖励
        public GameObject m_QQVipObj;
        /// <summary>
        /// Exactly one of these two images is activated, depending on whether the VIP award type is
        /// QQVIP or SVIP; both types share m_QQVipMoneyValue.
        /// </summary>
        public GameObject m_QQVipImgObj;
        public GameObject m_QQSVipImgObj;
        public Text m_QQVipMoneyValue;

        public GameObject m_QQCenterObj;
        public Text m_QQCenterMoneyValue;

        public GameObject m_WXCenterObj;
        public Text m_WXCenterMoneyValue;

        // 成功或则失败，为对于的副本信息
        private PWorldInfo m_stCurPWorldInfo = null;

        // 当前副本Id
        private uint m_uiCurPWorldID = 0;

        // 即将要进去的副本ID，成功时为下一个可挑战副本，失败时等于当前副本
        private uint m_uiNextPWorldID = 0;

        // 离开副本剩余时间
        private int m_iLeaveLeftTime = 0;
        /// <summary>
        /// Set to the leave time minus 10, so auto-continue fires ten seconds before auto-leave;
        /// for example, 13 seconds to leave gives 3 seconds to continue.
        /// </summary>
        private int m_iContinueTime = 0;
        /// <summary>
        /// Carries the fraction of a second between Update calls, so the two counters tick on whole
        /// seconds.
        /// </summary>
        private float m_fTimeInterval = 0.0f;

        /// <summary>
        /// This player's own entry from the notification; it stays null when the notification is
        /// missing or no entry matches the hero's UID.
        /// </summary>
        private net.CSPWorldPlayerInfoNode m_stCSPWorldPlayerInfoNode = null;

        /// <summary>
        /// Returns null while no panel exists, so callers must check it.
        /// </summary>
        public static DungeonFinish Instance
        {
            get
            {
                return ms_Instance;
            }
        }

        /// <summary>
        /// Registers the static instance, hooks the enter and leave events to close the panel, then
        /// starts the countdown from the timer.
        /// </summary>
        void Start()
        {
            ms_Instance = this;

            IDungeonManager pManagerSys = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (pManagerSys != null)
            {
                // Removing the handler before adding it keeps at most one subscription of this
                // handler, so the close handler never runs twice for one event.
                pManagerSys.OnDungeonEnterCallBack -= OnEnterOrLeaveDungeonEvent;
                pManagerSys.OnDungeonEnterCallBack += OnEnterOrLeaveDungeonEvent;

                pManagerSys.OnDungeonLeaveCallBack -= OnEnterOrLeaveDungeonEvent;
                pManagerSys.OnDungeonLeaveCallBack += OnEnterOrLeaveDungeonEvent;
            }
            // Shows the countdown only if m_leftCloseTime has already been chosen by
            // InitFinishLeftTimeCtrl; otherwise it only reads the timer.
            InitFinishLeftTime();
        }

        /// <summary>
        /// Unsubscribes from the dungeon events so the manager no longer calls into this destroyed
        /// component.
        /// </summary>
        void OnDestroy()
        {
            ms_Instance = null;

            IDungeonManager pManagerSys = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (pManagerSys != null)
            {
                pManagerSys.OnDungeonEnterCallBack -= OnEnterOrLeaveDungeonEvent;

                pManagerSys.OnDungeonLeaveCallBack -= OnEnterOrLeaveDungeonEvent;
            }

            m_sucessObj = null;
            m_descRoot = null;
            m_killMajorMonster = null;
            m_killMinorMonster = null;
            m_awardGroup = null;

            m_failObj = null;
            m_failNotice = null;

            m_pWorldName = null;
            m_pWorldTime = null;

            m_leftEnterTimesObj = null;
            m_leftEnterTimes = null;

            // 离开倒计时
            m_leftCloseTime = null;
            m_leftCloseTimeSuc = null;
            m_leftCloseTimeFail = null;

            m_powerCost = null;
            m_costItemText = null;
            mbtnGoOn = null;

            // 以下是决定是否要显示额外奖励
            m_QQVipObj = null;
            m_QQVipImgObj = null;
            m_QQSVipImgObj = null;
            m_QQVipMoneyValue = null;

            m_QQCenterObj = null;
            m_QQCenterMoneyValue = null;

            m_WXCenterObj = null;
            m_WXCenterMoneyValue = null;
        }

        /// <summary>
        /// Ticks only while either counter is positive; each whole second decrements both positive
        /// counters and refreshes the label through SetLeaveLeftTime.
        /// </summary>
        void Update()
        {
            if (m_iLeaveLeftTime > 0 || m_iContinueTime > 0)
            {
                m_fTimeInterval += Time.deltaTime;
                if (m_fTimeInterval >= 1.0f)
                {
                    // Subtracts one rather than resetting to zero, so the leftover time is kept;
                    // for example, 1.03 leaves 0.03 toward the next tick.
                    m_fTimeInterval -= 1.0f;

					if (m_iLeaveLeftTime > 0) --m_iLeaveLeftTime;
					if (m_iContinueTime > 0) --m_iContinueTime;

                    SetLeaveLeftTime();
                }
            }
        }

        /// <summary>
        /// Load callback for the panel; if para is not a statistics notification it returns without
        /// filling anything.
        /// </summary>
        static void OnLoadedDungeonFinishUI(object para, GameObject go)
        {
            net.CSNotifyPWorldStatisticsInfo stCSNotifyPWorldStatisticsInfo = para as net.CSNotifyPWorldStatisticsInfo;
            if (stCSNotifyPWorldStatisticsInfo == null)
            {
                return;
            }
            DungeonFinish pDungeonFinish = go.GetComponent<DungeonFinish>();
            if (pDungeonFinish != null)
            {
                pDungeonFinish.InitUIData(stCSNotifyPWorldStatisticsInfo);
            }
        }

        /// <summary>
        /// The notification is handed to ReqLoadUI together with OnLoadedDungeonFinishUI, whose
        /// para argument expects this type; the ref only passes it on.
        /// </summary>
        public static void OpenUI(ref net.CSNotifyPWorldStatisticsInfo stCSNotifyPWorldStatisticsInfo)
        {
            IUISys pUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (pUISys != null)
            {
                pUISys.ReqLoadUI(UIID.UIID_DungeonFinishUI, OnLoadedDungeonFinishUI, stCSNotifyPWorldStatisticsInfo);
            }
        }

        /// <summary>
        /// Leaves the dungeon; SetLeaveLeftTime also calls this when the leave countdown reaches
        /// zero.
        /// </summary>
        public void OnClickCloseBtn()
        {
            //离开副本
            IDungeonManager pDungeonManager = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (pDungeonManager != null)
            {				
				pDungeonManager.LeaveDungeon();
            }
        }

        /// <summary>
        /// A boss-challenge map type reopens the boss challenge entry UI instead of entering a map.
        /// Any other type enters m_uiNextPWorldID, which is the same dungeon after a failure and
        /// the next one after a success.
        /// </summary>
        public void OnClickContinuBtn()
        {
            // A missing table entry gives type 0, which falls through to the enter branch.
            int nPworldType = m_stCurPWorldInfo == null ? 0 : m_stCurPWorldInfo.PWorldMapType;
            if (nPworldType == (int)net.PWORLD_MAP_TYPE_CTRL.PWORLD_MAP_TYPE_BOSSCHALLENGE)
            {
                //BOSS挑战不进别的地图
                BossChallengeEnterUI.OpenUI();
            }
            else
            {
                IDungeonManager pDungeonManager = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                if (pDungeonManager != null)
                {
                    pDungeonManager.EnterDungeon(m_uiNextPWorldID, true);
                }
            }
        }

        /// <summary>
        /// Opens the strengthening window with no load callback.
        /// </summary>
        public void OnClickBtnStrong()
        {
            IUISys mUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (null != mUISys)
            {
                mUISys.ReqLoadUI(UIID.UIID_StrongWindow, null);
            }
        }

        /// <summary>
        /// Fills the whole panel from one notification. It first works out the result, this
        /// player's node, the table entry and the next dungeon ID; every later display step reads
        /// these fields.
        /// </summary>
        public void InitUIData(net.CSNotifyPWorldStatisticsInfo stCSNotifyPWorldStatisticsInfo)
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            IDungeonManager pDungeonManager = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);

            // Success requires both a non-null notification and a nonzero bResult; a null
            // notification is treated as a failure with dungeon ID 0.
            bool bDoSuccess = false;
            if (stCSNotifyPWorldStatisticsInfo != null)
            {
                m_uiCurPWorldID = stCSNotifyPWorldStatisticsInfo.dwPWorldID;
                if (stCSNotifyPWorldStatisticsInfo.bResult != 0)
                {
                    bDoSuccess = true;
                }
            }
            else
            {
                m_uiCurPWorldID = 0;
            }

            // 获得当前玩家的副本统计信息
            m_stCSPWorldPlayerInfoNode = GetHeroPWorldInfoNode(stCSNotifyPWorldStatisticsInfo);

            // 获得副本信息
            m_stCurPWorldInfo = dataCenter == null ? null : dataCenter.GetTableDataEx<PWorldInfo>(m_uiCurPWorldID);
            if (bDoSuccess)
            {
                if (pDungeonManager != null && m_stCurPWorldInfo != null)
                {
                    // On success the next dungeon comes from the manager through the out
                    // parameter. If the manager or the table entry is missing it falls back to 0,
                    // which greys the continue button and disables the tower auto-continue.
                    pDungeonManager.GetNextCanChanllengePWorldID(m_stCurPWorldInfo.PWorldMapType, m_stCurPWorldInfo.PWorldID, out m_uiNextPWorldID);
                }
                else
                {
                    m_uiNextPWorldID = 0;
                }
            }
            else
            {
                // After a failure, continuing retries the same dungeon.
                m_uiNextPWorldID = m_uiCurPWorldID;
            }

            if (m_sucessObj != null)
            {
                m_sucessObj.SetActive(bDoSuccess);
            }
            if (m_failObj != null)
            {
                m_failObj.SetActive(!bDoSuccess);
            }

            if (m_pWorldName != null)
            {
                if (m_stCurPWorldInfo != null && pDungeonManager != null)
                {
                    // The table stores a key for the name, which the manager resolves to display
                    // text.
                    string pWorldName = pDungeonManager.GetPWorldInfoStringByID(m_stCurPWorldInfo.szPWorldName);
                    m_pWorldName.text = "副本:" + pWorldName;
                }
                else
                {
                    m_pWorldName.text = string.Empty;
                }
            }

            if (m_pWorldTime != null)
            {
                // A null notification shows a time of 0.
                int iPassTime = stCSNotifyPWorldStatisticsInfo == null ? 0 : stCSNotifyPWorldStatisticsInfo.iPassTime;
                m_pWorldTime.text = "時間:" + TextUtility.GetTimeString(iPassTime);
            }

            if (m_powerCost != null)
            {
                // 失败也显示所需体力， 以防用户直接替换为首领副本门票而进不去
                if (m_stCurPWorldInfo != null && m_stCurPWorldInfo.PowerCost > 0)
                {
                    m_powerCost.gameObject.SetActive(true);
                    m_powerCost.text = string.Format("(體力消耗{0})", m_stCurPWorldInfo.PowerCost);
                }
                else
                {
                    m_powerCost.gameObject.SetActive(false);
                }
            }

            int iPworldType = m_stCurPWorldInfo == null ? 0 : m_stCurPWorldInfo.PWorldMapType;
            // This must run after m_uiNextPWorldID is set, because the tower success label is
            // chosen only when a next dungeon exists.
            InitFinishLeftTimeCtrl(bDoSuccess, iPworldType);

            if (m_leftEnterTimesObj != null)
            {
                if (m_stCurPWorldInfo != null && m_stCurPWorldInfo.LimitDungeonCount <= 0)
                {
                    m_leftEnterTimesObj.SetActive(false);
                }
                else
                {
                    m_leftEnterTimesObj.SetActive(true);
                }
            }

            int iLeftCnt = 0;
            if (m_stCSPWorldPlayerInfoNode != null)
            {
                // Remaining entries are total minus used; for example, 5 total and 3 used gives 2.
                // The count stays 0 when this player's node is missing.
                iLeftCnt = m_stCSPWorldPlayerInfoNode.iTotalChallengeCnt - m_stCSPWorldPlayerInfoNode.iChallengedCnt;
            }
            if (m_leftEnterTimes != null)
            {
                m_leftEnterTimes.text = iLeftCnt.ToString();
            }

            if (mbtnGoOn != null)
            {
                // Hidden when the table asks for it; otherwise shown, and greyed or not by the
                // rules below.
                if (m_stCurPWorldInfo != null && m_stCurPWorldInfo.iHideGoOnBtn > 0)
                {
                    mbtnGoOn.gameObject.SetActive(false);
                }
                else
                {
                    mbtnGoOn.gameObject.SetActive(true);
                    //成功可继续副本
                    if (bDoSuccess)
                    {
                        if (m_uiNextPWorldID != 0)
                        {
                            // On success the button is active only if a next dungeon was found,
                            // that is, a nonzero ID.
                            UI_Utl.SetButtonGrey(mbtnGoOn.gameObject, false, PublicResource.data.CommonMaterial);
                        }
                        else
                        {
                            UI_Utl.SetButtonGrey(mbtnGoOn.gameObject, true, PublicResource.data.CommonGreyMaterial);
                        }
                    }
                    else
                    {
                        //如果想进入的副本限次数，剩余次数不够也不让继续副本按钮点击
                        if (m_stCurPWorldInfo != null && m_stCurPWorldInfo.LimitDungeonCount > 0 && iLeftCnt <= 0)
                        {
                            // On failure with a limited dungeon, no entries left greys the button;
                            // for example, limit 3 with 0 left.
                            UI_Utl.SetButtonGrey(mbtnGoOn.gameObject, true, PublicResource.data.CommonGreyMaterial);
                        }
                        else
                        {
                            UI_Utl.SetButtonGrey(mbtnGoOn.gameObject, false, PublicResource.data.CommonMaterial);
                        }
                    }
                }
            }
            
            //活动副本消耗道具的提示
            if (m_costItemText != null)
            {
                string itemString = null;
                // Only the first CostItem entry is shown, and the line is hidden if the item name
                // lookup gives nothing.
                if (m_stCurPWorldInfo != null && m_stCurPWorldInfo.CostItem.Length > 0)
                {                   
                    IGamePropsSys mGamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (mGamePropsSys != null)
                    {
                        string itemName = mGamePropsSys.GetPropsItemNameByItemID((uint)m_stCurPWorldInfo.CostItem[0].CostItemNo);
                        if (!string.IsNullOrEmpty(itemName))
                        {
                            itemString = string.Format("消耗{0}:<color=white>{1}</color>",
                                itemName,
                                m_stCurPWorldInfo.CostItem[0].CostItemCount);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(itemString))
                {
                    m_costItemText.gameObject.SetActive(true);
                    m_costItemText.text = itemString;
                }
                else
                {
                    m_costItemText.gameObject.SetActive(false);
                }
            }

            if (bDoSuccess)
            {
                // Plays a sound event on success.
                CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(55);
                // 评分
                if (m_stCurPWorldInfo != null && (net.PWORLD_MAP_TYPE_CTRL)m_stCurPWorldInfo.PWorldMapType == net.PWORLD_MAP_TYPE_CTRL.PWORLD_MAP_TYPE_WANYAO)
                {
                    //对万妖副本特殊处理
                    if (m_descRoot != null)
                    {
                        m_descRoot.SetActive(true);
                    }

                    IGameTextManager pGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                    if (m_killMajorMonster != null)
                    {
                        // A count above zero implies the node was non-null, which is why the award
                        // multiplication below reads the node without a check.
                        int iMajorMonsterCount = m_stCSPWorldPlayerInfoNode != null ? m_stCSPWorldPlayerInfoNode.iMajorMonsterCount : 0;
                        int iKillMajor = iMajorMonsterCount;
                        if (iKillMajor > 0)
                        {
                            m_killMajorMonster.gameObject.SetActive(true);
                            // Award is the per-monster bound silver times the kill count; for
                            // example, 3 kills at 100 each gives 300.
                            int iAwardMajor = m_stCSPWorldPlayerInfoNode.iOneMajorBindSilverAward * iKillMajor;
                            if (pGameTextMgr != null)
                            {
                                // Slots 1 and 2 are set just before the text is fetched, and the
                                // minor line reuses the same slots, so each pair must come right
                                // before its own GetGameText call.
                                pGameTextMgr.SetCustomStringData(1, iKillMajor.ToString());
                                pGameTextMgr.SetCustomStringData(2, TextUtility.GetPriceStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iAwardMajor, true));
                                m_killMajorMonster.text = pGameTextMgr.GetGameText(ENMGameTextID.TEXTID_DUNGEON_KILL_MAJOR);
                            }
                        }
                        else
                        {
                            m_killMajorMonster.gameObject.SetActive(false);
                        }
                    }
                    if (m_killMinorMonster != null)
                    {
                        int iMinorMonsterCount = m_stCSPWorldPlayerInfoNode != null ? m_stCSPWorldPlayerInfoNode.iMinorMonsterCount : 0;
                        int iKillMinor = iMinorMonsterCount;
                        if (iKillMinor > 0)
                        {
                            m_killMinorMonster.gameObject.SetActive(true);
                            int iAwardMinor = m_stCSPWorldPlayerInfoNode.iOneMinorBindSilverAward * iKillMinor;
                            if (pGameTextMgr != null)
                            {
                                pGameTextMgr.SetCustomStringData(1, iKillMinor.ToString());
                                pGameTextMgr.SetCustomStringData(2, TextUtility.GetPriceStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iAwardMinor, true));
                                m_killMinorMonster.text = pGameTextMgr.GetGameText(ENMGameTextID.TEXTID_DUNGEON_KILL_MINOR);
                            }
                        }
                        else
                        {
                            m_killMinorMonster.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (m_descRoot != null)
                    {
                        m_descRoot.SetActive(false);
                    }
                }

                // 奖励
                if (m_awardGroup != null)
                {
                    // The award group receives this player's node, which may be null.
                    m_awardGroup.InitPWorldAward(m_stCSPWorldPlayerInfoNode);
                }

                IGrayCtrlSys grayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                // When this function ID is gray-flagged, none of the VIP bonus lines are shown.
                if (!grayCtrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_PWORLD_TEQUAN_HIDE))
                {
                    if (m_stCSPWorldPlayerInfoNode != null)
                    {
                        // VIP双倍奖励
                        for (int iIndex = 0; iIndex < m_stCSPWorldPlayerInfoNode.stCSPWorldPlayerVipAwardData.bVipAwardCnt; ++iIndex)
                        {
                            // Walks only the first bVipAwardCnt entries of the award array.
                            net.CSPWorldPlayerVipAwardNode stCSPWorldPlayerVipAwardNode = m_stCSPWorldPlayerInfoNode.stCSPWorldPlayerVipAwardData.astVipAwardData[iIndex];
                            // Formats as the silver string followed by the percent; for example, a
                            // 10 percent bonus ends in "(+10%)".
                            string strAdd = string.Format("{0}(+{1}%)", TextUtility.GetSilverStr(stCSPWorldPlayerVipAwardNode.iAddBindSilver), stCSPWorldPlayerVipAwardNode.iAddPercent);

                            // Each type only activates its panel and sets its text; nothing in
                            // this class hides these panels again.
                            switch (stCSPWorldPlayerVipAwardNode.chType)
                            {
                                case net.PWORLD_VIP_AWARD_TYPE.PWORLD_VIP_AWARD_TYPE_QQVIP:
                                    {
                                        if (m_QQVipObj != null)
                                        {
                                            m_QQVipObj.SetActive(true);
                                        }
                                        if (m_QQVipImgObj != null)
                                        {
                                            m_QQVipImgObj.SetActive(true);
                                        }
                                        if (m_QQSVipImgObj != null)
                                        {
                                            m_QQSVipImgObj.SetActive(false);
                                        }
                                        if (m_QQVipMoneyValue != null)
                                        {
                                            m_QQVipMoneyValue.text = strAdd;
                                        }
                                    }
                                    break;
                                case net.PWORLD_VIP_AWARD_TYPE.PWORLD_VIP_AWARD_TYPE_SVIP:
                                    {
                                        if (m_QQVipObj != null)
                                        {
                                            m_QQVipObj.SetActive(true);
                                        }
                                        if (m_QQVipImgObj != null)
                                        {
                                            m_QQVipImgObj.SetActive(false);
                                        }
                                        if (m_QQSVipImgObj != null)
                                        {
                                            m_QQSVipImgObj.SetActive(true);
                                        }
                                        if (m_QQVipMoneyValue != null)
                                        {
                                            m_QQVipMoneyValue.text = strAdd;
                                        }
                                    }
                                    break;
                                case net.PWORLD_VIP_AWARD_TYPE.PWORLD_VIP_AWARD_TYPE_QQCENTER:
                                    {
                                        if (m_QQCenterObj != null)
                                        {
                                            m_QQCenterObj.SetActive(true);
                                        }
                                        if (m_QQCenterMoneyValue != null)
                                        {
                                            m_QQCenterMoneyValue.text = strAdd;
                                        }
                                    }
                                    break;
                                case net.PWORLD_VIP_AWARD_TYPE.PWORLD_VIP_AWARD_TYPE_WECHAT:
                                    // 微信中心绑定银两
                                    {
                                        if (m_WXCenterObj != null)
                                        {
                                            m_WXCenterObj.SetActive(true);
                                        }
                                        if (m_WXCenterMoneyValue != null)
                                        {
                                            m_WXCenterMoneyValue.text = strAdd;
                                        }
                                    }
                                    break;
                                // Any other award type is ignored.
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (m_failNotice != null)
                {
                    // On failure only the tip text is set; the success-only award and VIP sections
                    // are skipped.
                    IGameTextManager pGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (pGameTextMgr != null)
                    {
                        string sFailText = pGameTextMgr.GetGameText(ENMGameTextID.TEXTID_DUNGEON_FAILED_TIPS);
                        m_failNotice.text = sFailText;
                    }
                }
            }            
        }

        /// <summary>
        /// Chooses which countdown label is live. Only a tower success with a nonzero next ID uses
        /// the success label; every other case, including any failure, uses the fail label.
        /// </summary>
        public void InitFinishLeftTimeCtrl(bool bSuccess, int iPworldType)
        {
            // 成功并自动开启下一关
            bool bSucNext = false;

            if (bSuccess)
            {
                if (iPworldType == (int)net.PWORLD_MAP_TYPE_CTRL.PWORLD_MAP_TYPE_TOWER)
                {
                    //当成功并且此副本是千层塔时候才会使用这个UI
                    if (m_uiNextPWorldID != 0)
                    {
                        bSucNext = true;
                    }
                }
            }

            if (bSucNext)
            {
                // SetLeaveLeftTime compares m_leftCloseTime with the success label by reference to
                // decide between continuing and leaving.
                m_leftCloseTime = m_leftCloseTimeSuc;
                if (m_leftCloseTimeFail != null)
                {
                    m_leftCloseTimeFail.gameObject.SetActive(false);
                }

                if (m_leftCloseTimeSuc != null)
                {
                    m_leftCloseTimeSuc.gameObject.SetActive(true);
                }
            }
            else
            {
                m_leftCloseTime = m_leftCloseTimeFail;

                if (m_leftCloseTimeFail != null)
                {
                    m_leftCloseTimeFail.gameObject.SetActive(true);
                }

                if (m_leftCloseTimeSuc != null)
                {
                    m_leftCloseTimeSuc.gameObject.SetActive(false);
                }
            }

        }

        /// <summary>
        /// 初始化离开倒计时
        /// </summary>
        public void InitFinishLeftTime()
        {
            // The flag is read and reset here, so the timer is read only when the server has
            // notified a remaining time.
            if (ms_bSvrNotifyLeftTime == true)
            {
                ITimerManager mTimerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (mTimerManager != null)
                {
                    // The remaining time is rounded up to whole seconds, and its fraction is kept
                    // as the tick offset; for example, 12.4 gives 13 seconds, and the first tick
                    // comes after another 0.6 seconds.
                    float timeInterval = mTimerManager.GetCurrLeftTime(EnmTimerID.DungeonTimer);
				
                    m_iLeaveLeftTime = (int)timeInterval;
                    m_fTimeInterval = timeInterval - m_iLeaveLeftTime;
                    // Fractions below 0.001 are ignored; for example, 12.0005 stays at 12.
                    if (m_fTimeInterval > 0.001)
                    {
                        m_iLeaveLeftTime = m_iLeaveLeftTime + 1;
                    }
                    // A leave time under 10 makes this zero or negative, so the first
                    // SetLeaveLeftTime call on the success label continues at once.
                    m_iContinueTime = m_iLeaveLeftTime - 10;
                }

                ms_bSvrNotifyLeftTime = false;
            }

            if (m_leftCloseTime != null)
            {
                // 因为有时候在新手训练营里面可能会打胜胜利，但给的时间是0
                if (m_iLeaveLeftTime > 0)
                {
                    // Shown only while leave time remains, and the text is filled immediately
                    // rather than waiting a second for Update.
                    m_leftCloseTime.gameObject.SetActive(true);
                    // 刷新倒计时的显示
                    SetLeaveLeftTime();
                }
                else
                {
                    m_leftCloseTime.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 获得玩家自己的副本统计信息
        /// </summary>
        private net.CSPWorldPlayerInfoNode GetHeroPWorldInfoNode(net.CSNotifyPWorldStatisticsInfo stCSNotifyPWorldStatisticsInfo)
        {
            // Returns null when the notification, the data center or the hero data is missing, or
            // when no entry matches; the first entry whose role ID equals the hero UID wins.
            net.CSPWorldPlayerInfoNode stCSPWorldPlayerInfoNode = null;
            if (stCSNotifyPWorldStatisticsInfo != null)
            {
                IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                // Hero data is read from role slot 0.
                HeroCreateData createHero = dataCenter == null ? null : dataCenter.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;

                if (createHero != null)
                {
                    // Scans only the first iPlayerCnt entries, not the whole array.
                    for (int i = 0; i < stCSNotifyPWorldStatisticsInfo.iPlayerCnt; ++i)
                    {
                        if (stCSNotifyPWorldStatisticsInfo.astPlayerInfo[i].ullRoleID == createHero.UID)
                        {
                            stCSPWorldPlayerInfoNode = stCSNotifyPWorldStatisticsInfo.astPlayerInfo[i];
                            break;
                        }
                    }
                }
            }
            return stCSPWorldPlayerInfoNode;
        }

        /// <summary>
        /// 设置离开倒计时
        /// </summary>
        private void SetLeaveLeftTime()
        {
            // The success label shows the continue countdown and the fail label shows the leave
            // countdown. When the counter shown is zero or less, the matching button action runs.
            if (m_leftCloseTime != null)
            {
                if (m_leftCloseTime == m_leftCloseTimeSuc)
                {
                    m_leftCloseTime.text = string.Format("{0}秒後自動開始", m_iContinueTime);
                    if (m_iContinueTime <= 0)
                    {
                        OnClickContinuBtn(); // 继续副本
                    }
                }
                else
                {
                    m_leftCloseTime.text = string.Format("{0}秒後自動離開", m_iLeaveLeftTime);
                    if (m_iLeaveLeftTime <= 0)
                    {
                        OnClickCloseBtn(); // 离开副本
                    }
                }
            }
        }
		
		

        /// <summary>
        /// 强制关闭副本通关界面
        /// </summary>
        private void OnEnterOrLeaveDungeonEvent()
        {
            // Any dungeon enter or leave destroys this panel, so both continuing and leaving close
            // it through the manager's callbacks.
            IUISys mUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (mUISys != null)
            {
                mUISys.DestroyUI(UIID.UIID_DungeonFinishUI);
            }
        }
    }
}
