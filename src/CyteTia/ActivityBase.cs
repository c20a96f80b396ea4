/*
 * Drives one row of a scrolling activity list. SetContent binds an ActivityItemData, attaches its
 * IActivity logic and asks it for data. UpdateItem then redraws the icon, name, rewards, count,
 * buttons, time tips, red point and extra-reward panel. That redraw runs one frame after binding,
 * on the logic's data-ready event when the logic is asynchronous (subscribed lazily in Update),
 * after a left-time countdown ends, and on re-enable after an invoke click. A successful
 * extra-reward claim triggers a partial redraw. Countdown coroutines are started by name so Init
 * can stop them before the row is reused for other data.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using pelnelix;
using System.Collections;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class ActivityBase : DynamicScrollItem
    {
        public Image m_Icon;
        public Text m_ActivityName;
        public Text m_TimeTips;
        public Text m_ExtraReward;
        public Image m_ExtraRewardBox;
        public Star5 m_Start;

        /// <summary>
        /// UpdateItem indexes slots 0 to 3, so at least four boxes must be assigned; SetMultiReward
        /// treats the parent of slot 0 as the whole normal-reward group.
        /// </summary>
        public IconBox[] m_RewardBox;
        
        public Text m_Vitality;
        public Text m_Limit;
        public Text m_PowerCost;
        public GameObject m_InvoleBtn;
        public GameObject m_ExtraRewardBtn;
        public Text m_InvoleBtnText;
        public Text m_LimitString;
        public GameObject m_FinishFlag;
        /// <summary>
        /// Each image's object name becomes a key for its sprite in m_IconPoolDict; two images with
        /// the same name make Dictionary.Add throw in Start.
        /// </summary>
        public Image[] m_IconPool;
        public GameObject m_ChooseEffect;
        

        /// <summary>
        /// Set by SetActivity. The properties below null-check it, but m_Cfg and most handlers
        /// dereference it directly, so they need a bound row.
        /// </summary>
        public ActivityItemData m_ActivityData; //活动数据包
        public Button m_NoTimeButton;

        private Dictionary<string, Sprite> m_IconPoolDict = new Dictionary<string, Sprite>();

        private float m_updateInterval;
        /// <summary>
        /// One-shot flag so Update subscribes to the data-ready event at most once per binding;
        /// Init clears it for the next binding.
        /// </summary>
        private bool  m_bCheckAsynRefresh = false;
        /// <summary>
        /// Last red-point state shown, so UI_Utl.ShowRedPoint is called only when the logic's state
        /// changes; starting at false means only a first true state draws a point.
        /// </summary>
        private bool m_bInvokeBtnRedPointState = false;

        /// <summary>
        /// Raised by a successful invoke click and consumed by OnEnable, which redraws the row once
        /// when it becomes active again.
        /// </summary>
        bool m_ClickInvole = false;

        public GameObject m_root;
        /// <summary>
        /// Read only when it has exactly two entries: index 0 for extra-reward states 0 and 1,
        /// index 1 for state 2.
        /// </summary>
        public Sprite[] m_ExtraBoxSprite;

        // Use this for initialization
        void Start()
        {                        
            for (int i = 0; i < m_IconPool.Length; ++i)
            {
                Image img = m_IconPool[i];
                m_IconPoolDict.Add(img.name, img.sprite);
            }

            // Removing each handler before adding it keeps at most one copy registered on the
            // activity system's events.
            IActivitySystem iActivity = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if(iActivity != null)
            {
                iActivity.m_EventActKill -= OnActitityKill;
                iActivity.m_EventActKill += OnActitityKill;

                iActivity.m_GetRewardEvent -= OnExtraRewardRcv;
                iActivity.m_GetRewardEvent += OnExtraRewardRcv;
            }
        }

        private void OnEnable()
        {
            // Redraws only after an invoke click, and clears the flag so one click causes one
            // redraw.
            if (m_ClickInvole)
            {
                UpdateItem();
                m_ClickInvole = false;
            }
       
        }

        void Update()
        {
            m_updateInterval += Time.deltaTime;

            if (m_updateInterval > 3f)
            {
                m_updateInterval = 0;
            }

            // The data-ready subscription happens here rather than in SetActivity, and only for
            // logic reporting AsynRefresh; Init removes it before the next binding, so the same
            // row is not subscribed twice.
            if(!m_bCheckAsynRefresh)
            {
                if(m_Logic != null && m_Logic.AsynRefresh)
                {
                    m_Logic.m_EventDataReady += this.OnDataReady;
                }


                m_bCheckAsynRefresh = true;
            }
        }

        public override void SetContent()
        {
            // Init runs first, while m_ActivityData still holds the previous data, so its stops
            // and unsubscription apply to the old binding before the new data replaces it.
            Init();

            // A null m_Data passes the cast and skips the attach and the back-reference below;
            // data of another type throws InvalidCastException.
            ActivityItemData data = (ActivityItemData)m_Data;

            if (data != null && data.Logic != null)
            {                
                data.Logic.Attach(gameObject);
            }
            
            SetActivity(data);            
            if (data != null)
            {
                data.m_GameObject = gameObject;
            }
        }


        /// <summary>
        /// Re-evaluated on each access, so it always follows the currently bound m_ActivityData and
        /// is null when nothing is bound.
        /// </summary>
        IActivity m_Logic
        {
            get
            {
                if (m_ActivityData != null)
                    return m_ActivityData.Logic;

                return null;
            }
        }

        public List<System.DateTime> m_OpenTimeList
        { get
            {
                if(m_ActivityData == null)
                {
                    return null;
                }
                return m_ActivityData.m_OpenTimeList;
            }
        }

        public string m_OpenTime
        {
            get
            {
                if(m_ActivityData == null)
                {
                    return string.Empty;
                }
                return m_ActivityData.m_OpenTime;
            }
        }


        /// <summary>
        /// Not null-guarded: with no data bound this throws NullReferenceException; GetActId and
        /// OnSeeTip only guard against a null config.
        /// </summary>
        public ActivityDetail m_Cfg{ get { return m_ActivityData.m_Cfg; }}

        public void Init()
        {
            // Undoes the disabled, grey state that EnableBtnWhenTimeUp puts on the invoke button,
            // in case that countdown is stopped below before finishing.
            m_InvoleBtn.GetComponent<Button>().interactable = true;
            UI_Utl.SetButtonGrey(m_InvoleBtn.gameObject, false);
            m_bCheckAsynRefresh = false;

            // Unity's string overload of StopCoroutine only stops coroutines started by name,
            // which is why SetTimeTips starts these three with StartCoroutine(name, cfg).
            StopCoroutine("TimeLeftCountdown");
            StopCoroutine("EnableBtnWhenTimeUp");
            StopCoroutine("TimeCountdown");

            if (m_Logic != null)
            {
                m_Logic.m_EventDataReady -= this.OnDataReady;
            }

            if (m_ActivityData != null)
            {
                m_ActivityData.ParstTaskTime();
            }
        }

        public void SetActivity(ActivityItemData data)
        {
            m_ActivityData = data;

            // Without logic nothing is requested or drawn here; with it, the first redraw is
            // deferred one frame, and only on an active object because Unity cannot start
            // coroutines on an inactive one.
            if(m_Logic != null)
            {
                m_Logic.RequestData();
                if(gameObject.activeInHierarchy)
                {
                    StartCoroutine(UpdateItemAsyn());
                }
            }
        }

       public void OnDataReady()
        {
            UpdateItem();
        }

        /// <summary>
        /// Unsubscribes from the logic and from both activity-system events so they do not call
        /// back into a destroyed row, then drops the inspector references.
        /// </summary>
        public void OnDestroy()
        {
            if (m_Logic != null)
            {
                m_Logic.m_EventDataReady -= this.OnDataReady;
            }

            IActivitySystem iActivity = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (iActivity != null)
            {
                iActivity.m_EventActKill -= OnActitityKill;
                iActivity.m_GetRewardEvent -= OnExtraRewardRcv;
                
            }

           
            m_Icon = null;
            m_ActivityName = null;
            m_TimeTips = null;
            m_Vitality = null;
            m_Limit = null;
            m_PowerCost = null;
            m_InvoleBtn = null;
            m_InvoleBtnText = null;
            m_LimitString = null;
            m_FinishFlag = null;
            if(m_IconPool != null)
            {
                for(int i = 0; i < m_IconPool.Length; ++i)
                {
                    m_IconPool[i] = null;
                }
            }

            m_ChooseEffect = null;

            m_NoTimeButton = null;

            m_root = null;
            m_ExtraReward = null;
            m_ExtraRewardBox = null;
            if(m_ExtraBoxSprite != null)
            {
                for(int i = 0; i < m_ExtraBoxSprite.Length; ++i)
                {
                    m_ExtraBoxSprite[i] = null;
                }
            }

            m_ExtraBoxSprite = null;

            if(m_RewardBox != null)
            {
                for(int i = 0; i < m_RewardBox.Length; ++i)
                {
                    m_RewardBox[i] = null;
                }
            }
        }

        public int GetActId()
        {
            // Returns 0 when no config is bound.
            return m_Cfg != null ? m_Cfg.ActID : 0;
        }

        //活动提示TIPS框
        public void OnSeeTip()
        {
            if (m_Cfg == null)
                return;
            ActivityTip.Show(m_Cfg.ActID);
        }

        public void OnClickExtraReward()
        {
            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;

            // The gift content UI opens only when the extra reward lists at least one item, and
            // the reward object is passed through as the load parameter.
            if (iUISys != null && m_ActivityData.m_ExtraReward.m_List.Count > 0)
            {
                iUISys.ReqLoadUI(UIID.UIID_CommonGiftContentUI, OnOpenCommonGiftUILoaded, m_ActivityData.m_ExtraReward);
            }

            IGameTextManager iGTM = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;

            if (iGTM == null)
                return;

            // The popup text is shown whenever a text manager exists, whether or not the gift UI
            // was opened, formatted with the configured LimitTimes.
            string str = iGTM.GetGameText((ENMGameTextID)100358, m_ActivityData.m_Cfg.LimitTimes.ToString());
            iGTM.ShowGameText(str, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
        }

        void OnOpenCommonGiftUILoaded(object para, GameObject go)
        {
            // para is the ActivityExtraReward handed to ReqLoadUI in OnClickExtraReward; each item
            // is appended to the loaded UI in list order.
            if (go == null || para == null)
                return;

            ActivityExtraReward extraReward = (ActivityExtraReward)para;

            if (extraReward.m_List != null && extraReward.m_List.Count > 0)
            {

                CommonGiftContentUI commonGiftUI = go.GetComponent<CommonGiftContentUI>();

                if (commonGiftUI != null && extraReward.m_List != null)
                {
                    for (int i = 0; i < extraReward.m_List.Count; ++i)
                    {
                        ActivityExtraRewardItem data = extraReward.m_List[i];
                        commonGiftUI.Append(data);
                    }

                }
            }

        }

        public void OnReqExtraReward()
        {
            // A claim is sent only in extra-reward state 1; the result comes back through
            // m_GetRewardEvent to OnExtraRewardRcv.
            if (m_ActivityData.m_ExtraReward.iExtraRewardState == 1)
            {
                IActivitySystem activitySys = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;

                if (activitySys != null)
                {
                    activitySys.ReqGetMultiAward((uint)m_Cfg.ActID);
                }
            }
        }

        protected void Invole()
        {
            if (m_Logic != null)
            {
                m_Logic.Invole();

                // Asked after Invole, so the logic can decide from its post-invoke state whether
                // the whole activity UI is destroyed.
                if (m_Logic.NeedCloseActivityUI())
                {
                    IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;

                    if (iUISys != null)
                    {
                        iUISys.DestroyUI(UIID.UIID_ACTIVITYUI);
                    }
                }
            }
            
        }

        public void OnClickInvole()
        {
            // When the config's LimitExternal is 1 and the hero's country differs from the
            // scene's, a message replaces the invoke; otherwise the click is recorded for OnEnable
            // and the logic is invoked.
            if (m_ActivityData.m_Cfg.LimitExternal == 1 && IsOverSea())
            {
                IGameTextManager iGTM = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;


                if (iGTM == null)
                    return;

                string str = iGTM.GetGameText(ENMGameTextID.TEXTID_IN_OTHER_COUNTRY);
                iGTM.ShowGameText(str, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }
            else
            {
                m_ClickInvole = true;
                Invole();
            }      
        }

        public void OnClickNoTimeButton()
        {
            // The no-time button is only meant to be visible when the data's no-time flag is set;
            // otherwise this logs an error and does nothing.
            if(!m_ActivityData.GetNoTimeFlag())
            {
                Debug.Error("异常：真没时间标致没设置");
                return;
            }

            KillActivityBox.Kill(m_ActivityData); 
        }

        protected void SetTimes()
        {
            string text = string.Empty;
            //有四种情况需要显示次数
            // 1 Label_c2  次数当天有效
            // 2 { 0} Label_c3  { 1} Label_c4
            //3..固定 - / -
            // 4  (0/限领)
            if (m_Cfg.LimitTimesType == 1)
            {
                text = String.Empty;
            }
            else if (m_Cfg.LimitTimesType == 2)
            {
                text = String.Empty;
            }

            // Type 0 shows a fixed placeholder. Any other type shows the logic's count over
            // LimitTimes, e.g. 2 of 5 gives "2/5"; the prefix text is empty in both branches
            // above.
            if (m_Cfg.LimitTimesType == 0)
            {
                this.m_Limit.text = "-/-";
            }
            else
            {
                int iNum = 0;

                if (m_Logic != null)
                    iNum = m_Logic.GetLimitTimes();

                //策划没有配置好最大次数会导致这个问题临时处理
                if (iNum > m_Cfg.LimitTimes)
                {
                    Debug.Error("活动配置表出现了问题" + m_Cfg.Name + "最多次数是:" + m_Cfg.LimitTimes);

                }
                this.m_Limit.text = text + iNum.ToString() + "/" + m_Cfg.LimitTimes;

                m_Limit.gameObject.SetActive(true);
            }
        }

        protected void SetNoTime()
        {
            // SetInvoleLimitEx calls this last, so the no-time flag overrides the button
            // visibility chosen before it.
            m_InvoleBtn.gameObject.SetActive(false);
            m_NoTimeButton.gameObject.SetActive(true);
        }

        private bool ExecuteExtraRewardRoutine()
        {
            int iState = m_ActivityData.m_ExtraReward.iExtraRewardState;
            // True for every state except 1; e.g. -1, 0 and 2 give true and 1 gives false.
            return iState < 0 || iState != 1;
        }

        //行会，世界BOSS，世界BOSS 屏蔽按钮变灰，神谕挑战 屏蔽按钮   屏蔽限制问题
        protected void SetInvoleLimitEx()
        {
            //不显示领取按纽
            m_ExtraRewardBtn.gameObject.SetActive(false); 

            // Resets the no-time button and finish flag before deciding again, because rows are
            // reused for other activities.
            m_NoTimeButton.gameObject.SetActive(false);
            SetFinish(false);

           

            // Becomes true when a limit text exists and the extra-reward state is not 1; the
            // invoke button is then hidden without consulting the invoke text. For example, limit
            // text present and state 0 hides invoke, while empty limit text lets GetInvoleText
            // decide.
            bool bExecuteExtraRewardRoutine = false;

            string text = m_ActivityData.GetLimitText();

            if (string.IsNullOrEmpty(text))
            {
                //清零
                m_LimitString.gameObject.SetActive(false);
            }
            else
            {
                // Matched by exact string: the completion text hides the label and lets SetFinish
                // pick the extra-reward button or finish flag.
                if(text == "已完成")
                {
                    m_LimitString.gameObject.SetActive(false);
                    SetFinish(true);
                }
                else
                {
                    m_LimitString.text = text;
                    m_LimitString.gameObject.SetActive(true);
                }

                // State 1 means an extra reward can be claimed, so its button replaces the invoke
                // button.
                if (m_ActivityData.m_ExtraReward.iExtraRewardState == 1)
                {
                    m_ExtraRewardBtn.SetActive(true);
                    m_InvoleBtn.SetActive(false);
                }
                else
                {
                    bExecuteExtraRewardRoutine = true;
                }
            }


            if(!bExecuteExtraRewardRoutine)
            {
                text = m_ActivityData.GetInvoleText();

                // An empty invoke text hides the button; the completion text hides it and marks
                // the row finished.
                if (string.IsNullOrEmpty(text))
                {
                    m_InvoleBtn.SetActive(false);                   
                }
                else
                {
                    if (text == "已完成")
                    {
                        m_InvoleBtn.SetActive(false);
                        SetFinish(true);
                    }
                    else
                    {
                        if (m_ActivityData.m_ExtraReward.iExtraRewardState == 1)
                        {
                            m_ExtraRewardBtn.SetActive(true);
                            m_InvoleBtn.SetActive(false);
                        }
                        else
                        {
                            m_InvoleBtnText.text = text;
                            m_InvoleBtn.SetActive(true);
                            m_ExtraRewardBtn.SetActive(false);
                        }
                       
                    }
                }
                    
            }
            else
            {
                m_InvoleBtn.SetActive(false);
            } 



            // Applied last so that the no-time state wins over every visibility choice made above.
            if (m_ActivityData.GetNoTimeFlag())
                SetNoTime();
            
        }

        private void SetFinish(bool bFinish)
        {
            // Finished rows hide the limit label and show the extra-reward button when its state
            // is 1, else the finish flag; unfinishing only hides the flag.
            if(bFinish)
            {
                m_LimitString.gameObject.SetActive(false);

                if(!ExecuteExtraRewardRoutine())
                {
                    m_ExtraRewardBtn.SetActive(true);
                }
                else
                {
                    m_ExtraRewardBtn.SetActive(false);
                    m_FinishFlag.SetActive(true);
                }
            }
            else
            {
                m_FinishFlag.SetActive(false);
            }
        }
       

        private void SetTimeTips(BinStringTable binStringTable)
        {
            string strTime = m_OpenTime;

            if (string.IsNullOrEmpty(strTime))
            {
                binStringTable.GetStringByID(m_Cfg.NameTips);
            }


            // A non-empty open-time string from the data takes priority and ends the method;
            // otherwise the logic's TimeTipCfg decides.
            if (!string.IsNullOrEmpty(strTime))
            {
                m_TimeTips.text = strTime;
                m_TimeTips.gameObject.SetActive(true);
                return;
            }

            // Without logic the empty config's None type applies, which hides the label.
            TimeTipCfg cfg = TimeTipCfg.Empty;
            if (m_Logic != null)
            {
                cfg = m_Logic.GetTimeTips();
            }

            // The label is cleared and shown before the type branches, so a branch that sets no
            // text leaves it visible but empty.
            m_TimeTips.text = string.Empty;
            m_TimeTips.gameObject.SetActive(true);

            
            if (cfg.iTimeType == TimeTipsType.eTTT_None)
            {
                m_TimeTips.gameObject.SetActive(false);
            }
            else if (cfg.iTimeType == TimeTipsType.eTTT_FixedTime)
            {
                // Fixed time shows strFixedTime if present, else a range when the second value is
                // non-zero, else a single formatted time.
                if(!string.IsNullOrEmpty(cfg.strFixedTime))
                {
                    m_TimeTips.text = cfg.strFixedTime;
                }
                else if(cfg.iTimeValue2 != 0)
                {
                    m_TimeTips.text = StringUtility.GetFormatTimeString((int)(uint)cfg.iTimeValue) + "~" + StringUtility.GetFormatTimeString((int)(uint)cfg.iTimeValue2);
                }               
                else
                    m_TimeTips.text = StringUtility.GetFormatTimeString((int)(uint)cfg.iTimeValue);
            }
            else   //副本，挑战，世界BOSS，婚礼定时只需在倒计时后隐藏
            { 
                //活动已发领取奖励界面
                if ((byte)m_Logic.GetLimitTimes() >= m_Cfg.LimitTimes && m_Cfg.LimitTimes > 0)
                {
                    // Reached when the logic's count, cut to a byte (256 reads as 0), is at least
                    // a positive LimitTimes; e.g. 5 of 5 clears the label and starts no countdown.
                    m_TimeTips.text = string.Empty;
                }
                else
                {
                    if (cfg.iTimeType == TimeTipsType.eTTT_LeftTimeCountdown)
                    {
                        if (cfg.iTimeValue > 0)
                        {
                            // Stopping by name before starting keeps at most one instance of each
                            // countdown running on this row.
                            StopCoroutine("TimeLeftCountdown");
                            StartCoroutine("TimeLeftCountdown", cfg);
                        }
                    }
                    else if (cfg.iTimeType == TimeTipsType.eTTT_StartTimeCountdown)
                    {
                        if (cfg.iTimeValue > 0)
                        {
                            StopCoroutine("EnableBtnWhenTimeUp");
                            StartCoroutine("EnableBtnWhenTimeUp", cfg);
                        }
                    }
                    else if (cfg.iTimeType == TimeTipsType.eTTT_LeftTime)
                    {
                        // A static remaining time that does not tick, unlike the countdown types.
                        m_TimeTips.text = "剩餘時間:" + StringUtility.GetFormatTimeString((int)(uint)cfg.iTimeValue); ;
                    }
                    else if (cfg.iTimeType == TimeTipsType.eTTT_TimeCountdown)
                    {
                        if (cfg.iTimeValue > 0)
                        {
                            StopCoroutine("TimeCountdown");
                            StartCoroutine("TimeCountdown", cfg);
                        }
                    }
                    else
                    {
                        // Unrecognised time types hide the label.
                        m_TimeTips.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Counts down from iTimeValue truncated to whole seconds, e.g. 3.7 becomes 3 and shows 3,
        /// 2, 1. Meanwhile the invoke button is disabled, hidden and grey, and the limit label
        /// shows the waiting text; afterwards the button is restored and both labels are hidden.
        /// Nothing happens if the button has no Button component.
        /// </summary>
        IEnumerator EnableBtnWhenTimeUp(TimeTipCfg ttc)
        {
            Button btn = m_InvoleBtn.GetComponent<Button>();
            Text timeText = m_TimeTips;
            if (btn != null)
            {   
                uint uiTime = (uint)ttc.iTimeValue;

                btn.interactable = false;
                btn.gameObject.SetActive(false);
                UI_Utl.SetButtonGrey(btn.gameObject, true);
                m_LimitString.text = "時間未到";
                m_LimitString.gameObject.SetActive(true);
                if (timeText != null)
                {
                    timeText.gameObject.SetActive(true);
                }

                while (uiTime > 0)
                {
                    if(timeText != null)
                    {
                        timeText.text = ActivityItemData.FormatStartTime(ttc, (int)(uiTime));
                    }
                    
                    // Each tick waits one second of scaled game time, so pausing Time.timeScale
                    // pauses the countdown.
                    yield return new WaitForSeconds(1);
                    --uiTime;
                }

                btn.interactable = true;
                btn.gameObject.SetActive(true);
                UI_Utl.SetButtonGrey(btn.gameObject, false);
                m_LimitString.gameObject.SetActive(false);
                if(timeText != null)
                {
                    timeText.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Same per-second ticking as EnableBtnWhenTimeUp without touching the button; the label is
        /// hidden when the count reaches zero.
        /// </summary>
        IEnumerator TimeCountdown(TimeTipCfg ttc)
        {
            
            Text timeText = m_TimeTips;
            uint uiTime = (uint)ttc.iTimeValue;
            if(timeText != null)
            {
                timeText.gameObject.SetActive(true);
            }
            while (uiTime > 0)
            {
                if(timeText != null)
                {
                    timeText.text = ActivityItemData.FormatStartTime(ttc, (int)(uiTime));
                }               
                yield return new WaitForSeconds(1);
                --uiTime; 
            }
            if(timeText != null)
            {
                timeText.gameObject.SetActive(false);
            }
        }

        IEnumerator TimeLeftCountdown(TimeTipCfg ttc)
        {        
            Text timeText = m_TimeTips;
            // Uses a signed counter and loops while it is at least zero, so the zero value is
            // shown too: 3 displays 3, 2, 1, 0 over four seconds.
            int iTime = (int)ttc.iTimeValue;
            if(timeText != null)
            {
                timeText.gameObject.SetActive(true);
            }
            while(iTime >= 0)
            {
                if(timeText != null)
                {
                    timeText.text = ActivityItemData.FormatLeftTime(ttc, iTime);
                }

                yield return new WaitForSeconds(1);
                --iTime;
            }

            // After expiry it waits two more seconds and then redraws the whole row.
            yield return new WaitForSeconds(2);

            //过期处理，由于停服之类原因，可能需要重新加载
            UpdateItem();
        }
        

        protected bool IsOverSea()
        {
            // Reports the hero as overseas only when a scene manager exists, the hero is a live
            // PlayerActor, and its country byte attribute differs from the scene's country ID;
            // every other case returns false.
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

            if (sceneMgr != null)
            {
                PlayerActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero() as PlayerActor;
                if (hero == null || hero.gameObject == null)
                    return false;

                int iCurCountryId = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                int iSceneCountryId = sceneMgr.GetSceneCountryID();
                if (iCurCountryId != iSceneCountryId)
                {
                    return true;
                }
            }
            return false;
        }

        protected IEnumerator UpdateItemAsyn()
        {
            // Waits one frame before redrawing.
            yield return null;
            UpdateItem();
        }

        private void SetActivityIcon(Image icon, string name)
        {
        }

        void SetIvokeBtnRedPoint()
        {
            if(m_Logic != null)
            {
                bool bStateUpdate = m_Logic.bNeedShowRedPoint;
                if(m_bInvokeBtnRedPointState != bStateUpdate)
                {
                    UI_Utl.ShowRedPoint(m_InvoleBtn, bStateUpdate, 10f, 13f);
                    m_bInvokeBtnRedPointState =  bStateUpdate;
                }
            }
        }
        public void OnActitityKill(uint uiActID)
        {
            if (uiActID != m_ActivityData.m_Cfg.ActID)
                return;
        }

        protected void UpdateItem()
        {
            // Needs the data center, bound data and config; none of these are null-checked here.
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            BinStringTable binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();

            string strIconName = binStringTable.GetStringByID(m_Cfg.IconName);
            // The icon changes only when the configured name is in the pool; otherwise the sprite
            // from the previous binding stays.
            if (m_IconPoolDict.ContainsKey(strIconName))
            {
                m_Icon.sprite = m_IconPoolDict[strIconName];
            }

            if(m_Logic != null)
            {
                // The name is passed through the logic, which may rewrite it; without logic the
                // label keeps its old text.
                m_ActivityName.text = m_Logic.GetActivityName(binStringTable.GetStringByID(m_Cfg.Name));
            }                     
            
            m_PowerCost.text = binStringTable.GetStringByID(m_Cfg.TimesTips);

            SetReward(m_RewardBox[0], m_Cfg.RewardItem1);
            SetReward(m_RewardBox[1], m_Cfg.RewardItem2);
            SetReward(m_RewardBox[2], m_Cfg.RewardItem3);
            SetReward(m_RewardBox[3], m_Cfg.RewardItem4);
            SetTimes();

            m_Vitality.text = m_Cfg.ActPoint.ToString() + "活躍";


            // 行会，世界BOSS，世界BOSS 屏蔽按钮变灰，神谕挑战 屏蔽按钮   屏蔽限制问题
            SetInvoleLimitEx();
            SetTimeTips(binStringTable);
            SetIvokeBtnRedPoint();

            // Set before SetMultiReward, which overrides this effect for extra-reward states 0, 1
            // and 2.
            m_ChooseEffect.SetActive(m_ActivityData.bRecommondFlag);

            SetMultiReward();

            m_root.SetActive(true);
        }

        void SetReward(IconBox box, uint uItemID)
        {
            ClientGoodsBaseInfo cgbi = null;
            // Item ID 0 hides the slot. Unknown IDs are logged and hide it. A held bag item is
            // preferred, else a display item is built; if building fails, the slot keeps its
            // previous visibility.
            if (uItemID != 0)
            {
                cgbi = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID(uItemID);
                if (cgbi == null)
                {
                    Debug.Error("找不到物品:" + uItemID);
                    box.gameObject.SetActive(false);
                    return;
                }


                IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                PackBag packBag = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                GameProps gameProps = packBag.GetPropsByPropsID((ulong)uItemID);

                if (gameProps == null)
                {
                    gameProps = gamePropSys.BuildGameProps(uItemID);
                    if (gameProps == null)
                    {
                        Debug.Error("itemId: " + uItemID + " 不存在， 商会配置错误！");
                        return;
                    }
                }
                
                box.SetProps(gameProps, 12355);
                box.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                box.gameObject.SetActive(true);
            }
            else
            {
                box.gameObject.SetActive(false);
            }
        }

        void SetMultiReward()
        {
            int iExtraRewardState = m_ActivityData.m_ExtraReward.iExtraRewardState;

            string text = m_ActivityData.GetLimitText();

            int iState = 1;

            // Maps the extra-reward state to a case: negative gives 1, 0 gives 2, 1 gives 3, 2
            // gives 4, and 3 or more keeps the default 1.
            if (iExtraRewardState < 0)
            {
                iState = 1;
            }
            else if (iExtraRewardState == 0)
            {
                iState = 2;
            }
            else if (iExtraRewardState == 1)  //在线领取一次
            {
                iState = 3;
            }
            else if (iExtraRewardState == 2) //没有倍数领取
            {
                iState = 4;
            }

            switch(iState)
            {
                // Case 1 shows the normal reward group and hides the extra panel; cases 2 to 4
                // hide the group and show the extra label and box instead.
                case 1:
                    m_RewardBox[0].transform.parent.gameObject.SetActive(true);
                    m_ExtraReward.gameObject.SetActive(false);
                    m_ExtraRewardBox.gameObject.SetActive(false);
                    break;
                case 2:
                    m_RewardBox[0].transform.parent.gameObject.SetActive(false);
                    m_ExtraReward.gameObject.SetActive(true);
                    m_ExtraRewardBox.gameObject.SetActive(true);
                    if(m_ExtraBoxSprite != null && m_ExtraBoxSprite.Length == 2)
                    {
                        m_ExtraRewardBox.sprite = m_ExtraBoxSprite[0];
                    }
                    m_ChooseEffect.SetActive(true);
                    break;
                case 3:
                    m_RewardBox[0].transform.parent.gameObject.SetActive(false);
                    m_ExtraReward.gameObject.SetActive(true);
                    m_ExtraRewardBox.gameObject.SetActive(true);
                    if(m_ExtraBoxSprite != null && m_ExtraBoxSprite.Length == 2)
                    {
                        m_ExtraRewardBox.sprite = m_ExtraBoxSprite[0];
                    }                    
                    m_ChooseEffect.SetActive(true);
                    break;
                // Case 4 uses the second box sprite and turns the highlight off, while cases 2 and
                // 3 use the first sprite and turn it on.
                case 4:
                    m_RewardBox[0].transform.parent.gameObject.SetActive(false);
                    m_ExtraReward.gameObject.SetActive(true);
                    m_ExtraRewardBox.gameObject.SetActive(true);
                    if(m_ExtraBoxSprite != null && m_ExtraBoxSprite.Length == 2)
                    {
                        m_ExtraRewardBox.sprite = m_ExtraBoxSprite[1];
                    }
                    
                    m_ChooseEffect.SetActive(false);
                    break;
                default:
                    break;
            }

        }
        public void OnExtraRewardRcv(uint uiActID, int iCode)
        {
            // Every row receives this event; only a zero result code for this row's activity
            // refreshes its buttons and extra-reward panel, without a full redraw.
            if (iCode != 0)
                return;

            if (uiActID != m_Cfg.ActID)
                return;

            SetInvoleLimitEx();
            SetMultiReward();
            
          
        }
    }
}
