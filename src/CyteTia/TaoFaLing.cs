/*
 * Client-side state for the daily 討伐令 tasks: a list of CSTaoFaInfo records pushed by the game
 * server, plus a table of config rows loaded from a binary file and keyed by bTaoFaID. Init
 * subscribes to buff changes, registers seven network handlers, reads the per-day limit from game
 * config and starts the table load, and UnInit undoes the subscriptions. A full notification
 * replaces the whole record list. Every other response replaces just one record, matched by dwSeq
 * in _UpdateSingleTaoFaInfo, and then raises eventNotifyTaoFaInfo or eventResSingleTaoFaInfo so UI
 * code can refresh. The properties that count today's tasks compare record start times with the
 * server clock. The rest of the file declares plain data holders for path finding, awards, task
 * progress and extra task cost.
 */
using System;
using System.Collections.Generic;
using bralevan;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// 討伐令任務系統
    /// </summary>
    public class TaoFaLing
    {
        /// <summary>
        /// Fixed cap that useAllTaoFa compares against. It is separate from MAX_TAO_FA_NUM, which
        /// comes from config.
        /// </summary>
        public const int MAX_TAO_FA_NUM_ONE_DAY = 5;
        /// <summary>
        /// Starts at 0 and is set only in Init, and only when the TaoFaNum config entry exists.
        /// Otherwise it keeps its earlier value.
        /// </summary>
        public int MAX_TAO_FA_NUM = 0;  //一天最多討伐令任務數 配置表

        /// <summary>
        /// Null until _OnBinLoaded gets a load with no error and a non-null list.
        /// </summary>
        private BinStringTable m_BinStringTable;

        /// <summary>
        /// 通知CSNotifyTaoFaInfo事件
        /// </summary>
        public FastEvent<NotifyTaoFaListEvent> eventNotifyTaoFaInfo = new FastEvent<NotifyTaoFaListEvent>();
        /// <summary>
        /// CSResTaoFaInfo事件
        /// </summary>
        public FastEvent<NotifySingleTaoFaEvent> eventResSingleTaoFaInfo = new FastEvent<NotifySingleTaoFaEvent>();

        /// <summary>
        /// Server records in the order the server sent them. The list is never replaced, only
        /// cleared and refilled, so references taken earlier stay valid.
        /// </summary>
        private List<net.CSTaoFaInfo> m_lstTaoFaInfo = new List<net.CSTaoFaInfo>();
        /// <summary>
        /// Returns the live list, not a copy. Callers see later updates, and any change they make
        /// alters this class's state.
        /// </summary>
        public List<net.CSTaoFaInfo> taoFaInfoList
        {
            get { return m_lstTaoFaInfo; }
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated bTaoFaID, which would stop the loop in _OnBinLoaded
        /// partway through.
        /// </summary>
        private Dictionary<byte, TaoFaInfo> m_dicTaoFaConf = new Dictionary<byte, TaoFaInfo>();

        public BinStringTable binStringTable
        {
            get
            {
                return m_BinStringTable;
            }
        }

        public bool useAllTaoFa
        {
            get
            {
                // Equality test, so this is true only when exactly MAX_TAO_FA_NUM_ONE_DAY records
                // started today. With an empty list it is false, because 0 is not 5.
                return (todayUseCount == MAX_TAO_FA_NUM_ONE_DAY);
            }
        }

        /// <summary>
        /// Counts records whose iStartTime falls on the same calendar date as the server clock. A
        /// record started late yesterday is not counted just after midnight, because its DayOfYear
        /// differs.
        /// </summary>
        public int todayUseCount
        {
            get
            {
                int count = m_lstTaoFaInfo.Count;
                int useCount = 0;
                for (int i = 0; i < count; i++)
                {
                    net.CSTaoFaInfo one = m_lstTaoFaInfo[i];
                    DateTime recordData =  TimeUtility.GetDateTime(one.iStartTime);
                    // The server time is read again on every pass, so it can cross midnight during
                    // the loop.
                    DateTime curData = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                    // Both DayOfYear and Year must match. Otherwise the same day-of-year in
                    // another year would count.
                    if (recordData.DayOfYear == curData.DayOfYear && recordData.Year == curData.Year)
                    {
                        useCount++;
                    }
                }
                return useCount;
            }
        }

        public bool finishAllTaoFa
        {
            get
            {
                // Defaults to true and is cleared either when fewer than the cap are used today or
                // when any record is not finished.
                bool bFinishAll = true;
                if (!useAllTaoFa)
                {
                    bFinishAll = false;
                }
                else
                {
                    // Checks every record in the list, not only today's, so an unfinished older
                    // record also makes this false.
                    int count = m_lstTaoFaInfo.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (m_lstTaoFaInfo[i].bStatus != (byte)ENM_TAO_FA_STATE.ENM_TAO_FA_STATE_FINISH)
                        {
                            bFinishAll = false;
                            break;
                        }
                    }
                }
                return bFinishAll;
            }
        }

        /// <summary>
        /// 是否是当天的討伐令任务
        /// </summary>
        public bool isTodayTaoFa
        {
            get
            {
                // Only the first record is checked. This relies on the server placing a
                // current-day record first whenever there is one.
                bool isToday = false;
                if (m_lstTaoFaInfo != null && m_lstTaoFaInfo.Count > 0)
                {
                    net.CSTaoFaInfo taoFaInfo = m_lstTaoFaInfo[0];
                    DateTime recordData = TimeUtility.GetDateTime(taoFaInfo.iStartTime);
                    DateTime curData = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                    if (recordData.DayOfYear == curData.DayOfYear && recordData.Year == curData.Year)
                    {
                        return true;
                    }
                }
                // Reached for an empty list or a first record from another day, giving false.
                return isToday;
            }
        }

        public static TaoFaLing Instance
        {
            get
            {
                // There is no singleton of this class. The instance is whatever TaskSystem holds
                // in m_TaoFaLing, so it depends on TaskSystem having created and initialised it.
                return Singleton<TaskSystem>.Instance.m_TaoFaLing;
            }
        }

        /// <summary>
        /// Call once before relying on network updates. Handlers and the buff callback are attached
        /// here, and the config dictionary fills only when the loader calls _OnBinLoaded.
        /// </summary>
        public void Init()
        {
            IBuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as IBuffSys;
            // If the buff service is not available yet, the buff callback is never attached and
            // the exp timer is not tracked.
            if (buffSys != null)
            {
                buffSys.onBuffListChangedCallback += _OnBuffChange;
            }
            _RegisterMsgHandlers();

            //活动配置
            GameBaseConfData gbfd = SysUtl.GetGameConfData((uint)GameBaseConfEnum.TaoFaNum);
            if (gbfd != null)
            {
                MAX_TAO_FA_NUM = gbfd.value;
            }

            _LoadBins();
        }

        /// <summary>
        /// Detaches the buff callback and handlers only. The record list and config dictionary keep
        /// their contents.
        /// </summary>
        public void UnInit()
        {
            IBuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as IBuffSys;
            if (buffSys != null)
            {
                buffSys.onBuffListChangedCallback -= _OnBuffChange;
            }
            _UnRegisterMsgHandlers();
        }

        /// <summary>
        /// Registers all seven commands on the GameSvr connector. _UnRegisterMsgHandlers must pass
        /// the same commands and delegates, or the handlers stay registered.
        /// </summary>
        void _RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_TAOFA_INFO, _OnNotifyTaoFaInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_INFO, _OnResTaoFaInfo, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_TO_PURPLE, _OnResTaoFaToPurple, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_AWARD, _OnResTaoFaAward, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_ACCEPT_TAOFA, _OnResAcceptTaoFa, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_TAOFA_FINISH, _OnNotifyTaoFaFinish, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_FINISH_TAOFA, _OnResFinishTaoFa, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_TAOFA_INFO, _OnNotifyTaoFaInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_INFO, _OnResTaoFaInfo, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_TO_PURPLE, _OnResTaoFaToPurple, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_TAOFA_AWARD, _OnResTaoFaAward, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_ACCEPT_TAOFA, _OnResAcceptTaoFa, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_TAOFA_FINISH, _OnNotifyTaoFaFinish, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_FINISH_TAOFA, _OnResFinishTaoFa, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 加载配置表
        /// </summary>
        void _LoadBins()
        { 
            // Results come back through _OnBinLoaded, which receives the row list, the string
            // table and any error text.
            BinFileLoader.LoadBinFileData<TaoFaInfo>("BinFile/task/c_tao_fa_ling_conf.bytes", _OnBinLoaded);
        }

        void _OnBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On an error the previous dictionary and string table stay untouched, because the
            // method returns before Clear.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                Debug.Error("討伐令配置表讀取條目為0");
                return;
            }

            // The string table is stored before the dictionary is rebuilt, so a config load
            // replaces both.
            m_BinStringTable = binStringTable;
            //討伐令
            m_dicTaoFaConf.Clear();
            int count = listLoadedBinData.Count;
            for (int i = 0; i < count; i++)
            {
                // Rows that are not TaoFaInfo turn into null through the as cast and are skipped.
                TaoFaInfo one = listLoadedBinData[i] as TaoFaInfo;
                if (one != null)
                {
                    m_dicTaoFaConf.Add(one.bTaoFaID, one);
                }
            }
        }

        /// <summary>
        /// Reacts only to the hero's buffs. It looks up the buff whose server ID is the ExpBuffID
        /// config value and keeps the MultiExp countdown timer in step with it.
        /// </summary>
        void _OnBuffChange(BuffActorComponent buffComponent)
        {
            if (buffComponent.IsHeroActor())
            {
                GameBaseConfData gbfd = SysUtl.GetGameConfData((uint)GameBaseConfEnum.ExpBuffID);
                if (gbfd != null)
                {
                    Buff buff = buffComponent.GetBuffBySvrId(gbfd.value);
                    ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                    if (timerMgr != null)
                    {
                        if (buff != null)
                        {
                            // The timer is registered with the buff's remaining time, so each buff
                            // change restarts it from the current remainder.
                            timerMgr.RegistCountDownTimer(EnmTimerID.MultiExp, null, null, buff.remainingMicroSec, true, "經驗丹");
                        }
                        else
                        {
                            // When the buff is gone, the timer is unregistered so no stale
                            // countdown stays on screen.
                            timerMgr.UnRegisterTimer(EnmTimerID.MultiExp, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown id, and for every id before the config table has loaded.
        /// </summary>
        public TaoFaInfo GetTaoFaConf(byte id)
        {
            TaoFaInfo tfi = null;
            if (m_dicTaoFaConf.TryGetValue(id, out tfi))
            {
                return tfi;
            }
            return null;
        }

        /// <summary>
        /// 品阶获得物品ID
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static uint GetItemIDByColor(net.EnmColorQuality color)
        {
            // Five quality values map to fixed item IDs. Any other value falls through to default
            // and returns 0, so callers should treat 0 as "no item".
            switch(color)
            {
                case net.EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return 110710;
                case net.EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return 110711;
                case net.EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return 110712;
                case net.EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return 110713;
                case net.EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return 110714;
                default:
                    break;
            }
            return 0;
        }

        #region 协议相关

        //后台通知最新討伐令信息
        //一开始通知
        void _OnNotifyTaoFaInfo(CSMsgResult result, net.CSPKG msg)
        {
            // A network failure leaves the current list as it is.
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyTaoFaInfo notifyMsg = msg.stBody.stCSNotifyTaoFaInfo;

            // Replaces the whole list with the first bTaoFaNum entries of astTaoFaInfo. With
            // bTaoFaNum of 0 the list ends up empty.
            m_lstTaoFaInfo.Clear();
            for (int i = 0; i < notifyMsg.bTaoFaNum; i++)
            {
                m_lstTaoFaInfo.Add(notifyMsg.astTaoFaInfo[i]);
            }

            if (eventNotifyTaoFaInfo != null)
            {
                // Listeners get the updated live list, not a snapshot.
                eventNotifyTaoFaInfo.Invoke(m_lstTaoFaInfo);
            }

            //使用道具时打开討伐令界面
            if (notifyMsg.bUseItem == 1)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null && uiSys.GetUI(UIID.UIID_TaoFaLingUI) == null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_TaoFaLingUI, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        //请求我的討伐令信息
        public void RequestTaoFaInfo()
        {
            // This request has no body. The reply arrives in _OnResTaoFaInfo and updates a single
            // record.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_TAOFA_INFO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
        //返回信息
        void _OnResTaoFaInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // This reply has no iRetCode check. Any reply without a network error is applied.
            net.CSResTaoFaInfo notifyMsg = msg.stBody.stCSResTaoFaInfo;

            // If the dwSeq is not in the list, nothing is replaced, but the single-record event
            // below still fires.
            _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);

            if (eventResSingleTaoFaInfo != null)
            {
                eventResSingleTaoFaInfo.Invoke(notifyMsg.stTaoFaInfo);
            }
        }

        //请求討伐令变为紫色
        public void RequestTaoFaToPurple(uint uiSeq)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_TAOFA_TO_PURPLE);
            // dwSeq identifies the record. The same value is later used to find it in
            // _UpdateSingleTaoFaInfo.
            pkg.stBody.stCSReqTaoFaToPurple.dwSeq = uiSeq;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
        //返回紫色討伐令信息
        void _OnResTaoFaToPurple(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResTaoFaToPurple notifyMsg = msg.stBody.stCSResTaoFaToPurple;
            // On success one record is replaced and the single-record event fires. Any other code
            // is shown as a game text message.
            if (notifyMsg.iRetCode == (int)ENM_ERR_NO.ENM_ERR_NO_SUCCESS)
            {
                _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);
                if (eventResSingleTaoFaInfo != null)
                {
                    eventResSingleTaoFaInfo.Invoke(notifyMsg.stTaoFaInfo);
                }
            }
            else
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                // The return code is cast straight to ENMGameTextID, so error codes and text IDs
                // are expected to share numbering.
                gameTextMgr.ShowGameText((ENMGameTextID)notifyMsg.iRetCode);
            }
        }
        
        //请求領取討伐令奖励
        public void RequestTaoFaAward(uint uiSeq)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_TAOFA_AWARD);
            pkg.stBody.stCSReqTaoFaAward.dwSeq = uiSeq;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
        //返回領取討伐令奖励
        void _OnResTaoFaAward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResTaoFaAward notifyMsg = msg.stBody.stCSResTaoFaAward;
            // Unlike the purple upgrade, a successful award raises the full-list event, so list
            // listeners refresh.
            if (notifyMsg.iRetCode == (int)ENM_ERR_NO.ENM_ERR_NO_SUCCESS)
            {
                _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);
                if (eventNotifyTaoFaInfo != null)
                {
                    eventNotifyTaoFaInfo.Invoke(m_lstTaoFaInfo);
                }
            }
            else
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                gameTextMgr.ShowGameText((ENMGameTextID)notifyMsg.iRetCode);
            }
        }
            
        //请求接取討伐令
        public void RequestAcceptTaoFa(uint uiSeq)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_ACCEPT_TAOFA);
            // The server decides whether the accept succeeds. Nothing here checks useAllTaoFa or
            // the daily cap first.
            pkg.stBody.stCSReqAcceptTaoFa.dwSeq = uiSeq;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
        //返回接取討伐令之后的信息
        void _OnResAcceptTaoFa(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            net.CSResAcceptTaoFa notifyMsg = msg.stBody.stCSResAcceptTaoFa;
            // Same handling as the award reply: replace one record on success and raise the list
            // event, or show the error text.
            if (notifyMsg.iRetCode == (int)ENM_ERR_NO.ENM_ERR_NO_SUCCESS)
            {
                _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);
                if (eventNotifyTaoFaInfo != null)
                {
                    eventNotifyTaoFaInfo.Invoke(m_lstTaoFaInfo);
                }
            }
            else
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                gameTextMgr.ShowGameText((ENMGameTextID)notifyMsg.iRetCode);
            }
        }

        //后台通知討伐令任务杀死BOSS完成
        void _OnNotifyTaoFaFinish(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // A server push with no iRetCode. The record is updated and the list event always
            // fires once the network result is NoError.
            net.CSNotifyTaoFaFinish notifyMsg = msg.stBody.stCSNotifyTaoFaFinish;
            _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);
            
            if (eventNotifyTaoFaInfo != null)
            {
                eventNotifyTaoFaInfo.Invoke(m_lstTaoFaInfo);
            }
        }

        //请求完成討伐令任务
        public void RequestFinishTaoFa(uint uiSeq)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_FINISH_TAOFA);
            // Asks the server to finish the record with this dwSeq. The reply is handled in
            // _OnResFinishTaoFa.
            pkg.stBody.stCSReqFinishTaoFa.dwSeq = uiSeq;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
        //返回完成討伐令任务
        void _OnResFinishTaoFa(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResFinishTaoFa notifyMsg = msg.stBody.stCSResFinishTaoFa;
            // On success one record is replaced and list listeners are told. On failure the list
            // is left alone.
            if (notifyMsg.iRetCode == (int)ENM_ERR_NO.ENM_ERR_NO_SUCCESS)
            {
                _UpdateSingleTaoFaInfo(notifyMsg.stTaoFaInfo);
                if (eventNotifyTaoFaInfo != null)
                {
                    eventNotifyTaoFaInfo.Invoke(m_lstTaoFaInfo);
                }
            }
            else
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                gameTextMgr.ShowGameText((ENMGameTextID)notifyMsg.iRetCode);
            }
        }

        /// <summary>
        /// Linear search by dwSeq that replaces only the first match. An unknown dwSeq adds
        /// nothing, so new records appear only through a full notify.
        /// </summary>
        void _UpdateSingleTaoFaInfo(net.CSTaoFaInfo info)
        {
            int count = m_lstTaoFaInfo.Count;
            for (int i = 0; i < count; i++)
            {
                if (m_lstTaoFaInfo[i].dwSeq == info.dwSeq)
                {
                    // The slot gets the value returned by SysUtl.Clone with CURRVERSION, not the
                    // incoming info object itself.
                    m_lstTaoFaInfo[i] = SysUtl.Clone<net.CSTaoFaInfo>(ref info, net.CSTaoFaInfo.CURRVERSION);
                    break;
                }
            }
        }

        #endregion

    }


    /// <summary>
    /// 用来存储单个任务的寻路信息
    /// </summary>
    public class FindPathInfo
    {
        /// <summary>
        /// Target map and the X/Z coordinates to path to.
        /// </summary>
        public int iMapID;
        public int iX;
        public int iZ;
        public eTaskNpcCountryLimit eCountryLimit;
        public eFindPathType eFindType;
        public uint uiNpcNo;
        public bool bImmediatelyFindPos;

        /// <summary>
        /// npcNo defaults to 0 and immediatelyFind to false when the caller leaves them out.
        /// </summary>
        public FindPathInfo(int mapid,int x,int z,eTaskNpcCountryLimit limit,eFindPathType type,uint npcNo = 0,bool immediatelyFind = false)
        {
            iMapID = mapid;
            iX = x;
            iZ = z;
            eCountryLimit = limit;
            eFindType = type;
            uiNpcNo = npcNo;
            bImmediatelyFindPos = immediatelyFind;
        }
    }

    /// <summary>
    /// 任务寻路信息
    /// </summary>
    public class TaskFindPathInfo
    {
        /// <summary>
        /// Same value as the constructor's default step count.
        /// </summary>
        public const byte btTaskStep = 2;
        public byte btDoingStep;//当前阶段
        public FindPathInfo stReleaseFindPathInfo;
        public FindPathInfo[] astDoingFindPathInfo;
        public FindPathInfo stCommitFindPathInfo;

        /// <summary>
        /// The doing array is sized to step, and its slots stay null until filled. A step of 0
        /// gives an empty array.
        /// </summary>
        public TaskFindPathInfo(byte step = 2)
        {
            btDoingStep = step;
            astDoingFindPathInfo = new FindPathInfo[step];
        }
    }

    /// <summary>
    /// 奖励信息
    /// </summary>
    public class AwardValue
    {
        /// <summary>
        /// Reward category. szType and iNum carry its display text and amount.
        /// </summary>
        public ENMAwardType type;
        //奖励类型
        public string szType;
        //奖励数量
        public int iNum;
    }
    
    /// <summary>
    /// 奖励物品信息
    /// </summary>
    public class AwardItem
    {
        /// <summary>
        /// Item reward as a plain ID and count pair.
        /// </summary>
        public int iItemID;
        public int iItemNum;
    }

    /// <summary>
    /// 任务数据
    /// </summary>
    public class TaskData
    {
        /// <summary>
        /// 任务状态
        /// </summary>
        byte btTaskState;
        /// <summary>
        /// 子任务数
        /// </summary>
        byte btSubTaskNum;
        /// <summary>
        /// 子任务进度
        /// </summary>
        TaskProgressData[] astSubTaskProgress;
        /// <summary>
        /// 完成次数
        /// </summary>
        int iFinishTimes;
        /// <summary>
        /// 任务基础配置信息
        /// </summary>
        TaskBaseConf stTaskBaseConf;

        /// <summary>
        /// Plain pass-through accessors with no checks. TaskState takes any byte.
        /// </summary>
        public byte TaskState
        {
            set
            {
                btTaskState = value;
            }

            get
            {
                return btTaskState;
            }
        }

        /// <summary>
        /// Not tied to SubTaskProgressArray, so setting one does not resize or check the other.
        /// </summary>
        public byte SubTaskNum
        {
            set
            {
                btSubTaskNum = value;
            }

            get
            {
                return btSubTaskNum;
            }
        }

        /// <summary>
        /// Stores the caller's array reference, so later changes to that array show through this
        /// property.
        /// </summary>
        public TaskProgressData[] SubTaskProgressArray
        {
            set
            {
                astSubTaskProgress = value;
            }

            get
            {
                return astSubTaskProgress;
            }
        }

        /// <summary>
        /// No lower or upper bound is enforced.
        /// </summary>
        public int FinishTimes
        {
            set
            {
                iFinishTimes = value;
            }

            get
            {
                return iFinishTimes;
            }
        }

        /// <summary>
        /// Holds the bralevan config object as given. It may be null until someone assigns it.
        /// </summary>
        public bralevan.TaskBaseConf TaskBase
        {
            set
            {
                stTaskBaseConf = value;
            }

            get
            {
                return stTaskBaseConf;
            }
        }
    }
    /// <summary>
    /// Progress of one subtask as a current and total pair. No rule here keeps current at or below
    /// total.
    /// </summary>
    public class TaskProgressData
    {
        public int iCurProgress;

        public int iTotalProgress;
    }
    /// <summary>
    /// 额外任务目前消耗
    /// </summary>
    public class ExtraTaskCost
    {
        /// <summary>
        /// 额外任务最大次数
        /// </summary>
        byte btMaxExtraCount;
        /// <summary>
        /// 额外任务配置信息
        /// </summary>
        ExtraTaskConf stExtraTaskConf;

        /// <summary>
        /// Accessor for the extra-task limit stored as a byte, so values range from 0 to 255.
        /// </summary>
        public byte MaxExtraCount
        {
            set
            {
                btMaxExtraCount = value;
            }

            get
            {
                return btMaxExtraCount;
            }
        }

        /// <summary>
        /// The config row for the extra task, held by reference as assigned.
        /// </summary>
        public bralevan.ExtraTaskConf Data
        {
            set
            {
                stExtraTaskConf = value;
            }

            get
            {
                return stExtraTaskConf;
            }
        }
    }
}
