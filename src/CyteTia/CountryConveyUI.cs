/*
 * Window for the country convoy event with three panels shown one at a time: not finished (join
 * button, costs, escort agency, bonuses, next start time), finished, and reward results. Awake
 * caches the CountryConvey object, and the other methods read it, so it must exist by Start.
 * Start, Refresh and ReInitWhenDataChange choose the finished or not-finished panel from the
 * remaining run count. InitForRewardUI fills the reward panel from a server reward notice. Update
 * redraws the join button when its state changes. The click handlers turn that state into confirm
 * dialogs and join, insure or transport requests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class CountryConveyUI : MonoBehaviour
    {
        public GameObject m_PanelNotFinish;
        public GameObject m_PanelFinish;
        public GameObject m_PanelReward;
        public Text m_CountryConveyTips;
        public Text m_CountryConveyTips2;
        public Text m_NextStartTime;
        public Image m_ConveyImage;
        public Text m_CountdownText;
        public Text m_CountdownTipsText;
        public GameObject m_CountdownBackground;
        public GameObject m_CountdownEndText;
        public Text m_EscortAgencyText;
        public Text m_CostTipsText;
        public Text m_CostText;
        public Text m_InsureCostTipstext;
        public Text m_InsureCostText;
        public Text m_ExpBounsTipsText;
        public Text m_ExpBounsText;
        public Text m_WeakBounsTips;
        public Text m_WeakBounsText;

        public Text m_FinishTips1;
        public Text m_FinishTips2;
        public Button m_JoinButton;

        public GameObject m_HeadStartTips;
        public GameObject m_HeadFinishTips;

        /// <summary>
        /// Groups the reward panel's text fields. It is serializable so Unity shows it as one block
        /// in the inspector, and each Header labels a field there.
        /// </summary>
        [System.Serializable]
        public class RewardPanel
        {
            [Header("收益面板总标题")]
            public Text m_HeadTips;
            [Header("收益标题")]
            public Text m_RewardTips;
            [Header("经验值")]
            public Text m_RewardExp;
            [Header("金钱")]
            public Text m_RewardMoney;

            [Header("镖局详情标题")]
            public Text m_EscortTips;
            [Header("镖局投保金额")]
            public Text m_EscortInsureMoney;
            [Header("经验加成")]
            public Text m_EscortInsureExpBonus;
            [Header("补偿金额")]
            public Text m_EscortCompensation;

        }
        public RewardPanel m_RewardPanel;

        /// <summary>
        /// Set in Awake from the activity system. It stays null when that system is missing.
        /// </summary>
        private CountryConvey m_CountryConvey;
        /// <summary>
        /// The join button state last drawn. It starts at NONE, so the first _DisplayJoinButton
        /// call redraws unless the convoy object also reports NONE.
        /// </summary>
        private CountryConvey.JoinButtonState m_eJoinButtonState = CountryConvey.JoinButtonState.NONE;

        /// <summary>
        /// Game text IDs, cast to ENMGameTextID when looked up. They cover two tip lines, the
        /// prompt for too little bind silver, the join confirmation, the three arrival results and
        /// the convoy token prompt.
        /// </summary>
        int strTipsID = 270126;
        int strTipsID2 = 270127;
        int strBindSilverTips = 270124;
        int strIfJoin = 270130;
        int strSafeArrive = 270131;
        int strHurtArrive = 270132;
        int strNotArrive = 270133;
        int strIfUseConveyToken = 330268;

        #region Unity
        void Awake()
        {
            IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (activitySystem != null)
            {
                m_CountryConvey = activitySystem.GetCountryConvey();
            }
        }

        void Start()
        {
            // Zero or fewer runs left shows the finished panel. Otherwise the not-finished panel
            // is filled.
            if (m_CountryConvey.GetRemainActivityNumber() <= 0)
            {
                InitForFinish();
            }
            else
            {
                InitForNotFinish();
            }
        }

        /// <summary>
        /// Makes the same panel choice as Start. It is reached through RefreshDisplay.
        /// </summary>
        private void Refresh()
        {
            if (m_CountryConvey.GetRemainActivityNumber() <= 0)
            {
                InitForFinish();
            }
            else
            {
                InitForNotFinish();
            }
        }

        /// <summary>
        /// 当数据改变并且不是领取了奖励界面时，需要重新刷新当前界面信息
        /// </summary>
        public void ReInitWhenDataChange()
        {
            // Skipped while the reward panel is open, so a data update does not replace the
            // results shown there.
            if (!m_PanelReward.activeSelf)
            {
                if (m_CountryConvey.GetRemainActivityNumber() <= 0)
                {
                    InitForFinish();
                }
                else
                {
                    InitForNotFinish();
                }
            }
        }
        #endregion

        /// <summary>
        /// The second finish tip appears only when IsBiaoShi returns true.
        /// </summary>
        public void InitForFinish()
        {
            m_PanelNotFinish.SetActive(false);
            m_PanelReward.SetActive(false);
            m_PanelFinish.SetActive(true);
            m_FinishTips2.gameObject.SetActive(m_CountryConvey.IsBiaoShi());
        }

        public void InitForNotFinish()
        {
            m_PanelFinish.SetActive(false);
            m_PanelReward.SetActive(false);
            m_PanelNotFinish.SetActive(true);

            // Redraws the join button. It changes nothing unless the state differs from the last
            // one drawn.
            _DisplayJoinButton();

            m_CostText.text = _GetFundsString((int)m_CountryConvey.GetCost());

            UpdateEscortInfo();

            SetSilverCarImg(m_CountryConvey.GetNPCQuality());
            // GetNextCarryLeaveTime is treated as seconds and shown as hours and minutes.
            SetNextStartTimeText(m_CountryConvey.GetNextCarryLeaveTime());

            // A tip text replaces its label only when the lookup returns text. An empty result
            // leaves the label's existing text.
            if (Singleton<GameTextManager>.Instance != null)
            {
                string text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strTipsID);
                if (!string.IsNullOrEmpty(text))
                {
                    m_CountryConveyTips.text = text;
                }
                text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strTipsID2);
                if (!string.IsNullOrEmpty(text))
                {
                    m_CountryConveyTips2.text = text;
                }
            }
        }

        public void InitForRewardUI(CSNotifySilverCarReward rewardInfo)
        {
            m_PanelFinish.SetActive(false);
            m_PanelNotFinish.SetActive(false);
            m_PanelReward.SetActive(true);

            SetSilverCarImg(rewardInfo.bSilverCarQuality);

            // Each of the three run statuses picks its own heading text. Any other status leaves
            // the heading as it was.
            switch (rewardInfo.bSilverCarStatus)
            {
                case (byte)E_SILVER_CAR_RUN_STATUS.SSRS_ARRIVE:
                    m_RewardPanel.m_HeadTips.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strSafeArrive);
                    break;
                case (byte)E_SILVER_CAR_RUN_STATUS.SSRS_ROB:
                    m_RewardPanel.m_HeadTips.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strHurtArrive);
                    break;
                case (byte)E_SILVER_CAR_RUN_STATUS.SSRS_LOST:
                    m_RewardPanel.m_HeadTips.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strNotArrive);
                    break;
            }
            m_RewardPanel.m_RewardExp.text = string.Format("{0}", rewardInfo.llExp);
            // The returned fee is labelled as bind silver when bIsUseBindSilver is above 0, and as
            // plain silver otherwise. Every silver value here is cast to int before GetSilverStr.
            if (rewardInfo.bIsUseBindSilver > 0)
            {
                m_RewardPanel.m_RewardMoney.text = string.Format("綁銀 {0}", TextUtility.GetSilverStr((int)rewardInfo.dwFeeSilverReturn));//返还运镖金
            }
            else
            {
                m_RewardPanel.m_RewardMoney.text = string.Format("銀子 {0}", TextUtility.GetSilverStr((int)rewardInfo.dwFeeSilverReturn));//返还运镖金
            }
            m_RewardPanel.m_EscortInsureMoney.text = string.Format("{0}", TextUtility.GetSilverStr((int)rewardInfo.dwInsureSilver));
            // The insurance experience factor is shown as a percent exactly as received, so 20
            // becomes 20%.
            m_RewardPanel.m_EscortInsureExpBonus.text = string.Format("{0}%", rewardInfo.iInsureExpFactor);
            m_RewardPanel.m_EscortCompensation.text = string.Format("{0}", TextUtility.GetSilverStr((int)rewardInfo.dwPayLossSilver));
        }


        #region Update
        /// <summary>
        /// Polls every frame. _DisplayJoinButton does nothing unless the state changed, so most
        /// frames touch no UI.
        /// </summary>
        void Update()
        {
            _DisplayJoinButton();
        }
        #endregion
        #region UI Event
        public void OnClickShowEscortAgency()
        {
            if (Singleton<UISys>.Instance != null)
            {
                // Loads the society window on the dynamic layer and, once it has loaded, switches
                // it to its escort tab.
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_SocietyMainUI, null, null, UILayer.UILayer_Dynamic, new UILoadOKDelegate((object para, GameObject go) =>
                {
                    if (go != null)
                    {
                        SocietyMainUI societyMainUI = go.GetComponent<SocietyMainUI>();
                        if (societyMainUI != null)
                        {
                            societyMainUI.ToggleToTab(SocietyMainUI.eSocietyTab.eEscortTab);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// 确认参与活动
        /// </summary>
        /// <param name="ifDefineColor">是否根据镖运符颜色确定银车品质</param>
        public void OkToJoinCountryConvey(bool ifDefineColor = false)
        {
            // Without a token, the request goes out with color 0 and a null position.
            byte bSilverCarColor = 0;
            ConveyToken ctoken = null;
            // When ifDefineColor is set, the best convoy token is used. The callbacks below
            // capture its color and position and send them with the join request.
            if (ifDefineColor && m_CountryConvey != null)
            {
                ctoken = m_CountryConvey.GetBestConveyToken();
                if (ctoken != null)
                {
                    bSilverCarColor = ctoken.color;
                }
            }
            SceneActor hero = ActorUtility.GetHeroSceneActor();//英雄
            // Does nothing unless the hero, the UI system, the text manager and the convoy object
            // all exist.
            if (hero != null && Singleton<UISys>.Instance != null && Singleton<GameTextManager>.Instance != null && m_CountryConvey != null)
            {
                // The long attribute is cast to int before it is compared with the cost.
                int iBindSilverNum = (int)hero.Attribute.GetLongAttribute((int)net.AttrDefine.ATTR_BIND_SILVER);
                // With less bind silver than the cost, the prompt shows the bind silver discount
                // as custom string 1. On OK, MoneyManager's check runs first, and only its
                // callback sends the join request with 1 as the first argument. With enough bind
                // silver, the prompt shows the cost, and OK sends the request with 0.
                if (iBindSilverNum < m_CountryConvey.GetCost())
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_CountryConvey.GetBindSilverDiscount() + "%");
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                        (ENMGameTextID)strBindSilverTips,
                                        false,
                                        new MessageboxCallBack((object para) =>
                                        {
                                            //检测系统购买以及参加
                                            Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_CountryConvey.GetCost(), () =>
                                            {
                                                // This closure reads m_CountryConvey when the money
                                                // check calls back, not when the dialog was opened.
                                                m_CountryConvey.RequestJoinCountryConvey((byte)(1), bSilverCarColor, ctoken == null ? null : ctoken.pos);
                                            });
                                        }),
                                        null
                                        );
                }
                else
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, _GetFundsString((int)m_CountryConvey.GetCost()));
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                        (ENMGameTextID)strIfJoin,
                                        false,
                                        new MessageboxCallBack((object para) =>
                                        {
                                            m_CountryConvey.RequestJoinCountryConvey((byte)(0), bSilverCarColor, ctoken == null ? null : ctoken.pos);
                                        })
                                        );
                }
            }
        }

        public void OnClickJoinButton()
        {
            if (m_CountryConvey == null)
                return;
            // Dispatches on the convoy object's current state, not on the last state drawn.
            switch (m_CountryConvey.GetJoinButtonState())
            {
                case CountryConvey.JoinButtonState.JOIN_ENABLE:
                    if (Singleton<UISys>.Instance != null)
                    {
                        // When a convoy token is available, the player is asked whether to use it.
                        // One callback joins with the token's color and position, and the other
                        // joins without. With no token, the join goes ahead without asking.
                        ConveyToken ctoken = m_CountryConvey.GetBestConveyToken();
                        if (ctoken != null)
                        {
                            string strInfo = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strIfUseConveyToken, ctoken.name, ctoken.colorStr);
                            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                                strInfo,
                                                                false,
                                                                new MessageboxCallBack((object para) =>
                                                                {
                                                                    OkToJoinCountryConvey(true);
                                                                }),
                                                                null,
                                                                new MessageboxCallBack((object para) =>
                                                                {
                                                                    OkToJoinCountryConvey(false);
                                                                })
                                        );
                        }
                        else
                        {
                            OkToJoinCountryConvey(false);
                        }
                    }
                    break;
                case CountryConvey.JoinButtonState.JOIN_DISABLE:
                    break;

                case CountryConvey.JoinButtonState.INSURE_ENBALE:
                    // The agency name and the insure cost fill custom strings 1 and 2 for the
                    // insure message. GetGameText here only checks that the text exists; the
                    // dialog itself is shown by text ID.
                    IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                    if (gameTextManager != null)
                    {
                        string escortName = m_CountryConvey.GetEscortAgencyName();
                        string fundString = _GetFundsString(m_CountryConvey.GetInsureCost());        //投保费用

                        string tips = string.Empty;
                        gameTextManager.SetCustomStringData(1, escortName);
                        gameTextManager.SetCustomStringData(2, fundString);
                        if (gameTextManager.GetGameText(ENMGameTextID.TEXID_COUNTRY_CONVEY_INSURE, out tips))
                        {
                            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (uisys != null)
                            {
                                uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                    ENMGameTextID.TEXID_COUNTRY_CONVEY_INSURE, 
                                                    false,
                                                    new MessageboxCallBack(_InsureOKCallback)
                                                    );
                            }
                        }
                    }
                    break;
                case CountryConvey.JoinButtonState.TRANSFER_ENBALE:
                    m_CountryConvey.RequestTransportToOrigin();
                    break;
                case CountryConvey.JoinButtonState.TRANSFER_DISABLE:
                    break;
            }
        }

        public void OnClickCloseButton()
        {
            // The window is destroyed first. The info request and the other-car check after it use
            // only the cached convoy object.
            IUISys uiSys = (GameKernel.Get(EServiceType.UISys) as IUISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryConveyUI);
            }

            if (m_CountryConvey != null)
            {
                m_CountryConvey.RequestGetCountryConveyInfo();

                // 480 is passed as is. When IsInOtherSilverCarRunTime returns true, the convoy
                // object is told about the click.
                if (m_CountryConvey.IsInOtherSilverCarRunTime(480))  // 打开UI过后在运送途中时
                {
                    m_CountryConvey.ClickWhenOtherCarRunTime();
                }
            }
        }

        public void OnClickGotoRob()
        {
            IAutoFindPathSys autoFindPath = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (autoFindPath != null)
            {
                // Auto-paths to NPC 50082 across all countries and opens its dialog, then closes
                // this window.
                autoFindPath.AutoFindNpcAndOpenNPCDialog(50082u, eCountryType.AllCountry);
            }

            if (m_CountryConvey != null && m_CountryConvey.IsInOtherSilverCarRunTime(480))  // 打开UI过后在运送途中时
            {
                m_CountryConvey.ClickWhenOtherCarRunTime();
            }

            OnClickCloseButton();
        }

        public void OnClickConfirmReward()
        {
            if (m_CountryConvey == null)
            {
                return;
            }

            // No runs left shows the finished panel. With runs left, a finished event or a next
            // start time of 0 closes the window and returns early, since the close handler already
            // sends the info request. Otherwise the not-finished panel comes back and fresh info
            // is requested.
            if (m_CountryConvey.GetRemainActivityNumber() <= 0)
            {
                InitForFinish();
            }
            else
            {
                if (m_CountryConvey.IsFin() || m_CountryConvey.GetNextStartTime() == 0)
                {
                    OnClickCloseButton(); // 点击确定时并且未达上限，若活动已经结束则马上关闭界面
                    return;
                }
                InitForNotFinish();
            }
            m_CountryConvey.RequestGetCountryConveyInfo();
        }
        #endregion

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshDisplay()
        {
            // Updates the escort fields first, then rebuilds whichever panel fits the remaining
            // run count.
            UpdateEscortInfo();
            Refresh();
        }

        public void UpdateEscortInfo()
        {
            // A nonzero family GID counts as an agency being set. Otherwise the fields show the
            // none text, 0% and a cost of 0 formatted the same way.
            if (m_CountryConvey != null && m_CountryConvey.GetEscortAgencyFamilyGID() != 0)
            {
                m_InsureCostTipstext.text = "投保費用：";
                m_EscortAgencyText.text = m_CountryConvey.GetEscortAgencyName();
                
                m_ExpBounsText.text = string.Format("{0}%", m_CountryConvey.GetInsureExpFactor());
                m_InsureCostText.text = string.Format("{0}", _GetFundsString(m_CountryConvey.GetInsureCost()));
            }
            else
            {
                m_InsureCostTipstext.text = "投保費用：";
                m_EscortAgencyText.text = "無";
                m_ExpBounsText.text = string.Format("{0}%", 0);
                m_InsureCostText.text = string.Format("{0}", _GetFundsString(0));
            }

            ICountrySys cs = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);

            if (cs != null && m_CountryConvey != null)
            {
                int iCountryId = ActorUtility.GetHeroCountryID();

                int countryLevel = cs.GetCountryLevel((net.ENMCountryID)iCountryId);
                // The weak bonus row is shown only when the hero's country is at level 3, with
                // WeakBouns as a percent. Otherwise both of its labels are hidden. This step is
                // skipped when the country system or the convoy object is missing.
                if (countryLevel == 3)
                {
                    m_WeakBounsTips.gameObject.SetActive(true);
                    m_WeakBounsText.gameObject.SetActive(true);

                    m_WeakBounsText.text = string.Format("{0}%", m_CountryConvey.WeakBouns);
                }
                else
                {
                    m_WeakBounsTips.gameObject.SetActive(false);
                    m_WeakBounsText.gameObject.SetActive(false);
                }
            }

        }


        public void SetSilverCarImg(byte silverColor)
        {
        }

        public void SetNextStartTimeText(int t)
        {
            // Splits seconds into hours and whole minutes and drops the leftover seconds. For
            // example, 5430 gives hour 1 and minute 30.
            int iHour = t / 3600;
            int iMinute = (t - iHour * 3600) / 60;
            m_NextStartTime.text = string.Format("{0}:{1}", SystemTimeUI.IntToStrForTime(iHour), SystemTimeUI.IntToStrForTime(iMinute));
        }

        #region 辅助逻辑
        /// <summary>
        /// Runs on OK in the insure dialog. MoneyManager checks plain silver, not bind silver,
        /// against the insure cost. Only its callback asks the escort agency system to insure.
        /// </summary>
        void _InsureOKCallback(object para)
        {
            int iMoney = m_CountryConvey.GetInsureCost();
            Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, iMoney, () =>
            {
                IEscortAgencySystem escortAgencySystem = GameKernel.Get(EServiceType.EscortAgencySystem) as IEscortAgencySystem;
                if (escortAgencySystem != null)
                {
                    escortAgencySystem.OnRequestInsure();
                }
            });
        }


        private void _SetJoinButtonEnabled(bool bEnabled)
        {
            // Greying is the inverse of the enabled flag, so a disabled button also looks
            // disabled.
            m_JoinButton.enabled = bEnabled;
            (GameKernel.Get(EServiceType.UISys) as IUISys).SetImageGrey(m_JoinButton.GetComponent<Image>(), !bEnabled);
        }

        /// <summary>
        /// Hides the countdown text, its tip and its background, and shows the end text in their
        /// place.
        /// </summary>
        private void _DisableCountdown()
        {
            m_CountdownText.gameObject.SetActive(false);
            m_CountdownTipsText.gameObject.SetActive(false);
            m_CountdownBackground.SetActive(false);
            m_CountdownEndText.SetActive(true);
        }

        /// <summary>
        /// 参与按钮、
        /// </summary>
        private void _DisplayJoinButton()
        {
            // Compares against the last drawn state, so the child Text lookup and the greying run
            // only on a change. The new state is stored after drawing.
            if (m_eJoinButtonState != m_CountryConvey.GetJoinButtonState())
            {
                // Expects the join button to have a child object named Text.
                GameObject textObject = m_JoinButton.transform.Find("Text").gameObject;
                Text text = textObject.GetComponent<Text>();
                // Every state except join-enabled greys the button, yet the label stays the same
                // in all states. Join-enabled turns the button back on and removes the grey.
                switch (m_CountryConvey.GetJoinButtonState())
                {
                    case CountryConvey.JoinButtonState.JOIN_ENABLE:
                        text.text = "參  與";
                        _SetJoinButtonEnabled(true);
                        break;
                    case CountryConvey.JoinButtonState.JOIN_DISABLE:
                    case CountryConvey.JoinButtonState.INSURE_ENBALE:
                    case CountryConvey.JoinButtonState.TRANSFER_ENBALE:
                    case CountryConvey.JoinButtonState.TRANSFER_DISABLE:
                        text.text = "參  與";
                        _SetJoinButtonEnabled(false);
                        break;
                }
                m_eJoinButtonState = m_CountryConvey.GetJoinButtonState();
            }
        }

        /// <summary>
        /// Formats a silver amount with TextUtility.GetSilverStr, which the reward panel calls
        /// directly.
        /// </summary>
        private string _GetFundsString(int nFunds)
        {
            return TextUtility.GetSilverStr(nFunds);
        }

        /// <summary>
        /// Drops the references to scene objects and to the convoy object when Unity destroys the
        /// window.
        /// </summary>
        void OnDestroy()
        {
            m_PanelNotFinish = null;
            m_PanelFinish = null;
            m_PanelReward = null;
            m_CountryConveyTips = null;
            m_CountryConveyTips2 = null;
            m_NextStartTime = null;
            m_ConveyImage = null;
            m_CountdownText = null;
            m_CountdownTipsText = null;
            m_CountdownBackground = null;
            m_CountdownEndText = null;
            m_EscortAgencyText = null;
            m_CostTipsText = null;
            m_CostText = null;
            m_InsureCostTipstext = null;
            m_InsureCostText = null;
            m_ExpBounsTipsText = null;
            m_ExpBounsText = null;
            m_FinishTips1 = null;
            m_FinishTips2 = null;
            m_JoinButton = null;
            m_HeadStartTips = null;
            m_HeadFinishTips = null;
            m_RewardPanel = null;

            m_CountryConvey = null;
            m_WeakBounsText = null;
            m_WeakBounsTips = null;
        }
        #endregion
    }
}
