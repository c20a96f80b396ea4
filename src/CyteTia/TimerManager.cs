/*
 * Runs the game's timers, which are advanced every frame and measure elapsed time from Unity's
 * real time since startup. Interval timers fire a C# delegate or a Lua function each time their
 * rounded elapsed seconds advance by the interval. Countdown timers unregister themselves and then
 * fire once their duration is reached. TimerManager keeps the timers in one list per timer type,
 * and its Update walks a snapshot of those lists and ticks each timer. Countdown durations and
 * display names can come from a binary config table loaded in Initialize. Server notify messages
 * create shown countdowns that raise finish events, and entering a battle map can switch on a
 * shield list that limits which countdowns reach the TimerUI panel.
 */
using UnityEngine;
using System;
using  System.Collections.Generic;
using tsf4g_tdr_csharp;
using CyteTia.LuaInterface;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 计时器基类，其他计时器的基类
    /// </summary>
    public class YLTimer
    {
        /// <summary>
        /// Elapsed seconds since fStartTime, refreshed only by Update. Readers such as CurrTime,
        /// GetFloatLeftTime and GetCurrTime see the value from the last tick, not the live time.
        /// </summary>
        private float fCurrTime;
        /// <summary>
        /// Value of realtimeSinceStartup captured in Initiate. It is settable so that
        /// SetCurrLeftTime can move it backwards or forwards, which changes the remaining time
        /// without touching the duration.
        /// </summary>
        private float fStartTime;
        private EnmTimerID eID;

        /// <summary>
        /// Makes Update also call the Lua function. The C# delegate m_CallBack is called whenever
        /// it is non-null, and the Lua registration paths do not clear it.
        /// </summary>
        protected bool bForLua;
        protected TimerDelegate m_CallBack;
        /// <summary>
        /// Argument handed to m_CallBack when the timer fires.
        /// </summary>
        protected object para;
        /// <summary>
        /// The Lua self table, function and parameter table are passed together to InvokeFuncEx
        /// when the timer fires.
        /// </summary>
        protected LuaTable m_LuaSelfTable;
        protected LuaFunction m_LuaCallBack;
        protected LuaTable m_LuaParaTable;

        public YLTimer()
        {

        }

        /// <summary>
        /// Called by every registration path, so registering again restarts the timer from zero
        /// elapsed time. fCurrTime itself keeps its old value until the next Update.
        /// </summary>
        public virtual void Initiate(EnmTimerID id)
        {
            eID = id;
            fStartTime = Time.realtimeSinceStartup;//StartUp到现在的时间
        }
	
        public float CurrTime
        {
            get { return fCurrTime; }
        }

        public float StartTime
        {
            get { return fStartTime; }
            set { fStartTime = value; }
        }

        public EnmTimerID TimerID
        {
            get { return eID; }
        }

        /// <summary>
        /// Real time since startup ignores Time.timeScale, so slowing or pausing game time does not
        /// slow these timers.
        /// </summary>
        public virtual void Update()
        {
            //减去开启计数器的时间，就是当前经过时间
            fCurrTime = Time.realtimeSinceStartup - fStartTime;
        }
    }

    /// <summary>
    /// Repeating timer that fires each time the elapsed time, rounded to whole seconds, has
    /// advanced by at least fInterval since the last firing.
    /// </summary>
    public class IntervalTimer : YLTimer
    {
        /// <summary>
        /// Seconds between firings. It is compared against whole-second differences, so a
        /// fractional value such as 0.5 fires at most once per change of the rounded second, and 0
        /// fires on every Update.
        /// </summary>
        private float fInterval;
        /// <summary>
        /// Rounded elapsed seconds at the last firing, the baseline for the next interval check.
        /// </summary>
        private int iPreTime;

        public IntervalTimer()
        {
            
        }

        /// <summary>
        /// Clears the firing baseline so a re-registered timer counts its interval from the new
        /// start.
        /// </summary>
        public override void Initiate(EnmTimerID id)
        {
            base.Initiate(id);
            iPreTime = 0;
        }

        /// <summary>
        /// fInterval is set before Initiate, and the callback and parameter are stored after it, so
        /// the whole timer state is replaced on reuse.
        /// </summary>
        public void RegistTimer(EnmTimerID id, TimerDelegate deletegateparam, object p, float fInterval)
        {
            bForLua = false;
            this.fInterval = fInterval;
            Initiate(id);
            m_CallBack = deletegateparam;
            para = p;
        }

        public void RegistTimerForLua(int id, LuaTable selfTable, LuaFunction callback, LuaTable paraTable, float fInterval)
        {
            bForLua = true;
            this.fInterval = fInterval;
            Initiate((EnmTimerID)id);
            this.m_LuaSelfTable = selfTable;
            this.m_LuaCallBack = callback;
            this.m_LuaParaTable = paraTable;
        }

        public override void Update()
        {
            base.Update();
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number.
            // With fInterval 2, elapsed 1.6 rounds to 2 and fires, setting iPreTime to 2. The next
            // firing comes once elapsed reaches 3.5, which rounds to 4.
            int iTime = Convert.ToInt32(CurrTime);
            if (iTime - iPreTime >= fInterval)
            {
                // The baseline becomes the rounded time of this firing rather than the previous
                // baseline plus the interval, so a late Update shifts all later firings.
                iPreTime = iTime;
                if (m_CallBack != null)
                {
                    m_CallBack(para);
                }
                if (bForLua && m_LuaCallBack != null)
                {
                    m_LuaCallBack.InvokeFuncEx(m_LuaSelfTable, m_LuaCallBack, m_LuaParaTable);
                }
            }
        }
    }

    /// <summary>
    /// One-shot timer that unregisters itself and fires its callbacks when elapsed time reaches
    /// fCountDownTime. It can carry a display name used by the TimerUI panel and to tell apart
    /// countdowns that share an id.
    /// </summary>
    public class CountDownTimer : YLTimer
    {
        /// <summary>
        /// Total duration in seconds, compared with CurrTime in Update.
        /// </summary>
        private float fCountDownTime;
        private bool bIfShow;
        /// <summary>
        /// Display name taken from the config text or from the caller. The manager matches it when
        /// reusing, removing or adjusting countdowns that share an id.
        /// </summary>
        private string szShowName;

        public CountDownTimer()
        {
            
        }

        public string ShowName
        {
            get { return szShowName; }
        }

        public bool IfShow
        {
            get { return bIfShow; }
        }

	
        public float CountDownTime
        {
            get { return fCountDownTime; }
            set { fCountDownTime = value; }
        }

        /// <summary>
        /// The callback is stored before _CountDownInit runs. The duration and display name are
        /// then resolved against the config table.
        /// </summary>
        public void RegistTimer(EnmTimerID id, TimerDelegate delegateparam, object p, float fCountDownTime, bool bIfShow = false, string name = null)
        {
            bForLua = false;
            m_CallBack = delegateparam;
            para = p;
            _CountDownInit(id, fCountDownTime, bIfShow, name);
        }


        /// <summary>
        /// RegistTimerForLua stores only the Lua callback, so a timer first registered from C#
        /// keeps its C# delegate and will call both.
        /// </summary>
        public void RegistTimerForLua(int id, LuaTable selfTable, LuaFunction luaFunc, LuaTable paraTable, float fCountDownTime, bool bIfShow = false, string name = null)
        {
            bForLua = true;
            this.m_LuaSelfTable = selfTable;
            this.m_LuaCallBack = luaFunc;
            this.m_LuaParaTable = paraTable;
            _CountDownInit((EnmTimerID)id, fCountDownTime, bIfShow, name);
        }

        /// <summary>
        /// Restarts the timer and resolves its duration and name. An explicit non-zero
        /// fCountDownTime always wins. A zero value takes the config row's iCountDownSeconds when
        /// that is non-zero; otherwise the previous duration is kept, which is 0 on a new object,
        /// so it expires on the next Update. For example, 0 with a config of 30 gives 30, and 10
        /// gives 10 whatever the config says.
        /// </summary>
        private void _CountDownInit(EnmTimerID id, float fCountDownTime, bool bIfShow = false, string name = null)
        {
            Initiate(id);

            bralevan.CountDownTimeConfig config = null;
            // The config is looked up through the kernel's timer manager. Without that service, or
            // without a row for this id, only the caller's values are used.
            ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (timerMgr != null)
                config = timerMgr.GetCountDownTimeConfig((int)id);

            if (fCountDownTime == 0.0f)
            {
                if (config != null)
                {
                    if (config.iCountDownSeconds != 0)
                        this.fCountDownTime = config.iCountDownSeconds;
                }
            }
            else
            {
                this.fCountDownTime = fCountDownTime;
            }
            // Non-empty config text overrides the caller's name. Later name comparisons in the
            // manager are then made against the config text, not against the name the caller
            // passed.
            if (config != null && config.szShowedText != null && config.szShowedText.Length!=0)
            {
                szShowName = StringUtility.UTF8BytesToString(ref config.szShowedText);
            }
            else
            {
                szShowName = name;
            }

            this.bIfShow = bIfShow;
            // A shown timer without a name only logs an error. It is still registered and still
            // runs.
            if (bIfShow)
            {
                if (szShowName == null)
                {
                    Debug.Error("TimerManager: " + id.ToString() + "指定了显示，但是没指定显示名称");
                }
            }
        }

        public override void Update()
        {
            base.Update();
            // Once elapsed time reaches the duration, the timer removes itself and then calls its
            // callbacks, so a callback that registers the same id again creates a fresh timer that
            // is not removed by this call.
            if (CurrTime >= fCountDownTime)
            {
                ITimerManager timer = (ITimerManager)GameKernel.Get(EServiceType.TimerManager);
                // With a non-null szShowName, only the countdown of this id with that name is
                // removed. With null, UnRegisterTimer removes every timer of this id in every type
                // list, interval timers included.
                timer.UnRegisterTimer(TimerID, szShowName);
                if (m_CallBack != null)
                {
                    m_CallBack(para);
                }
                if (bForLua && m_LuaCallBack != null)
                {
                    m_LuaCallBack.InvokeFuncEx(m_LuaSelfTable, m_LuaCallBack, m_LuaParaTable);
                }
            }
        }

        /// <summary>
        /// Remaining seconds, clamped at zero so an expired but not yet removed timer reads 0. It
        /// uses CurrTime from the last Update.
        /// </summary>
        public float GetFloatLeftTime()
        {
            float leftTime = CountDownTime - CurrTime;
            if (leftTime < 0)
                leftTime = 0.0f;
            return leftTime;
        }

        /// <summary>
        /// The cast truncates toward zero, so 4.9 seconds left reads as 4.
        /// </summary>
        public int GetIntLeftTime()
        {
            return (int)GetFloatLeftTime();
        }
    }

   

    /// <summary>
    /// Timer service held by GameKernel. The countdowns created by server messages and the display
    /// panel are also coordinated here.
    /// </summary>
    public class TimerManager : IInitializeable, IUpdateable, ITimerManager
    {
        /// <summary>
        /// Set to Initializing by Initialize, to Initialized only once the config table loads with
        /// data, and to Shutdown by UnInitialize.
        /// </summary>
        protected eServiceState              m_eServiceState;
        /// <summary>
        /// Each timer type gets its list lazily on its first registration. The CountDown list holds
        /// only CountDownTimer objects and the Interval list holds only IntervalTimer objects,
        /// which the lookups below rely on when they cast.
        /// </summary>
        private Dictionary<EnmTimerType, List<YLTimer>> m_MapTimer = new Dictionary<EnmTimerType, List<YLTimer>>();
        // Snapshot of m_MapTimer's lists for Update, reused so no allocation happens per frame.
        private readonly List<List<YLTimer>> m_UpdateSnapshot = new List<List<YLTimer>>();
        /// <summary>
        /// Config rows keyed by iTimerID. Dictionary.Add throws if two rows share an id.
        /// </summary>
        private Dictionary<int, bralevan.CountDownTimeConfig> m_dicCountDownConfig = new Dictionary<int, bralevan.CountDownTimeConfig>();
        /// <summary>
        /// Raised with an object array of a countdown type and a flag: true when a countdown is
        /// registered, false when a server countdown finishes.
        /// </summary>
        private FastEvent<mNtyCountdontTimerHander> mOnNotifyCountDownTimeEvent = new FastEvent<mNtyCountdontTimerHander>(eCSharSysEvent.eOnSvrCountdownTimerEvent);
        // 服务器通知倒计时事件，目前只有副本时间有这事件
        public event Action<EnmTimerID> OnSrvNotifyCountDownTimeFinshedEvent;

        /// <summary>
        /// Multicast delegate called once per entry of a CS_RES_COUNT_DOWN_TIME response.
        /// </summary>
        GetTimeDelegate GetTimeCallBack;
        public uint uiServiceLevel { get; set; }

        // 屏蔽Timer service
        List<int> m_lstTimerSheild;

        /// <summary>
        /// A non-null shield list means shield mode is on. CheckValidTimer then treats the list as
        /// the set of timer ids that may still be shown.
        /// </summary>
        public bool bInTimerSheildMode
        {
            get { return m_lstTimerSheild != null; }
        }

        public FastEvent<mNtyCountdontTimerHander> OnNotifyCountDownTimeEvent
        {
            get { return mOnNotifyCountDownTimeEvent; }
        }

        //初始化操作
        public void UnInitialize()
        {
            // Marking the service Shutdown first lets state readers see it as stopping while its
            // handlers are being removed.
            m_eServiceState = eServiceState.Shutdown;

            // Pending timers are dropped without calling their callbacks.
            m_MapTimer.Clear();
            // Only the notify handler is removed here. The handler for message CS_RES_COUNT_DOWN_TIME is registered
            // in Initialize.
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COUNT_DOWN_TIME, OnNotifyCountdownTime, eYlmConnectorType.GameSvr);

            // These handler removals mirror the registrations made in Initialize.
            var warbattle = Singleton<WarBattleSystem>.Instance;
            if (warbattle != null)
            {
                warbattle.OnEnterBattleMapEvent.UnregisterHandler(_OnEnterBattleMap);
                warbattle.OnLeaveBattleMapEvent.UnregisterHandler(_OnLeaveBattleMap);
            }
            var herologic = GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
            if (herologic != null)
            {
                herologic.OnHeroEnterOrLeaveKuaFuBattleEvent.UnregisterHandler(OnEnterOrLeaveKuaFuBattleState);
            }
        }

        /// <summary>
        /// Clears timers and registers the network and battle handlers. The config load finishes
        /// asynchronously in _OnBinLoaded, so countdowns registered before then cannot use config
        /// durations or names.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            m_MapTimer.Clear();
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COUNT_DOWN_TIME, OnNotifyCountdownTime, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_COUNT_DOWN_TIME, OnResponseCountDownTime, eYlmConnectorType.GameSvr);

            var warbattle = Singleton<WarBattleSystem>.Instance;
            if (warbattle != null)
            {
                warbattle.OnEnterBattleMapEvent.RegisterHandler(_OnEnterBattleMap);
                warbattle.OnLeaveBattleMapEvent.RegisterHandler(_OnLeaveBattleMap);
            }
            var herologic = GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
            if (herologic != null)
            {
                herologic.OnHeroEnterOrLeaveKuaFuBattleEvent.RegisterHandler(OnEnterOrLeaveKuaFuBattleState);
            }

            //倒数计时配置
            BinFileLoader.LoadBinFileData<bralevan.CountDownTimeConfig>("BinFile/time/c_count_down_time_config.bytes", _OnBinLoaded);
        }

        /// <summary>
        /// A null list logs the error, if there is one, and leaves the state at Initializing with
        /// the previous config untouched. Otherwise the table is rebuilt, skipping entries of other
        /// types.
        /// </summary>
        void _OnBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (listLoadedBinData == null)
            {
                if (error!=null)
                    Debug.Error(error);
                return;
            }
            m_dicCountDownConfig.Clear();
            for (int i = 0, icnt = listLoadedBinData.Count; i < icnt; ++i)
            {
                bralevan.CountDownTimeConfig config = listLoadedBinData[i] as bralevan.CountDownTimeConfig;
                if (config == null)
                    continue;
                m_dicCountDownConfig.Add(config.iTimerID, config);
            }
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Returns null when the id has no config row.
        /// </summary>
        public bralevan.CountDownTimeConfig GetCountDownTimeConfig(int id)
        {
            bralevan.CountDownTimeConfig config;
            if (m_dicCountDownConfig.TryGetValue(id, out config))
            {
                return config;
            }
            return null;
        }

        ////////////////////////////////注册倒计时///////////////////////////////////////////
        /// <summary>
        /// 注册倒计时
        /// </summary>
        /// <param name="eID">TimerID</param>
        /// <param name="process">回调函数</param>
        /// <param name="para">回调函数的参数</param>
        /// <param name="fTime">倒计时时间，单位是秒</param>
        /// <param name="bShow">是否显示倒计时</param>
        public void RegistCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime, bool bShow = false, String szName = null)
        {
            // A countdown with the same id is reused when its ShowName is null, empty or equal to
            // szName. Otherwise a second timer is added. For example, with an existing timer named
            // "A", registering the same id with "B" adds a new timer, while registering with "A"
            // restarts the existing one with the new callback and time.
            CountDownTimer timer = null;
            List<YLTimer> timerlist;
            bool bIsNewTimer = true;
            if (m_MapTimer.TryGetValue(EnmTimerType.CountDown, out timerlist))
            {
                for (int i = 0; i < timerlist.Count; i++)
                {
                    CountDownTimer timertmp = timerlist[i] as CountDownTimer;
                    if (timertmp != null)
                    {
                        if (timertmp.TimerID == eID)
                        {
                            if ((timertmp.ShowName == null) ||
                                (timertmp.ShowName.Length == 0) ||
                                (string.Compare(timertmp.ShowName, szName) == 0))
                            {
                                timertmp.RegistTimer(eID, deletegateParam, para, fTime, bShow, szName);
                                timer = timertmp;
                                bIsNewTimer = false;
                                break;
                            }
                        }
                    }
                }

                // Also reached when the list exists but no timer matched, for instance because
                // every timer with this id carries a different name.
                if (bIsNewTimer)
                {
                    timer = new CountDownTimer();
                    timer.RegistTimer(eID, deletegateParam, para, fTime, bShow, szName);
                    timerlist.Add(timer);
                }
            }
            else
            {
                List<YLTimer> newTimerList = new List<YLTimer>();
                timer = new CountDownTimer();
                timer.RegistTimer(eID, deletegateParam, para, fTime, bShow, szName);
                newTimerList.Add(timer);
                m_MapTimer.Add(EnmTimerType.CountDown, newTimerList);
            }

            // Only a new timer is handed to the panel. A reused timer gets no second panel entry.
            if (bShow)
            {
                if (bIsNewTimer)
                {
                    AddTimerToUI(timer);
                }
            }
            // The event fires on every registration, and the timer id is passed cast as a
            // countdown type.
            mOnNotifyCountDownTimeEvent.Invoke(new object[] { (net.EnmCountDownType)eID, true });
        }
        /// <summary>
        /// 注册或刷新倒计时
        /// </summary>
        /// <param name="eID"></param>
        /// <param name="deletegateParam"></param>
        /// <param name="para"></param>
        /// <param name="fTime"></param>
        /// <param name="bShow"></param>
        /// <param name="szName"></param>
        public void RegistOrUpdateCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime= 0.0F, bool bShow = false, string szName=null)
        {
            // An existing timer keeps its callback. Only its remaining time changes; the default
            // fTime of 0 takes the config row's seconds, as a registration does (with no row it
            // expires on the next Update, as a new timer would).
            if (isHaveTimer(eID, szName))
            {
                // isHaveTimer with a null name matches any countdown or interval timer of this id.
                // If only an interval timer matches, SetCurrLeftTime finds no countdown and
                // nothing changes.
                bralevan.CountDownTimeConfig config = GetCountDownTimeConfig((int)eID);
                SetCurrLeftTime(eID, (fTime == 0.0f && config != null) ? config.iCountDownSeconds : fTime, szName);
            }
            else
            {
                RegistCountDownTimer(eID, deletegateParam, para, fTime, bShow ,szName);
            }
        }
        ////////////////////////////////注册倒计时 End///////////////////////////////////////

        public void RegistIntervalTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime)//单位是秒
        {
            // An existing interval timer with this id is restarted with the new callback and
            // interval. bIsNew becomes true when such a timer is found, and a new timer is added
            // only when it stays false.
            IntervalTimer timer = null;
            List<YLTimer> list;
            if (m_MapTimer.TryGetValue(EnmTimerType.Interval, out list))
            {
                bool bIsNew = false;
                for (int i = list.Count, n = 0; n < i; n++)
                {
                    IntervalTimer timer1 = list[n] as IntervalTimer;
                    if ((timer1 != null) && (timer1.TimerID == eID))
                    {
                        bIsNew = true;
                        timer1.RegistTimer(eID, deletegateParam, para, fTime);
                        timer = timer1;
                        break;
                    }
                }

                if (!bIsNew)
                {
                    timer = new IntervalTimer();
                    timer.RegistTimer(eID, deletegateParam, para, fTime);
                    list.Add(timer);
                }
            }
            else
            {
                List<YLTimer> newTimerList = new List<YLTimer>();
                timer = new IntervalTimer();
                timer.RegistTimer(eID, deletegateParam, para, fTime);
                newTimerList.Add(timer);
                m_MapTimer.Add(EnmTimerType.Interval, newTimerList);
            }
        }

        //反注册计时器
        public void UnRegisterTimer(EnmTimerID id, string szName = null)
        {
            // Removes matching timers from every type list. Decrementing i and count after
            // RemoveAt keeps the loop on the element that shifted into the freed slot.
            foreach (var timers in m_MapTimer)
            {
                List<YLTimer> timerlist = timers.Value;
                for (int count = timerlist.Count, i = 0; i < count; i++)
                {
                    if (timerlist[i].TimerID == id)
                    {
                        // Only countdowns are filtered by name. Interval timers, and countdowns
                        // removed with a null name, go whenever the id matches.
                        if (timers.Key == EnmTimerType.CountDown && szName != null)
                        {
                            // 如果对于CountDown，如果指定了szName，即时id相同，ShowName也不同，则不删除Timer
                            CountDownTimer cdTimer = timerlist[i] as CountDownTimer;
                            if (cdTimer != null)
                            {
                                if (cdTimer.ShowName.CompareTo(szName) == 0)
                                {
                                    timerlist.RemoveAt(i);
                                    i--;
                                    count--;
                                }
                            }
                        }
                        else
                        {
                            timerlist.RemoveAt(i);
                            i--;
                            count--;
                        }
                        // The panel entry for the id is deleted each time a timer's id matches,
                        // whether or not the name check removed that timer.
                        TimerUI timer = TimerUI.GetTimerUI();
                        if (timer != null)
                        {
                            timer.DeleteShowTime(id);
                        }
                    }
                }
            }
        }

        //倒计时
        public void RegistCountDownTimerForLua(int eID, LuaTable selfTable, LuaFunction luaFunc, LuaTable paraTable, float fTime, bool bShow = false, String szName = null)
        {
            // Lua counterpart of RegistCountDownTimer with the same reuse-by-id-and-name rule. The
            // int id is compared against the cast EnmTimerID.
            CountDownTimer timer = null;
            List<YLTimer> list;
            bool bIsNewTimer = true;
            if (m_MapTimer.TryGetValue(EnmTimerType.CountDown, out list))
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    CountDownTimer timer1 = list[i] as CountDownTimer;
                    if (timer1 != null)
                    {
                        if ((int)timer1.TimerID == eID)
                        {
                            if ((timer1.ShowName == null) ||
                                    (timer1.ShowName.Length == 0) ||
                                    (string.Compare(timer1.ShowName, szName) == 0))
                            {
                                timer1.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime, bShow, szName);
                                timer = timer1;
                                bIsNewTimer = false;
                                break;
                            }
                        }
                    }
                }

                if (bIsNewTimer)
                {
                    timer = new CountDownTimer();
                    timer.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime, bShow, szName);
                    list.Add(timer);
                }
            }
            else
            {
                List<YLTimer> newTimerList = new List<YLTimer>();
                timer = new CountDownTimer();
                timer.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime, bShow, szName);
                newTimerList.Add(timer);
                m_MapTimer.Add(EnmTimerType.CountDown, newTimerList);
            }

            if (bShow)
            {
                if(bIsNewTimer)
                {
                    AddTimerToUI(timer);
                }
            }
            mOnNotifyCountDownTimeEvent.Invoke(new object[] { (net.EnmCountDownType)eID, true });
        }

        //定时器
        public void RegistIntervalTimerForLua(int eID, LuaTable selfTable, LuaFunction luaFunc, LuaTable paraTable, float fTime)
        {
            // Lua counterpart of RegistIntervalTimer. A found timer is restarted and bIsNew
            // becomes true, so no duplicate is added.
            IntervalTimer timer = null;
            List<YLTimer> list;
            if (m_MapTimer.TryGetValue(EnmTimerType.Interval, out list))
            {
                bool bIsNew = false;
                for (int i = list.Count, n = 0; n < i; n++)
                {
                    IntervalTimer timer1 = list[n] as IntervalTimer;
                    if ((timer1 != null) && ((int)timer1.TimerID == eID))
                    {
                        bIsNew = true;
                        timer1.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime);
                        timer = timer1;
                        break;
                    }
                }

                if (!bIsNew)
                {
                    timer = new IntervalTimer();
                    timer.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime);
                    list.Add(timer);
                }
            }
            else
            {
                List<YLTimer> newTimerList = new List<YLTimer>();
                timer = new IntervalTimer();
                timer.RegistTimerForLua(eID, selfTable, luaFunc, paraTable, fTime);
                newTimerList.Add(timer);
                m_MapTimer.Add(EnmTimerType.Interval, newTimerList);
            }
        }

        /// <summary>
        /// Casts the Lua id and applies the same removal rules as UnRegisterTimer.
        /// </summary>
        public void UnRegisterTimerForLua(int id, String szName = null)
        {
            UnRegisterTimer((EnmTimerID)id, szName);
        }

        /// <summary>
        /// Shielded timers are not shown. If the panel does not exist yet, it is loaded with this
        /// timer as the load parameter, and OnTimerUILoaded adds the timer once loading ends.
        /// </summary>
        private void AddTimerToUI(CountDownTimer timer)
        {
            if (false == CheckValidTimer(timer))
            {
                return;
            }

            TimerUI ui = TimerUI.GetTimerUI();
            if (ui == null)//倒计时面板不存在，新建并将倒计时添加到这个UI上
            {
                var uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                    uiSys.ReqLoadUI(UIID.UIID_TimerUI, OnTimerUILoaded, timer);
            }
            else
            {
                ui.AddShowTime(timer);
            }
        }

        private void OnTimerUILoaded(object para, UnityEngine.GameObject go)
        {
            if (para == null || go == null)
            {
                return;
            }

            CountDownTimer timer = para as CountDownTimer;
            if (timer != null)//倒计时面板不存在，新建并将倒计时添加到这个UI上
            {
                TimerUI timerUI = go.GetComponent<TimerUI>();
                if (timerUI != null)
                {
                    // The timer may have finished or been removed while the panel loaded, so it is
                    // added only if a timer with its id still exists.
                    if (isHaveTimer(timer.TimerID))
                    {
                        timerUI.AddShowTime(timer);
                    }
                }
            }
        }

		/// <summary>
		/// Removing before adding keeps one copy of the delegate in the invocation list, even when
		/// the same delegate is registered twice.
		/// </summary>
		public void RegistGetTime( GetTimeDelegate getTime )
        {
            GetTimeCallBack -= getTime;
            GetTimeCallBack += getTime;
        }

        public void UnRegistGetTime( GetTimeDelegate getTime )
        {
            GetTimeCallBack -= getTime;
        }
        //获取service状态
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        //判断是否已经有计时器
        //name是显示的名称，命名可以去T_2ControlTimer.cs中查找
        public bool isHaveTimer(EnmTimerID eID, String name = null)
        {
            // A null name matches any countdown with this id, while a given name must equal the
            // countdown's ShowName. Interval timers match on id alone, whatever the name.
            bool bIsHave = false;
            if (m_MapTimer.ContainsKey(EnmTimerType.CountDown))
            {
                for (int i = 0; i < m_MapTimer[EnmTimerType.CountDown].Count; i++)
                {
                    CountDownTimer timer = m_MapTimer[EnmTimerType.CountDown][i] as CountDownTimer;
                    if (timer.TimerID == eID)
                    {
                        if (name == null)
                            return true;
                        else
                            if (string.Compare(name, timer.ShowName) == 0)
                                return true;
                    }
                }
            }

            if (m_MapTimer.ContainsKey(EnmTimerType.Interval))
            {
                for (int i = 0; i < m_MapTimer[EnmTimerType.Interval].Count; i++)
                {
                    if (m_MapTimer[EnmTimerType.Interval][i].TimerID == eID)
                    {
                        bIsHave = true;
                        return bIsHave;
                    }
                }
            }


            return bIsHave;
        }

        public void Update()
        {
            // The snapshot is rebuilt each frame from the current type lists. Timers added to an
            // existing list during a callback are reached in the same pass, because the inner loop
            // re-reads Count.
            m_UpdateSnapshot.Clear();
            m_UpdateSnapshot.AddRange(m_MapTimer.Values);
            for (int t = 0; t < m_UpdateSnapshot.Count; ++t)
            {
                List<YLTimer> timers = m_UpdateSnapshot[t];
                for (int i = 0; i < timers.Count; ++i)
                {
                    timers[i].Update();
                }
            }
        }

        public List<CountDownTimer> GetShowedTimerList()
        {
            // A fresh list is built on every call, holding only countdowns flagged for display
            // that pass the shield check. The result is empty when no countdown list exists.
            List<CountDownTimer> showTimers = new List<CountDownTimer>();

            List<YLTimer> timers;
            if (!m_MapTimer.TryGetValue(EnmTimerType.CountDown, out timers))
                return showTimers;
            for (int i = timers.Count, n = 0; n < i; n++)
            {
                CountDownTimer showedTimer = timers[n] as CountDownTimer;
                if (showedTimer.IfShow)
                {
                    if (CheckValidTimer(showedTimer))
                    {
                        showTimers.Add(showedTimer);
                    }
                }
            }

            return showTimers;
        }

        /// <summary>
        /// Only countdowns are searched. The first timer with the id wins, and 0 is returned for
        /// interval types or when nothing matches.
        /// </summary>
        public float GetCurrTime(EnmTimerID eID, EnmTimerType eType)
        {
            float fCurTime = 0.0f;
            if (eType == EnmTimerType.CountDown)
            {
                if (m_MapTimer.ContainsKey(EnmTimerType.CountDown))
                {
                    List<YLTimer> list = m_MapTimer[EnmTimerType.CountDown];
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].TimerID == eID)
                            {
                                fCurTime = list[i].CurrTime;
                                break;
                            }
                        }
                    }
                }
            }
            return fCurTime;
        }

        /// <summary>
        /// The first countdown with the id wins, whatever its name. Zero is returned when none
        /// exists.
        /// </summary>
        public float GetCurrLeftTime(EnmTimerID eID)
        {
            float fLeftTime = 0.0f;
            if (m_MapTimer.ContainsKey(EnmTimerType.CountDown))
            {
                List<YLTimer> list = m_MapTimer[EnmTimerType.CountDown];
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        CountDownTimer timer = list[i] as CountDownTimer;
                        if (timer.TimerID == eID)
                        {
                            fLeftTime = timer.GetFloatLeftTime();
                            break;
                        }
                    }
                }
            }

            return fLeftTime;
        }

        /// <summary>
        /// Returns true once a countdown with this id, and with this name when one is given, has
        /// its start shifted. Returns false when no such countdown exists.
        /// </summary>
        public bool SetCurrLeftTime(EnmTimerID eID, float fRemainTime, string name = null)
        {
            bool bSuccess = false;
            if (m_MapTimer.ContainsKey(EnmTimerType.CountDown))
            {
                List<YLTimer> list = m_MapTimer[EnmTimerType.CountDown];
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        CountDownTimer timer = list[i] as CountDownTimer;
                        if (timer.TimerID == eID)
                        {
                            // 需要确定是唯一的timer
                            if (name != null)
                            {
                                // The != operator compares string contents, so a null name
                                // argument skips this check entirely.
                                if (timer.ShowName != name)
                                    continue;
                            }

                            // Moving the start by diff makes the next elapsed value equal duration
                            // minus fRemainTime. With a duration of 60, elapsed 20 and a wanted
                            // remainder of 10, diff is 30, elapsed becomes 50 and 10 seconds
                            // remain. A remainder above the duration makes elapsed negative until
                            // real time catches up. Readers see the change after the next Update.
                            float diff = timer.CountDownTime - fRemainTime - timer.CurrTime;
                            timer.StartTime = timer.StartTime - diff;
                            bSuccess = true;

                            break;
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Has no name argument, so the first countdown with the id is adjusted.
        /// </summary>
        public bool SetCurrLeftTimeForLua(int id, float fRemainTime)
        {
            return this.SetCurrLeftTime((EnmTimerID)id, fRemainTime);
        }

		#region 服务器倒计时同步

        /// <summary>
        /// Maps a server countdown type to the game text used as its display name. Types not listed
        /// ask the Lua function GetCountDownShowNameTexID's Lua handler for a text id. The result
        /// stays TEXTID_INVALID when no Lua manager exists.
        /// </summary>
        protected ENMGameTextID GetCountDownShowNameTexID(int iType)
        {
            ENMGameTextID id = ENMGameTextID.TEXTID_INVALID;
            switch (iType)
            {
                case (int)net.EnmCountDownType.SPA:
                    id = ENMGameTextID.TEXTID_COUNTDOWN_TIME_SPA;
                    break;
                case (int)net.EnmCountDownType.DRINK:
                    id = ENMGameTextID.TEXTID_COUNTDOWN_TIME_DRINK;
                    break;
                case (int)net.EnmCountDownType.QUNYINGHUI:
                    id = ENMGameTextID.TEXTID_QUNYINGHUI;
                    break;
                case (int)net.EnmCountDownType.TENGSHE:
                    id = ENMGameTextID.TEXTID_TENGSHE;
                    break;
                case (int)net.EnmCountDownType.XINGSIU:
                    id = ENMGameTextID.TEXTID_XINGSIU_TIME_MSG;
                    break;
                case (int)net.EnmCountDownType.ARENA_LIVELY:
                    id = ENMGameTextID.TextID_INVISIBLE;
                    break;
                case (int)net.EnmCountDownType.CORPS_PVP_PREPARING:
                    id = ENMGameTextID.TEXTID_QUNYING_BATTLE_LEFT_TIME;
                    break;
                case (int)net.EnmCountDownType.CORPS_PVP_MATCHING:
                    id = ENMGameTextID.TEXTID_QUNYING_MATCH_LEFT_TIME;
                    break;
                case (int)net.EnmCountDownType.CORPS_PVP_BATTLING:
                    id = ENMGameTextID.TEXTID_QUNYING_BATTLE_LEFT_TIME;
                    break;
                case (int)net.EnmCountDownType.FAMILY_PVP_PREPARING:
                    id = ENMGameTextID.TEXTID_FAMILYPK_PREPARING_LEFT_TIME;
                    break;
                default:
                    if (LuaScriptMgr.Instance != null)
                    {
                        // The Lua call returns a double, which is truncated to an int before the
                        // enum cast.
                        int ret = (int)LuaScriptMgr.Instance.InvokeFunc<double,int>("GetCountDownTimeShowTextID", true, iType);
                        id = (ENMGameTextID)ret;
                    }
                    break;
            }
            return id;
        }
		/// <summary>
		/// Each of the iCnt entries becomes a shown countdown with id TIMER_SVR_COUNTDOWN_BEGIN
		/// plus the entry's type, so type 3 maps to BEGIN+3. Because the name is the looked-up
		/// text, a repeated notification for the same type reuses and restarts the existing timer
		/// with the new seconds.
		/// </summary>
		protected void OnNotifyCountdownTime ( CSMsgResult result, net.CSPKG msg )
        {
            if ( result != CSMsgResult.NoError || msg.stBody.stCSNotifyCountDownTime == null )
                return;

            net.CSNotifyCountDownTime notify = msg.stBody.stCSNotifyCountDownTime;
            for (int i = 0; i < notify.iCnt; i++)
            {
                net.CountDownData data = notify.astCountDownData[i];
                EnmTimerID timerID = (EnmTimerID)((int)EnmTimerID.TIMER_SVR_COUNTDOWN_BEGIN + data.iCountType);

                string text = null;
                IGameTextManager gameTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMgr!=null)
                {
                    ENMGameTextID id = GetCountDownShowNameTexID(data.iCountType);
                    if (id != ENMGameTextID.TEXTID_INVALID)
                        text = gameTextMgr.GetGameText(id);
                }

                // The boxed int timer id is the callback parameter, which
                // OnSvrCountDownTimeFinishedHandler unboxes.
                RegistCountDownTimer(timerID, OnSvrCountDownTimeFinishedHandler, (int)timerID,
                    data.iCountSec, true, text);
            }
        }

        /// <summary>
        /// Runs when a server countdown expires. The public finish event gets the timer id, and
        /// then the notify event fires with false and the same id cast as a countdown type.
        /// </summary>
        protected void OnSvrCountDownTimeFinishedHandler(object para)
        {
            if (OnSrvNotifyCountDownTimeFinshedEvent != null)
            {
                EnmTimerID timerID = (EnmTimerID)(int)para;
                OnSrvNotifyCountDownTimeFinshedEvent(timerID);
            }
            mOnNotifyCountDownTimeEvent.Invoke(new object[] { (net.EnmCountDownType)(int)para, false });
        }

        /// <summary>
        /// Only forwards each entry's type and seconds to GetTimeCallBack. No timers are created or
        /// changed here.
        /// </summary>
        protected void OnResponseCountDownTime ( CSMsgResult result, net.CSPKG msg )
        {
            if ( result != CSMsgResult.NoError || msg.stBody.stCSResCountDownTime == null )
                return;

            net.CSResCountDownTime res = msg.stBody.stCSResCountDownTime;
            for ( int i = 0; i < res.iCnt; i++ )
            {
                net.CountDownData data = res.astCountDownData[i];
                if (GetTimeCallBack != null)
                {
                    GetTimeCallBack((net.EnmCountDownType)data.iCountType, data.iCountSec);
                }
            }

        }
		#endregion

        /// <summary>
        /// A null timer is invalid. Without a shield list every timer is valid; with one, only
        /// timers whose id is in the list.
        /// </summary>
        private bool CheckValidTimer(CountDownTimer timer)
        {
            if (timer == null)
            {
                return false;
            }

            bool bRet = false;
            if (m_lstTimerSheild != null)
            {
                int enmTimerIdInterval = (int)timer.TimerID;
                for (int i = 0; i < m_lstTimerSheild.Count; i++)
                {
                    if (m_lstTimerSheild[i] == enmTimerIdInterval)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Does nothing while a shield is already active, so the first list taken stays until
        /// _UndoTimerShield. If the current function lock config has no list, shield mode stays off
        /// and the panel is not touched.
        /// </summary>
        private void _DoTimerShield()
        {
            if (m_lstTimerSheild != null)
                return;

            var warbattle = Singleton<WarBattleSystem>.Instance;
            if (warbattle != null)
            {
                var conf = warbattle.GetCurFuncLockConf();
                if (conf != null && conf.m_lstTimerShield != null)
                {
                    m_lstTimerSheild = conf.m_lstTimerShield;
                }
            }

            if (m_lstTimerSheild != null)
            {
                TimerUI ui = TimerUI.GetTimerUI();
                if (ui != null)
                {
                    ui.SheildTimerProcess();
                }
            }
        }

        /// <summary>
        /// Clears the shield. An existing panel re-applies its display rules. Otherwise the last
        /// displayable countdown is sent to AddTimerToUI, which triggers loading the panel.
        /// </summary>
        private void _UndoTimerShield()
        {
            if (m_lstTimerSheild != null)
            {
                m_lstTimerSheild = null;

                TimerUI ui = TimerUI.GetTimerUI();
                if (ui != null)
                {
                    ui.SheildTimerProcess();
                }
                else
                {
                    List<CountDownTimer> showTimers = GetShowedTimerList();
                    if (showTimers != null && showTimers.Count > 0)
                    {
                        // 再强制显示一个Timer
                        AddTimerToUI(showTimers[showTimers.Count - 1]);
                    }
                }
            }
        }

        private void _OnEnterBattleMap(int iBattleType, uint uiCur, uint uiPre)
        {
            _DoTimerShield();
        }

        private void _OnLeaveBattleMap(int iBattleType, uint uiCur, uint uiPre)
        {
            _UndoTimerShield();
        }

        /// <summary>
        /// Only the switch into the advance state turns the shield on. Leaving that state does not
        /// undo it; only leaving the battle map does.
        /// </summary>
        private void OnEnterOrLeaveKuaFuBattleState(byte bOld, byte bNew)
        {
            if (bNew == (byte)net.KFJ_BATTLE_STATE.KFJ_BATTLE_STATE_ADVANCE)
            {
                _DoTimerShield();
            }
        }
    }
}
