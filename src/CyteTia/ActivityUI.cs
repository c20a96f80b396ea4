/*
 * Drives the activity window: tab toggles and reward filters choose which ActivityItemData entries
 * from the activity system go into one scrolling list. Fill is the central step for the normal
 * tabs; it uses the tab type in m_CurrentType (255 for the all tab), the open-tab set built in
 * Start and the filter bit mask. Every refill raises m_FillEvent at once and m_FillEndEvent one
 * frame later. A separate no-time mode, driven by OnClickNoTime and m_NoTimeState, swaps the tabs
 * for m_NoTimeToggle and lists the activity system's kill list once the server answers. Handlers
 * on the dungeon manager and activity system are added in Start and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using net;
using DataCenter;
using pelnelix;
using CyteTia.Framework;
using enUIEventType = CyteTia.enUIEventType;
using enUIEventID = CyteTia.enUIEventID;
using enControlEventType = CyteTia.enControlEventType;

namespace CyteTia
{
    //-----------------------------------------------------------------------
    public delegate void OnFillEvent(int iTabType);

    public class ActivityUI : MonoBehaviour
    {
        public GameObject m_ActivityContainer;          //活动
        public GameObject m_VitalityObj;                //活力

        public GameObject m_FindExpUIObj;		//找回经验
        public GameObject m_PowerSuspend;// 战力悬浮框
        public GameObject m_Header;

        public ToggleGroup toogleGroup;
        /// <summary>
        /// Indexed by tab type: 0 to 3 are filled by the toggle handlers, and toggles 2 and 4 carry
        /// red points. The last toggle is never hidden by UpdateTabButton and is switched on in
        /// Start.
        /// </summary>
        public Toggle[] toggles;                        //活动框切换
        public Toggle[] m_NoTimeToggle;                 // 不限时活动切换

        //-----------------------------------------------------------------------
        private Dictionary<byte, bool> m_OpenTab = new Dictionary<byte, bool>();
        /// <summary>
        /// The entries currently handed to m_Scroll; Fill and OnActitityKillListUpdate clear and
        /// rebuild it each time.
        /// </summary>
        private List<ActivityItemData> m_ItemData = new List<ActivityItemData>();
        public DynamicScrollContent m_Scroll;

        public GameObject m_TitleRoot;
        public GameObject m_SelectRoot;
        public Toggle[] m_Filters;
        public Toggle m_SelectedFilter;
        public GameObject m_BottomNotime;
        public VitalityRuler m_Ruler;
        public Button m_NoTimeButton;
        public Button m_ReturnButton;
        public Text m_NoTimeTips;
        public GameObject m_XiaoShuangTongXue;
        public Text m_TextXiaoShuangTongXue;

        //-----------------------------------------------------------------------

        private byte m_CurrentType;
        /// <summary>
        /// Tab type saved on entering no-time mode, so that leaving the mode refills the same tab.
        /// </summary>
        private byte m_RestoreType;
        /// <summary>
        /// Reward filter bits tested against each config's Filter, on the all tab only. 0x07 passes
        /// any of the three bits; the single-filter handlers set 0x04, 0x02 or 0x01.
        /// </summary>
        private int m_iFilterMask = 0x07;
        /// <summary>
        /// No-time mode state: -1 means the normal tabs, 1 means the kill list has been requested
        /// but not received, and 0 means the kill list is shown. OnClickNoTime moves -1 to 1 and 0
        /// back to -1, and OnActitityKillListUpdate moves the state to 0.
        /// </summary>
        private int m_NoTimeState = -1;

        //-----------------------------------------------------------------------

        public event OnFillEvent m_FillEvent;
        /// <summary>
        /// Raised one frame after a refill, through RealFillEvent, with the tab index that was
        /// filled.
        /// </summary>
        public event OnFillEvent m_FillEndEvent;

        //-----------------------------------------------------------------------

        static bool                   s_firstOpen = true;

        /// <summary>
        /// Order matters here: StoreOpenTab must run before the first Fill(255), because the all
        /// tab only shows activities whose type is in m_OpenTab. Each handler is removed before it
        /// is added, so a second run cannot subscribe it twice.
        /// </summary>
        private void Start()
        {
            SetLixianExpRedPoint();
            SetDungenRedPoint();
            UpdateTabButton();

            IDungeonManager dungeonMgr = GameKernel .Get<IDungeonManager>(EServiceType.DungeonManager);

            if(dungeonMgr != null)
            {
                dungeonMgr.OnDungeonEnterCallBack -= OnClickClose;
                dungeonMgr.OnDungeonEnterCallBack += OnClickClose;
            }
            
            StoreOpenTab();

            IGameTextManager pManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            m_NoTimeTips.text = pManager.GetGameText(ENMGameTextID.ENM_EnmuActivityTip001);
            byte first = 255;
            Fill(first);

            if(toggles.Length > 0)
            {
                toggles[toggles.Length - 1].isOn = true;
            }
            
            IActivitySystem actSys = ((IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem));
            if(actSys != null )
            {
                actSys.m_EventActKillUpdate -= OnActitityKillListUpdate;
                actSys.m_EventActKillUpdate += OnActitityKillListUpdate;
                
                actSys.m_EventActKill -= OnActitityKill;
                actSys.m_EventActKill += OnActitityKill;

                actSys.m_MultRewardActListUpdate -= OnExtraRewardUpdate;
                actSys.m_MultRewardActListUpdate += OnExtraRewardUpdate;
            }

            FamilyActMsgSender.RequestFamilyActInfo();

            // The flag is static and never set back to true, so the multi-reward message appears
            // only the first time any ActivityUI starts.
            if (s_firstOpen)
            {
                ShowMultiRewardTips();
                s_firstOpen = false;
            }
        }

        private void OnDestroy()
        {
            IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);

            if (dungeonMgr != null)
            {
                dungeonMgr.OnDungeonEnterCallBack -= OnClickClose;
            }

            IActivitySystem actSys = ((IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem));
            if (actSys != null)
            {
                actSys.m_EventActKillUpdate -= OnActitityKillListUpdate;
                actSys.m_EventActKill -= OnActitityKill;
                actSys.m_MultRewardActListUpdate -= OnExtraRewardUpdate;
            }
                
            m_ActivityContainer = null;    
            m_VitalityObj       = null;   
            
            m_FindExpUIObj      = null;
            m_PowerSuspend      = null;
            m_Header            = null;

            toogleGroup         = null;
            
            if(toggles != null)
            {
                for(int i=0; i < toggles.Length; ++i)
                {
                    toggles[i] = null;
                }
            }

            if(m_NoTimeToggle != null)
            {
                for(int i=0; i < m_NoTimeToggle.Length; ++i)
                {
                    m_NoTimeToggle[i] = null;
                }
            }

            m_TitleRoot   = null;
            m_SelectRoot  = null;
            
            if(m_Filters != null)
            {
                for(int i=0; i < m_Filters.Length; ++i)
                {
                    m_Filters[i] = null;
                }
            }

            m_SelectedFilter   = null;
            m_BottomNotime = null;
            m_NoTimeButton = null;
            m_NoTimeTips   = null;
            m_XiaoShuangTongXue = null;
            m_TextXiaoShuangTongXue = null;

            // The common gift content UI is destroyed together with this window.
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_CommonGiftContentUI);
        }

        /// <summary>
        /// m_CurrentType is 0 before the first Fill, so nothing happens on the first enable and
        /// Start does the initial fill. Later re-enables refresh only the all tab, not single tabs
        /// or no-time mode (254).
        /// </summary>
        private void OnEnable()
        {
            if (m_CurrentType == 255)
            {
                Fill(255);
            }
        }

        private void Update()
        {
        }

        /// <summary>
        /// Picks the first non-null multi-award activity whose limit text is empty and shows its
        /// display name in a message box. If a service, the config or the string table is missing
        /// along the way, it returns and shows nothing.
        /// </summary>
        void ShowMultiRewardTips()
        {
            IActivitySystem actSys = ((IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem));
            if (actSys == null) return;

            List<ActivityItemData> actList = actSys.GetMultiAwardActivityList();
            
            if (actList != null && actList.Count> 0)
            {
                ActivityItemData actData = null;
                for (int i = 0; i < actList.Count; i++)
                {
                    var item = actList[i];
                    if (item == null) continue;

                    string limitTimeTips = item.GetLimitText();
                    if (string.IsNullOrEmpty(limitTimeTips))
                    {
                        actData = item;
                        break;
                    }
                }
                
                if (actData != null)
                {
                    IGameTextManager txtMgr = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager));
                    if (txtMgr == null) return;

                    if (actData.Logic == null || actData.m_Cfg == null) return;

                    IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
                    BinStringTable stringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                    if (stringTable == null) return;

                    var actName = actData.Logic.GetActivityName(stringTable.GetStringByID(actData.m_Cfg.Name));

                    string strText = txtMgr.GetGameText(ENMGameTextID.ENM_EnmuActivityTip002, new string[]{actName} );
			        txtMgr.ShowGameText(strText,enmGameTextShowAreaType.ENM_MESSAGE_BOX,eGameTextColor.White,0); 
                }
            }
        }

        //-----------------------------------------------------------------------
        public void SetLixianExpRedPoint()
        {
            // Needs at least five toggles. The red point sits on toggle 4, the same index that
            // OnFindExpToggleValueChanged reports as its tab.
            var taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSystem != null && toggles != null && toggles.Length >= 5)
            {
                UI_Utl.ShowRedPoint(toggles[4].gameObject, taskSystem.HasLiXianExp(), 10, 13);
            }
        }
        
        //-----------------------------------------------------------------------
        public void SetDungenRedPoint()
        {
            bool showRedpoint = ClimbTowerDungeon.ShowAwardRedPoint();
            // The red point goes on toggle 2, the dungeon tab that OnDugeonToggleValueChanged
            // fills with type 2.
            int index = 2;

            if (toggles != null && toggles.Length > index)
            {
                UI_Utl.ShowRedPoint(toggles[index].gameObject, showRedpoint, 10, 13);
            }
        }

        //-----------------------------------------------------------------------
        public static ActivityUI GetActivityUI()
        {
            // Returns null when the UI system or the window is absent, so callers must check the
            // result.
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject ui = uiSys.GetUI(UIID.UIID_ACTIVITYUI);

                if (ui != null)
                {
                    return ui.GetComponent<ActivityUI>();
                }
            }

            return null;
        }

        //-----------------------------------------------------------------------
        public ActivityBase GetActivityItem(int iActivityID)
        {
            // An ID of -1 matches the first entry in the list. With no match, or an empty list,
            // the result is null. Each entry must have a non-null m_Cfg.
            GameObject uiObj = null;
            for(int i = 0;i < m_ItemData.Count;i++)
            {
                ActivityItemData item = m_ItemData[i];

                if(item.m_Cfg.ActID == iActivityID || iActivityID == -1)
                {
                    uiObj = item.m_GameObject;
                    break;
                }
            }
            
            if(uiObj == null)
            {
                return null;
            }
            
            ActivityBase script = uiObj.GetComponent<ActivityBase>();
            
            return script;
        }

        //-----------------------------------------------------------------------
        private byte FindFirstOpenTab()
        {
            // Returns the lowest toggle index that the activity system reports as open, or 255
            // (the all tab) when no tab is open or the system is missing.
            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
            if(pActSys == null)
            {
                return 255;// 全部
            }
            
            for(int i = 0; i < toggles.Length; i++)
            {
                if(pActSys.IsTabOpen((byte)i))
                {
                    return (byte)i;
                }
            }
            
            return 255;
        }

        /// <summary>
        /// Records every open tab index in m_OpenTab, which Fill uses as the set of types shown on
        /// the all tab. Dictionary.Add throws on a key that is already present, so this must run
        /// only once, as it does from Start.
        /// </summary>
        private void StoreOpenTab()
        {
            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
            if (pActSys == null)
            {
                return;
            }
            
            for (int i = 0; i < toggles.Length; i++)
            {
                if (pActSys.IsTabOpen((byte)i))
                {
                    m_OpenTab.Add((byte)i, true);
                }
            }
        }

        //-----------------------------------------------------------------------
        private void UpdateTabButton()
        {
            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
            if (pActSys == null)
            {
                return;
            }
            
            for (int i = 0; i < toggles.Length; i++)
            {
                // Closed tabs are hidden, except the last toggle, which stays visible whatever the
                // activity system says. All other tabs are shown again, which is how leaving
                // no-time mode brings them back.
                if (!pActSys.IsTabOpen((byte)i) && i != toggles.Length - 1)
                {
                    toggles[i].gameObject.SetActive(false);
                }
                else
                {
                    toggles[i].gameObject.SetActive(true);
                }
            }
        }
        //-----------------------------------------------------------------------
        private bool Init()
        {
            // Fill and OnActitityKillListUpdate stop here when the container is not assigned.
            if (m_ActivityContainer == null)
            {
                Debug.Error("没设置活动容器");
                return false;
            }
            
            return true;
        }
        
        //-----------------------------------------------------------------------
        public void OpenActivityUI(int actId = 0)
        {
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (dataCenter != null)
            {
                TableDataManager        tableManager = dataCenter.GetTableManager();
                BinStringTable stringTable = dataCenter.GetBinStringTable<ActivityDetail>();
                if (tableManager != null && stringTable != null)
                {
                    pelnelix.ActivityDetail pCfg = (pelnelix.ActivityDetail)dataCenter.GetTableData<pelnelix.ActivityDetail>((uint)actId);
                    
                    if (pCfg != null)
                    {
                        // The activity's configured Type is used directly as an index into
                        // toggles, so it must be below toggles.Length. NotifyToggleOn lets the
                        // group switch the other toggles off.
                        toggles[(int)pCfg.Type].isOn = true; 
                        
                        toogleGroup.NotifyToggleOn(toggles[(int)pCfg.Type]);
                    }
                }
            }
        }
        //-----------------------------------------------------------------------
        public void OpenActivityToggleByType(int itemType)
        {
            // Types outside the toggle range are ignored.
            if(itemType < 0 || itemType >= toggles.Length)
                return;

            toggles[itemType].isOn = true;
            toogleGroup.NotifyToggleOn(toggles[itemType]);
        }
        //-----------------------------------------------------------------------

        private bool IsLevelTaskBlock()
        {
            // When the activity system is missing, an error is logged and the result counts as not
            // blocked, so no recommendation is made.
            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            if(pActSys != null)
            {
                return pActSys.IsLevelTaskBlock();
            }

            Debug.Error("IActivitySystem is null.");
            return false;
        }


        /// <summary>
        /// Among entries with a positive RecommendID and an empty limit text, chooses the one with
        /// the smallest RecommendID, marks it as recommended and swaps it into index 0. For IDs [0,
        /// 5, 3] in that order, index 2 wins with 3 and trades places with the first entry. If no
        /// entry qualifies, the list is unchanged.
        /// </summary>
        private void SetRecommendActivity(List<ActivityItemData> lst)
        {
            uint minRecommendID = uint.MaxValue;
            int idx = -1;

            for (int i = 0; i < lst.Count; i++)
            {
                ActivityItemData tmpData = lst[i];
                if (tmpData.m_Cfg.RecommendID > 0)
                {
                    string limitTimeTips = tmpData.GetLimitText();
                    if (string.IsNullOrEmpty(limitTimeTips))
                    {
                        if (tmpData.m_Cfg.RecommendID > 0 && tmpData.m_Cfg.RecommendID < minRecommendID)
                        {
                            minRecommendID = tmpData.m_Cfg.RecommendID;
                            idx = i;
                        }
                    }
                }
            }

            if (idx >= 0)
            {
                ActivityItemData tmp = lst[idx];
                tmp.bRecommondFlag = true;

                lst[idx] = lst[0];

                lst[0] = tmp;

            }
        }

        /// <summary>
        /// Called with 0 to 3 for a single tab or 255 for the all tab. m_FillEvent is raised and
        /// m_CurrentType updated even when the activity system is missing; in that case the list is
        /// left as it was.
        /// </summary>
        private void Fill(byte currentType)
        {
            if(!Init())
                return;

            if (m_FillEvent != null)
            {
                m_FillEvent(currentType);
            }

            m_CurrentType = currentType;

            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
            if(pActSys == null)
            {
                return ;
            }

            List<ActivityItemData> lst = pActSys.GetActivityList();

            m_ItemData.Clear();
            for (int i = 0; i < lst.Count; ++i)
            {
                ActivityItemData data = lst[i];
                // Every entry's recommend flag is cleared first, including entries that are not
                // kept, so only SetRecommendActivity below can set it again.
                data.bRecommondFlag  = false;
                // An entry is kept when its type equals the tab, or, on the all tab, when its type
                // is in m_OpenTab.
                if (data.m_Cfg.Type == m_CurrentType || ((m_CurrentType == 255 && m_OpenTab.ContainsKey(data.m_Cfg.Type))))
                {
                    // Filter bits apply only on the all tab. With mask 0x04, a Filter of 0x05
                    // gives 0x04 and is kept, while 0x02 gives 0 and is dropped.
                    if (currentType != 255 || (data.m_Cfg.Filter & m_iFilterMask) != 0)
                    {
                        data.SetNoTimeFlag(false);
                        m_ItemData.Add(data);
                    }
                }
            }

            //推
            if (currentType == 255 && IsLevelTaskBlock())
            {
                // Only on the all tab, and only while the activity system reports the level task
                // block, is one entry moved to the top as recommended.
                SetRecommendActivity(m_ItemData);
            }

            m_Scroll.ResetData(m_ItemData);

            FireFillEvent(m_CurrentType);
        }

        void FireFillEvent(int iTabIndex)
        {
            // Stopping the pending coroutine by name first means several refills in one frame
            // produce a single m_FillEndEvent, carrying the last tab index.
            StopCoroutine("RealFillEvent");
            StartCoroutine("RealFillEvent", iTabIndex);
        }

        IEnumerator RealFillEvent(int iTabIndex)
        {
            // Waits one frame before raising m_FillEndEvent.
            yield return null;


            if (m_FillEndEvent != null)
            {
                m_FillEndEvent(iTabIndex);
            }
            
        }

        //-----------------------------------------------------------
        public void OnClickClose()
        {
            // Also hooked to the dungeon manager's enter callback in Start. After closing, the
            // buy-exp window opens only when that system allows buying and has NeedOpen set.
            // NeedOpen is then cleared, so the window opens once.
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_ACTIVITYUI);
            }
            IBuyExpSys buySys = GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);

            if (buySys != null && buySys.CanBuyExp && buySys.NeedOpen && uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_BuyExpUI);
                buySys.NeedOpen = false;
            }
        }
        
        public void OnActivityToggleValueChanged(bool bCheck)
        {
            // The tab handlers act only when their toggle turns on; the off event from the
            // previously selected toggle is ignored.
            if(bCheck)
            {
                Fill(0); 
                m_TitleRoot.SetActive(true);
                m_SelectRoot.SetActive(false);             
            }
        }

        public void OnCountryToggleValueChanged(bool bCheck)
        {
            if(bCheck)
            {
                Fill(1);
                m_TitleRoot.SetActive(true);
                m_SelectRoot.SetActive(false);            
            }
        }

        public void OnDugeonToggleValueChanged(bool bCheck)
        {
            if(bCheck)
            {
                Fill(2);
                m_TitleRoot.SetActive(true);
                m_SelectRoot.SetActive(false); 
            }
        }

        public void OnKillActivityChanged(bool bCheck)
        {
            if(bCheck)
            {
                OnClickNoTime();
            }
        }

        public void OnFamilyToggleValueChanged(bool bCheck)
        {
            if (bCheck)
            {
                // The family and all tabs ask the server for fresh family activity info, then fill
                // from the local list as it is now.
                FamilyActMsgSender.RequestFamilyActInfo();
                Fill(3);
                m_TitleRoot.SetActive(true);
                m_SelectRoot.SetActive(false); 
            }
        }

        public void OnAllToggleValueChanged(bool bCheck)
        {
            if(bCheck)
            {
                FamilyActMsgSender.RequestFamilyActInfo();
                Fill(255);
                // The all tab swaps the title row for the filter row; the single tabs do the
                // reverse.
                m_TitleRoot.SetActive(false);
                m_SelectRoot.SetActive(true); 
            }
        }
        
        //新增找回经验
        public void OnFindExpToggleValueChanged(bool isOn)
        {
            // The find-exp panel replaces the activity list rather than refilling it.
            // m_CurrentType is left unchanged, and listeners are told tab 4.
            m_FindExpUIObj.SetActive(isOn);
            m_ActivityContainer.SetActive(!isOn);  

            if(isOn)
            {
                m_XiaoShuangTongXue.SetActive(false);
            }

            m_Ruler.ShowRuler(!isOn);
            if(isOn)
            {
                m_ReturnButton.gameObject .SetActive(false);
                m_NoTimeButton.gameObject .SetActive(false);
            }
            else
            {
                // When the panel is hidden again, the bottom buttons follow the no-time state:
                // normal mode shows the no-time button, and either no-time state shows the return
                // button.
                if(m_NoTimeState == -1)
                {
                    m_ReturnButton.gameObject .SetActive(false);
                    m_NoTimeButton.gameObject .SetActive(true);
                }
                else
                {
                    m_ReturnButton.gameObject .SetActive(true);
                    m_NoTimeButton.gameObject .SetActive(false);
                }
            }
            m_Header .SetActive(!isOn);
            m_SelectRoot.SetActive(false); 

            if (this.m_FillEvent != null) 
            {
                int tabIndex = 4;
                this.m_FillEvent(tabIndex);
            }
            
            this.FireFillEvent(4);
            
        }

        bool ResetFilterOn(int index)
        {
            // Returns false when the same filter is already selected and on, so a repeated check
            // event does not refill. Otherwise it records this filter as selected.
            if(m_Filters[index].isOn && m_SelectedFilter == m_Filters[index])
            {
                return false;
            }

            m_SelectedFilter = m_Filters[index];
            return true;
        }
        
        public void OnFilter_All(bool bCheck)
        {
            if(bCheck && ResetFilterOn(0))
            {
                m_iFilterMask = 0x07;
                Fill(255);
            }
        }
        public void OnFilter_Exp(bool bCheck)
        {
            if(bCheck && ResetFilterOn(1))
            {
                m_iFilterMask = 0x04;
                Fill(255);
            }
        }
        public void OnFilter_Money(bool bCheck)
        {
            if(bCheck && ResetFilterOn(2))
            {
                m_iFilterMask = 0x02;
                Fill(255);
            }
        }
        public void OnFilter_Item(bool bCheck)
        {
            if(bCheck && ResetFilterOn(3))
            {
                m_iFilterMask = 0x01;
                Fill(255);
            }
        }
        /// <summary>
        /// The killed activity ID is not used; any kill refreshes the whole list, which does
        /// nothing outside no-time mode.
        /// </summary>
        public void OnActitityKill(uint uiActID)
        {
            OnActitityKillListUpdate();
        }

        public void OnExtraRewardUpdate()
        {
            // Refills whatever tab type is currently recorded in m_CurrentType.
            Fill(m_CurrentType);
        }

        public void OnActitityKillListUpdate()        
        {
            if(!Init())
                return;

            // Ignored in normal mode, so kill updates that arrive while the regular tabs are shown
            // do not replace them.
            if(m_NoTimeState == -1)
                return;

            IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
            if(pActSys == null)
            {
                return ;
            }
            
            if (this.m_FillEvent != null) 
            {
                int tabIndex = m_CurrentType;
                this.m_FillEvent(tabIndex);
            }

            List<ActivityItemData> lst = pActSys.GetActKillList();

            m_ItemData.Clear();
            for (int i = 0; i < lst.Count; ++i)
            {
                ActivityItemData data = lst[i];
                data.bRecommondFlag  = false;
                // Every kill entry is flagged as no-time; Fill clears the flag when entries go
                // back to the normal tabs.
                data.SetNoTimeFlag(true);
                m_ItemData.Add(data);
            }
            m_Scroll.ResetData(m_ItemData);
            // Marks the kill list as shown, which lets OnClickNoTime leave no-time mode and lets
            // OnShowByAchieve act.
            m_NoTimeState = 0;
            FireFillEvent(m_CurrentType);

            // An empty kill list shows a helper message in place of the list.
            if(lst.Count == 0)
            {
                IGameTextManager pManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                string sText = pManager.GetGameText(ENMGameTextID.ENM_EnmuActivityTip003);
                m_TextXiaoShuangTongXue.text = sText;
                m_XiaoShuangTongXue.SetActive(true);
            }
            else
            {
                m_XiaoShuangTongXue.SetActive(false);
            }
        }
        public void OnShowByAchieve()
        {
            // Only leaves no-time mode; in normal mode, or while the kill list is still awaited,
            // it does nothing.
            if(m_NoTimeState != 0)
            {
                return;
            }

            OnClickNoTime();
        }

        public void OnClickNoTime()
        {
            // While the request is pending (state 1), further clicks are ignored.
            if(m_NoTimeState == 1)
            {
                return;
            }
            if(m_NoTimeState == -1)
            {
                IActivitySystem pActSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            
                if(pActSys == null)
                {
                    return ;
                }

                // The kill list arrives later through m_EventActKillUpdate, which calls
                // OnActitityKillListUpdate.
                pActSys.ReqAllActKillInfo();

                for(int i =0; i < toggles.Length; ++i)
                    toggles[i].gameObject .SetActive(false);

                for(int i =0; i < m_NoTimeToggle.Length; ++i)
                    m_NoTimeToggle[i].gameObject .SetActive(true);

                m_TitleRoot.SetActive(true);
                m_SelectRoot.SetActive(false);

                m_ReturnButton.gameObject .SetActive(true);
                m_NoTimeButton.gameObject .SetActive(false);
                m_Ruler.ShowRuler(false);

                m_BottomNotime.SetActive(true);

                m_NoTimeState = 1;
                m_RestoreType = m_CurrentType;
                // 254 marks no-time mode as the current type, and the tab to return to is kept in
                // m_RestoreType.
                m_CurrentType = 254;

                // Empties the list until the server reply fills it.
                m_Scroll.ResetData<ActivityItemData>(null);
            }
            else if(m_NoTimeState == 0)
            {
                // Restores tab visibility from the open-tab rules before refilling the saved tab.
                UpdateTabButton();
                for(int i =0; i < m_NoTimeToggle.Length; ++i)
                    m_NoTimeToggle[i].gameObject .SetActive(false);

                // Only the all tab needs the filter row back; the other tabs keep the title row
                // that was set on entry.
                if (m_RestoreType == 255)
                {
                    m_TitleRoot.SetActive(false);
                    m_SelectRoot.SetActive(true);
                }

                Fill(m_RestoreType);
                
                m_BottomNotime.SetActive(false);
                
                m_Ruler.ShowRuler(true);
                m_NoTimeButton.gameObject .SetActive(true);
                m_ReturnButton.gameObject .SetActive(false);

                m_NoTimeState = -1;
                m_XiaoShuangTongXue.SetActive(false);
            }
        }
    }
}
