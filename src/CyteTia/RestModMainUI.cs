/*
 * Runs the rest-mode main screen: player header, rest experience bar and countdown, a list of
 * event entries, and home/chat tabs. Awake binds to the hero's attribute changes and to two
 * notifiers on the rest-mode service, which call UpdateEventUI and UpdateExpUI. Update counts down
 * the service's remaining time and rebuilds the event list every 180 seconds. Start moves the
 * popup manager to another UI layer and places the realtime voice widget under this screen.
 * OnDestroy puts both layers back and drops every handler it registered.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;
namespace CyteTia
{
    public class RestModMainUI : MonoBehaviour
    {
        #region 公用对象
        public GameObject           m_goHomePage;
        public GameObject           m_goChatPage;
        public GameObject           m_goSmallChatRoot;
        public Toggle               m_togHome;
        public Toggle               m_togChat;//主页,聊天界面選項卡

        public Text                 m_texPlayerName;
        public Text                 m_texPlayerCountry;
        public Text                 m_texPlayerLevel;
        public Text                 m_texFightValue;

        public GameObject           m_GoRealTimeVoiceRoot;

        public Slider               restExpProgress;
        public Text                 m_texLeftTime;
        public Text                 m_texCurExp;
        public GameObject           m_goLeftTime;
        public Text                 m_texUpperLmt;

        public GameObject           m_goEventInst;
        public GameObject           m_goEventList;
        #endregion

        #region 私有对象
        /// <summary>
        /// Set only by the tab toggle handlers and read through CurRestModPage.
        /// </summary>
        private EnmRestModPage	        m_CurRestModPage;
        private RestModSys              restSys;
        private SceneActor              hero;
        /// <summary>
        /// Last whole-second value shown, so the countdown text is rewritten once per second rather
        /// than every frame.
        /// </summary>
        private int                     lefttimeInSeconds;
        /// <summary>
        /// Seconds accumulated toward the 180-second event refresh in Update.
        /// </summary>
        private float                   m_fUpdateInterval;
        #endregion

        public EnmRestModPage CurRestModPage
        {
            get { return m_CurRestModPage; }
            set { m_CurRestModPage = value; }
        }

        /// <summary>
        /// Awake runs before Start, so event data is loaded and handlers are attached before Start
        /// first draws the list. If either service is missing, the matching field stays null and
        /// the features that check it are skipped.
        /// </summary>
        void Awake()
        {
            IActorManager ActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if(ActorManager != null)
            {
                hero = ActorManager.GetHero();
            }
            if(hero != null)
            {
                hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnChangeIntAttr);
            }
            restSys = CyteTia.Framework.GameKernel.Get<RestModSys>(EServiceType.RestModSys);
            if(restSys != null)
            {
                restSys.InitEventDate();
                restSys.fUpdateWarEventUI.RegisterHandler(UpdateEventUI);
                restSys.fUpdateExpUI.RegisterHandler(UpdateExpUI);
            }
        }
        
        void Start ()
        {
            // Setting isOn raises the toggle's onValueChanged, so any handler bound to the home
            // tab runs at startup.
            m_togHome.isOn      = true;
            restExpProgress.value = 0.0f;
            SetPlayerHeadInfo();
            SetRealTimeVoicePos();
            UpdateEventUI();
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if(uiSys != null)
            {
                // OnDestroy sets this back to UILayer_MessageBox.
                uiSys.SetUILayer(UIID.UIID_PopupManager, UILayer.UILayer_Juhua);
            }
        }
        
        void SetPlayerHeadInfo()
        {
            if(hero != null)
            {
                m_texPlayerName.text        = hero.Attribute.GetStringAttribute(Actor_Str_Attribute.ACTOR_STR_NAME);
                int byRaceindex             = hero.Attribute.GetByteAttribute(Actor_Byte_Attribute.ACTOR_BYTE_RACE);
                // The race byte is used directly as the country id.
                m_texPlayerCountry.text     = CountrySys.GetCountryNameByID((net.ENMCountryID)byRaceindex);
                m_texPlayerLevel.text       = hero.Attribute.GetIntAttribute(Actor_Int_Attribute.ACTOR_INT_LEVEL).ToString();
                int FightValue              = hero.Attribute.GetIntAttribute(Actor_Int_Attribute.ACTOR_INT_POWER);
                m_texFightValue.text        = FightValue.ToString();
            }
        }

        /// <summary>
        /// Only level and power changes update the header; other attributes are ignored.
        /// </summary>
        void OnChangeIntAttr(int iType, int iOld, int iNew)
        {
            if (iType == Actor_Int_Attribute.ACTOR_INT_LEVEL)
            {
                m_texPlayerLevel.text   = iNew.ToString();
            }
            else if(iType == Actor_Int_Attribute.ACTOR_INT_POWER)
            {
                m_texFightValue.text    = iNew.ToString();
            }
        }

        void SetRealTimeVoicePos()
        {
            GameObject goVoiceStable = ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_RealtimeVoice_Stable);
            if (goVoiceStable != null)
            {
                // worldPositionStays is false, so the widget keeps its local position, rotation
                // and scale relative to the new root instead of its world placement.
                goVoiceStable.transform.SetParent(m_GoRealTimeVoiceRoot.transform, false);
                UIRealtimeVoice_Stable DataVoice = goVoiceStable.GetComponent<UIRealtimeVoice_Stable>();
                if (DataVoice != null)
                {
                    DataVoice.UpdateState();
                }
            }
        }

        /// <summary>
        /// Shows the upper-limit label in place of the countdown once experience is full and no
        /// time is left, and shows the countdown otherwise.
        /// </summary>
        void UpdateExpUI()
        {
            if (restSys.ulExpCur >= restSys.ulExpTotal && restSys.ileftTime == 0)
            {
                if(m_goLeftTime != null)
                {
                    m_goLeftTime.SetActive(false);
                }
                if(m_texUpperLmt != null && m_texUpperLmt.gameObject != null)
                {
                    m_texUpperLmt.gameObject.SetActive(true);
                    ///休息经验条上限

                    IGameTextManager textMgr = CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                    string upperLimitText = textMgr.GetGameText(ENMGameTextID.TEXTID_REST_EXP_UPPER_LIMIT);
                    // An empty text leaves the label's current content.
                    if (!string.IsNullOrEmpty(upperLimitText))
                    {
                        m_texUpperLmt.text = upperLimitText;
                    }
                }
            }
            else
            {
                if (m_goLeftTime != null)
                {
                    m_goLeftTime.SetActive(true);
                }
                if (m_texUpperLmt != null && m_texUpperLmt.gameObject != null)
                {
                    m_texUpperLmt.gameObject.SetActive(false);
                }
            }
            // Fill ratio of current to total experience. A nonzero ratio under 0.07 is raised to
            // 0.07 so a small amount stays visible. For example, 30 of 1000 gives 0.03 and is
            // shown as 0.07, while 0 stays empty.
            float value = (float)restSys.ulExpCur / (float)restSys.ulExpTotal;
            if (value > 0 && value < 0.07)
            {
                restExpProgress.value = 0.07f;
            }
            else
            { 
                restExpProgress.value = value;
            }
            m_texCurExp.text = restSys.ulExpCur.ToString();
        }
        /// <summary>
        /// Reuses the event list's children for the dictionary entries. It creates copies of
        /// m_goEventInst until there are enough, destroys extras, then binds each entry to a child
        /// in dictionary order.
        /// </summary>
        void UpdateEventUI()
        {
            if(restSys != null && restSys.m_DicEventData != null)
            {
                int TotalChildCount = m_goEventList.transform.childCount;
                int NewDataCount    = restSys.m_DicEventData.Count;

                for(int i = TotalChildCount; i < NewDataCount; ++i)
                {
                    GameObject goItem = null;
                    goItem = Instantiate(m_goEventInst) as GameObject;
                    // A failed copy ends the whole refresh, including the binding below.
                    if (goItem == null) return;
                    // SetParent keeps the world transform here, so the local position, scale and
                    // rotation are reset afterwards to place the copy at the list's origin.
                    goItem.transform.SetParent(m_goEventList.transform);
                    goItem.SetActive(true);
                    goItem.transform.localPosition = Vector3.zero;
                    goItem.transform.localScale    = Vector3.one;
                    goItem.transform.localRotation = Quaternion.identity;
                }

                for(int j = NewDataCount; j < TotalChildCount; ++j)
                {
                    GameObject goItem = m_goEventList.transform.GetChild(j).gameObject;
                    if(goItem != null)
                    {
                        // Unity's Destroy takes effect at the end of the frame, so these children
                        // are still reachable through GetChild in the binding loop below.
                        Destroy(goItem);
                    }
                }
                int k = 0;
                foreach (KeyValuePair<int, EventData> kvp in restSys.m_DicEventData)
                {
                    EventData value = kvp.Value;
                    // k only advances after binding an unlimited event. A limited event's child is
                    // moved to the end, and the next entry binds to the child that slid into slot
                    // k. With entries A (limited), B, C on children X, Y, Z, the result is Y=B,
                    // Z=C, X=A, so limited events end up last.
                    GameObject goItem = m_goEventList.transform.GetChild(k).gameObject;
                    // A null entry leaves k unchanged, so the next entry reuses the same child.
                    if(goItem != null && value != null)
                    {
                        RestEventItem ScriptItem = goItem.GetComponent<RestEventItem>();
                        if(ScriptItem == null)
                        {
                            // The component is added on the fly for children that lack one, such
                            // as a template without it.
                            goItem.AddComponent<RestEventItem>();
                            ScriptItem = goItem.GetComponent<RestEventItem>();
                        }

                        if(ScriptItem != null)
                        {
                            ScriptItem.eData = value;
                            ScriptItem.UpdateEventIcon();
                            // War and activity entries get their own layout after the shared icon
                            // update; other source types show only the icon.
                            if(value.eDatetype == eDateSrcType.DateSrcType_War)
                            {
                                ScriptItem.UpdateWarItemUI();
							}
							else if(value.eDatetype == eDateSrcType.DateSrcType_Activity)
							{
								ScriptItem.UpdateActItemUI();
							}
							if(!ScriptItem.eData.bLimit)
                            {
                                ++k;
                            }
                            else
                            {
                                goItem.transform.SetAsLastSibling();
                            }
                        }
                    }

                }
            }
        }

        public void UpdateChatUIItem(ChatContentInfo kInfo)
        {
            RestModChatUI ChatUI = m_goChatPage.GetComponent<RestModChatUI>();
            if(ChatUI != null)
            {
                // The message's own Type is passed as the first argument alongside the message.
                ChatUI.UpdateChatUIItem(kInfo.Type,kInfo);
            }
        }

        //更新小聊天framke的聊天频道消息
        public void UpdateSmallChatUIItem(ChatContentInfo kInfo)
        {
            ChatUI_Stable chatUI = m_goSmallChatRoot.GetComponent<ChatUI_Stable>();
            if (chatUI != null)
            {
                chatUI.UpdateChatContent(kInfo);
            }
        }

        /// <summary>
        /// Only the toggle turning on switches pages; the off notification is ignored.
        /// </summary>
        public void OnHomePageTogValueChanged(bool bCheck)
        {
            if(bCheck)
            {
                CurRestModPage                  = EnmRestModPage.eRestModInHomePage;
                m_goHomePage.SetActive(true);
                m_goChatPage.SetActive(false);
            }
        }
        
        public void OnChatPageTogValueChanged(bool bCheck)
        {
            if (bCheck)
            {
                CurRestModPage                  = EnmRestModPage.eRestModInChatPage;
                m_goHomePage.SetActive(false);
                m_goChatPage.SetActive(true);
            }
        }

        /// <summary>
        /// Reuses the message box if it is already loaded, reactivating it when hidden, and
        /// otherwise asks the UI system to load it.
        /// </summary>
        public void OnReturnTogValueChanged(bool bCheck)
        {
            if(bCheck)
            {
                IUISys UISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (UISys != null)
                {
                    GameObject goMainBox = UISys.GetUI(UIID.UIID_RestModMessageBox);
                    if (goMainBox != null)
                    {
                        if (!goMainBox.activeInHierarchy)
                        {
                            goMainBox.SetActive(true);
                        }

                    }
                    else
                    {
                        UISys.ReqLoadUI(UIID.UIID_RestModMessageBox, null, null);
                    }

                }
            }
        }

        public void OnClickFriend()
        {
            IGameTextManager textMgr = CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            textMgr.ShowGameText(ENMGameTextID.TEXTID_REST_FUNCTION_NOT_OPEN);
        }
        
        public void OnClickSmallChatArea()
        {
            // Setting isOn raises the toggle's onValueChanged, so handlers bound to it run as if
            // the tab had been clicked.
            m_togChat.isOn = true;
        }

        void Update()
        {
            // The service's own field is decremented, so UpdateExpUI reads the same remaining
            // time.
            if(restSys != null && restSys.ileftTime > 0)
            {
                restSys.ileftTime -= Time.deltaTime;
                int timeseconds = (int)restSys.ileftTime;
                // For example, 125.4 dropping to 125.38 still truncates to 125 and skips the
                // redraw, while 124.99 gives 124 and redraws.
                if(timeseconds != lefttimeInSeconds)
                {
                    lefttimeInSeconds = timeseconds;
                    if(m_texLeftTime != null)
                    {
                        m_texLeftTime.text = StringUtility.GetFormatTimeString((int)restSys.ileftTime);
                    }
                }
            }

            m_fUpdateInterval += Time.deltaTime;
            if(m_fUpdateInterval > 180) //每三分钟更新一次event
            {
                if (restSys != null)
                {
                    restSys.InitEventDate();
                }
                // Runs even without the service; UpdateEventUI then does nothing because of its
                // own guard.
                UpdateEventUI();
                m_fUpdateInterval = 0;
            }
        }

        /// <summary>
        /// Besides undoing Awake's registrations, this clears the service's event dictionary and
        /// bInRestMod and asks PerformanceDetector to update its current target frame. It moves the
        /// voice widget to UILayer_Stable and the popup manager to UILayer_MessageBox, refreshes
        /// the voice widget's state, and nulls every reference field.
        /// </summary>
        public void OnDestroy()
        {
            if(restSys != null)
            {
                restSys.m_DicEventData.Clear();
                restSys.bInRestMod = false;
                restSys.fUpdateWarEventUI.UnregisterHandler(UpdateEventUI);
                restSys.fUpdateExpUI.UnregisterHandler(UpdateExpUI);
                Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();
            }
            if(hero != null)
            {
                hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
            }
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.SetUILayer(UIID.UIID_RealtimeVoice_Stable, UILayer.UILayer_Stable);
                uiSys.SetUILayer(UIID.UIID_PopupManager, UILayer.UILayer_MessageBox, true);

            }
            UIRealtimeVoice_Stable DataVoice = UIRealtimeVoice_Stable.GetInstance();
            if(DataVoice != null)
            {
                DataVoice.UpdateState();
            }
            m_goHomePage                =   null;
            m_goChatPage                =   null;
            m_goSmallChatRoot           =   null;
            m_togHome                   =   null;
            m_togChat                   =   null;
            m_texPlayerName             =   null;
            m_texPlayerCountry          =   null;
            m_texPlayerLevel            =   null;
            m_texFightValue             =   null;
            m_GoRealTimeVoiceRoot       =   null;
            restExpProgress             =   null;
            m_texLeftTime               =   null;
            m_texCurExp                 =   null;
            m_goLeftTime                =   null;
            m_texUpperLmt               =   null;
            m_goEventInst               =   null;
            m_goEventList               =   null;
            restSys                     =   null;
            hero                        =   null;
        }

    }

}
