/*
 * Keeps the client-side state of the returning-player activities and connects it to the game
 * server and to the UI. Initialize registers handlers for four server messages, subscribes to
 * game-state changes and loads four binary configuration tables into dictionaries keyed by config
 * ID. The full notification marks the player as returning and rebuilds every activity block. An
 * incremental update rebuilds one block and raises fUpdateBackFlowActInfo, a status notification
 * rebuilds the awardable list and the welfare-hall red point, and an award response raises
 * fBackFlowActRewarded. Server entries are joined to configuration rows only at refresh time, so a
 * table loaded after the data arrives is not linked back. The two structs at the end order
 * activity entries for sorting.
 */
using System;
using System.Collections.Generic;

using CyteTia.Framework;
using CyteTia;
using pelnelix;
using net;
using tsf4g_tdr_csharp;

namespace CyteTia
{
	/// <summary>
	/// 回流系统
	/// </summary>
	public class BackFlowSys : IInitializeable
	{
        /// <summary>
        /// Id handed to FuliSys.SetActControlRedPoint, so the welfare hall switches the red point
        /// of the returning-player entry on or off.
        /// </summary>
        private const int BACKFLOW_ACT_CONTROL_ID = 10010;

		/// <summary>
		/// Filled from szUrl of the new-server block by RefreshNewServerActInfo. Only the full
		/// notification calls it, so the incremental update leaves the URL unchanged.
		/// </summary>
		public string newServerUrl = string.Empty;

        /// <summary>
        /// Set to Initialized at the end of Initialize and to Shutdown at the start of
        /// UnInitialize. GetServiceState returns it.
        /// </summary>
        protected eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Set to true by OpenBackFlowUI once it asks for the main UI. Nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool bIsOpenBackFlowUI;
        /// <summary>
        /// 记录用户是否第一次登录
        /// </summary>
        public bool bFirstLogin;
        /// <summary>
        /// 记录用户角色是否是回流角色
        /// </summary>
        public bool IsBackFlow;
        /// <summary>
        /// 回流活动剩余时间
        /// </summary>
	    public float fLeftTime;
        //各个活动的状态列表
        public Dictionary<EnmBackflowActNo, EnmBackflowActStatus> dicActState = new Dictionary<EnmBackflowActNo, EnmBackflowActStatus>();

        /// <summary>
        /// Raised by OnNotifyBackflowInfoUpdate with one argument, the activity number taken from
        /// stActAttr.
        /// </summary>
        public FastEvent<UpdateBackFlowActInfo> fUpdateBackFlowActInfo = new FastEvent<UpdateBackFlowActInfo>();
        /// <summary>
        /// Raised by OnResGetBackFlowActAward with the activity number, the echoed iActParam and a
        /// success flag.
        /// </summary>
        public FastEvent<BackFlowActRewardedEvent> fBackFlowActRewarded = new FastEvent<BackFlowActRewardedEvent>();
        /// <summary>
        /// Raised with no arguments after OnResUpdateBackFlowRedPoint has rebuilt listAwardablActs
        /// and set the welfare red point.
        /// </summary>
        public FastEvent<BackFlowAwardablActsChanged> fBackFlowAwardablActsChanged = new FastEvent<BackFlowAwardablActsChanged>();

        /// <summary>
        /// Updated in place by RefreshLevelUpActInfo from both the full and the incremental
        /// notification; it is never replaced.
        /// </summary>
        private LevelUpDetailInfo m_LevelUpActInfo = new LevelUpDetailInfo();
        public LevelUpDetailInfo LevelUpActInfo
        {
            get { return m_LevelUpActInfo; }
        }
        //活跃活动配置表
        private Dictionary<int, C_BackFlowActiveAwardConf> activeAwardConfDic = new Dictionary<int, C_BackFlowActiveAwardConf>();
        //每日礼包配置表
        private Dictionary<int, C_BackFlowDailyAwardConf> dailyAwardConfDic = new Dictionary<int, C_BackFlowDailyAwardConf>();
        //充值特权配置表
        private Dictionary<int, C_BackFlowRechargeAwardConf> rechargeAwardConfDic = new Dictionary<int, C_BackFlowRechargeAwardConf>();
        //活跃活动数据内容,包含了活跃活动中状态信息的详细信息
        private Dictionary<int, ActiveAwardDetailInfo> m_ActiveAwardActInfos = new Dictionary<int, ActiveAwardDetailInfo>();
        /// <summary>
        /// Returns the live dictionary, keyed by server iSeq. Each refresh clears and refills it,
        /// so a caller that keeps the reference sees its contents replaced.
        /// </summary>
        public Dictionary<int, ActiveAwardDetailInfo> ActiveAwardActInfos
        {
            get { return m_ActiveAwardActInfos; }
        }
  
        //每日礼包数据内容，包含了活跃活动中状态信息的详细信息
        private Dictionary<int, DailyAwardDetailInfo> m_DailyAwardActInfos = new Dictionary<int, DailyAwardDetailInfo>();
        /// <summary>
        /// Returns the live dictionary, keyed by server iSeq and rebuilt on each daily-gift
        /// refresh. Each entry carries a derived awardState rather than the raw flags.
        /// </summary>
        public Dictionary<int, DailyAwardDetailInfo> DailyAwardActInfos
        {
            get { return m_DailyAwardActInfos; }
        }
        //充值特权数据内容,包含了活跃活动中状态信息的详细信息
        private Dictionary<int, RechargeAwardDetailInfo> m_RechargeAwardActInfos = new Dictionary<int, RechargeAwardDetailInfo>();
        /// <summary>
        /// Returns the live dictionary, keyed by server iSeq and rebuilt on each recharge refresh.
        /// </summary>
        public Dictionary<int, RechargeAwardDetailInfo> RechargeAwardActInfos
        {
            get { return m_RechargeAwardActInfos; }
        }

        /// <summary>
        /// 最新玩法数据信息
        /// </summary>
        private Dictionary<int, PlayingNewDetailInfo> m_PlayingNewActInfos = new Dictionary<int, PlayingNewDetailInfo>();
        /// <summary>
        /// Keys are list positions from 0 to bItemCnt-1, not ids, because RefreshPlayingNewActInfo
        /// numbers the items as it reads them.
        /// </summary>
        public Dictionary<int, PlayingNewDetailInfo> PlayingNewActInfos
        {
            get { return m_PlayingNewActInfos; }
        }

        /// <summary>
        /// 新服入住数据信息
        /// </summary>
        private Dictionary<int, C_BackFlowNewServerConf> m_NewServerActInfos = new Dictionary<int, C_BackFlowNewServerConf>();
	    /// <summary>
	    /// Unlike the other detail dictionaries, this one holds configuration rows directly, keyed
	    /// by config ID, and is filled by the table loader, not by server messages.
	    /// </summary>
	    public Dictionary<int, C_BackFlowNewServerConf> NewServerActInfos
	    {
	        get { return m_NewServerActInfos; }
	    }

        /// <summary>
        /// Must run before any server traffic is expected, because the four handlers only start
        /// receiving messages once they are registered here. The configuration loads are only
        /// started here. The state becomes Initialized after the load calls are issued, not after
        /// the tables arrive.
        /// </summary>
        public void Initialize()
        {
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            // All four handlers listen on the GameSvr connector. UnInitialize must pass the same
            // delegates to remove them.
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO, OnNotifyBackFlowInfo, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO_UPDATE, OnNotifyBackflowInfoUpdate, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_BACKFLOW_ACT_AWARD, OnResGetBackFlowActAward, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_UPDATE_STATUS, OnResUpdateBackFlowRedPoint, eYlmConnectorType.GameSvr);
            // The state-change subscription lets OpenBackFlowUI notice the move from login into
            // adventure.
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OpenBackFlowUI);

            // Each callback rebuilds its own dictionary. Detail entries look up confInfo when data
            // is refreshed, so a server notification handled before a table is loaded leaves that
            // entry's confInfo null.
            BinFileLoader.LoadBinFileData<C_BackFlowActiveAwardConf>("BinFile/commconf/operationact/c_backflow_active_award_conf.bin", _OnBackFlowActiveAwardConfLoaded);
            BinFileLoader.LoadBinFileData<C_BackFlowDailyAwardConf>("BinFile/commconf/operationact/c_backflow_daily_award_conf.bin", _OnBackFlowDailyAwardConfLoaded);
            BinFileLoader.LoadBinFileData<C_BackFlowRechargeAwardConf>("BinFile/commconf/operationact/c_backflow_recharge_award_conf.bin", _OnBackFlowRechargeAwardConfLoaded);
            BinFileLoader.LoadBinFileData<C_BackFlowNewServerConf>("BinFile/commconf/operationact/c_backflow_new_server_conf.bin", _OnBackFlowNewServerConfLoaded);
            m_eServiceState = eServiceState.Initialized;
        }
        
        /// <summary>
        /// Reverses Initialize by removing the same handlers and subscription. Cached activity data
        /// and configuration dictionaries are kept.
        /// </summary>
        public void UnInitialize()
        {
            // The state is marked Shutdown before the handlers are removed.
            m_eServiceState = eServiceState.Shutdown;
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO, OnNotifyBackFlowInfo, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO_UPDATE, OnNotifyBackflowInfoUpdate, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_BACKFLOW_ACT_AWARD, OnResGetBackFlowActAward, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_UPDATE_STATUS, OnResUpdateBackFlowRedPoint, eYlmConnectorType.GameSvr);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OpenBackFlowUI);
        }

        public eServiceState GetServiceState()
        {
			return m_eServiceState;
        }
		
		#region 加载配置文件相关
	    /// <summary>
	    /// On an error the message is logged and the previous dictionary is left as it was.
	    /// Otherwise the dictionary is rebuilt keyed by ID, and items of another type are skipped.
	    /// Dictionary.Add throws on a repeated ID, which ends the loop with only part of the table
	    /// stored.
	    /// </summary>
	    private void _OnBackFlowActiveAwardConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData,
	        BinStringTable binStringTable, string error)
	    {
	        if (error != null)
	        {
	            Debug.Error(error);
	            return;
	        }
	        // The dictionary is cleared first, so a reload replaces the table instead of merging
	        // into it.
	        activeAwardConfDic.Clear();
	        for (int i = 0; i < listLoadedBinData.Count; ++i)
	        {
	            C_BackFlowActiveAwardConf activityConf = listLoadedBinData[i] as C_BackFlowActiveAwardConf;
	            if (activityConf != null )
	            {
	                activeAwardConfDic.Add(activityConf.ID, activityConf);
	            }
	        }
	    }

        /// <summary>
        /// Follows the same error, clear and fill steps as the active-award loader, for the
        /// daily-gift table.
        /// </summary>
        private void _OnBackFlowDailyAwardConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData,
                BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            dailyAwardConfDic.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                C_BackFlowDailyAwardConf dailyAwardConf = listLoadedBinData[i] as C_BackFlowDailyAwardConf;
                if (dailyAwardConf != null )
                {
                    dailyAwardConfDic.Add(dailyAwardConf.ID, dailyAwardConf);
                }
            }
        }

        /// <summary>
        /// Follows the same error, clear and fill steps as the active-award loader, for the
        /// recharge table.
        /// </summary>
        private void _OnBackFlowRechargeAwardConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData,
                BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            rechargeAwardConfDic.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                C_BackFlowRechargeAwardConf rechargeAwardConf = listLoadedBinData[i] as C_BackFlowRechargeAwardConf;
                if (rechargeAwardConf != null )
                {
                    rechargeAwardConfDic.Add(rechargeAwardConf.ID, rechargeAwardConf);
                }
            }
        }

        /// <summary>
        /// Follows the same steps but fills m_NewServerActInfos, which NewServerActInfos exposes
        /// directly.
        /// </summary>
        private void _OnBackFlowNewServerConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData,
                BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_NewServerActInfos.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                C_BackFlowNewServerConf newServerConf = listLoadedBinData[i] as C_BackFlowNewServerConf;
                if (newServerConf != null)
                {
                    m_NewServerActInfos.Add(newServerConf.ID, newServerConf);
                }
            }
        }
        #endregion
	    
		#region 发送协议时或状态改变之类的事情回调方法
		/// <summary>
		/// 游戏状态切换时调用，首次登录进入冒险时打开回流界面
		/// </summary>
		private void OpenBackFlowUI(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
		{
            // The UI opens only on the login-to-adventure transition and only when bFirstLogin is
            // true. bFirstLogin comes from the full notification, so that message must be handled
            // before this transition. The flag is not cleared here.
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE
		        && bFirstLogin)
		    {
		        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
		        if (uiSys != null )
		        {
                    // If the UI service is missing, no UI is loaded, but bIsOpenBackFlowUI is
                    // still set to true.
                    uiSys.ReqLoadUI(UIID.UIID_BackFlowMainUI);
		        }
                bIsOpenBackFlowUI = true;
		    }
		}

        /// <summary>
        /// 用于接受初始化的数据信息
        /// </summary>
        public void OnNotifyBackFlowInfo(CSMsgResult result, CSPKG msg)
        {           
			// An error result is passed to NetworkSys for handling and no state changes.
			if (result != CSMsgResult.NoError)
			{
			    Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
				return;
			}
			
			// When this body is present at all, the player counts as returning.
			if (msg.stBody.stCSNotifyBackflowActInfo != null)
			{
                IsBackFlow = true;//有这个协议说明是回流用户   
                //做一个深拷贝，免得那啥问题
                CSNotifyBackflowActInfo rsp = SysUtl.Clone(ref msg.stBody.stCSNotifyBackflowActInfo,
                    CSNotifyBackflowActInfo.CURRVERSION);

				#region book内容
				// Only activities not yet in dicActState are added, so a repeated full
				// notification does not overwrite states already stored. Later changes come only
				// from the incremental update.
				for (int i = 0; i < rsp.bActCnt; i++)
				{
                    BackflowActAttr actAttr = rsp.astActList[i];//先得处理一下状态
				    if (!dicActState.ContainsKey((EnmBackflowActNo) actAttr.bActNo))
				    {
                        dicActState.Add((EnmBackflowActNo)actAttr.bActNo, (EnmBackflowActStatus)actAttr.bActStatus);
				    }                    
				}
                // Every block is rebuilt from the cloned message: level, active, daily, recharge,
                // playing-new and new-server.
                RefreshLevelUpActInfo(rsp.stLevelAct);
		        BackflowActiveAwardActInfo csActiveAwardActInfo = rsp.stActiveAwardAct;
                RefreshActiveAwardActInfo(csActiveAwardActInfo);//刷新活跃活动数据
                BackflowDailyAwardActInfo csDailyAwardActInfo = rsp.stDailyAwardAct;
                RefreshDailyAwardActInfo(csDailyAwardActInfo);//刷新每日礼包数据
                BackflowRechargeActInfo csRechargeAwardActInfo = rsp.stRechargeAct;
                RefreshRechargeAwardActInfo(csRechargeAwardActInfo);//刷新充值特权数据
                BackflowPlayingNewActInfo csPlayingNewActInfo = rsp.stPlayingNewAct;
                RefreshPlayingNewActInfo(csPlayingNewActInfo);//刷新最新玩法
                BackflowNewServerActInfo csNewServerActInfo = rsp.stNewServerAct;
                RefreshNewServerActInfo(csNewServerActInfo);//刷新新服入住

				// The integer iActLeftTime is stored as a float. Nothing in this class counts it
				// down.
				fLeftTime = rsp.iActLeftTime;

			    // Only the value 1 means a first login; any other byte gives false.
			    bFirstLogin = rsp.bFirstLoginFlag == 1;//服务器那边判断下
				#endregion
			}
        }

        /// <summary>
        /// Only the URL is copied. The configuration-based NewServerActInfos is left untouched.
        /// </summary>
        private void RefreshNewServerActInfo(BackflowNewServerActInfo csNewServerActInfo)
        {
            newServerUrl = StringUtility.UTF8BytesToString(ref csNewServerActInfo.szUrl);
        }

	    /// <summary>
	    /// Copies the target level and the finished flag into the shared LevelUpDetailInfo.
	    /// </summary>
	    private void RefreshLevelUpActInfo(BackflowLevelActInfo backflowLevelActInfo)
	    {
	        m_LevelUpActInfo.destLevel = backflowLevelActInfo.iDstLevel;
            m_LevelUpActInfo.isFinished = backflowLevelActInfo.bIsFinished;
	    }

	    /// <summary>
	    /// Clears the list and rebuilds it, turning the three byte strings of each item into text
	    /// with UTF-8. For example, bItemCnt 3 gives keys 0, 1 and 2.
	    /// </summary>
	    private void RefreshPlayingNewActInfo(net.BackflowPlayingNewActInfo csPlayingNewActInfo)
	    {
            m_PlayingNewActInfos.Clear();                
            for (var index = 0; index < csPlayingNewActInfo.bItemCnt; index++)
            {
                var playingNewItem = csPlayingNewActInfo.astPlayingNewList[index];

                PlayingNewDetailInfo playingNewDetailInfo = new PlayingNewDetailInfo();
                playingNewDetailInfo.szPicName = StringUtility.UTF8BytesToString(ref playingNewItem.szPicName);
                playingNewDetailInfo.szPicSetName = StringUtility.UTF8BytesToString(ref playingNewItem.szPicSetName);
                playingNewDetailInfo.szUrl = StringUtility.UTF8BytesToString(ref playingNewItem.szUrl);

                if (!m_PlayingNewActInfos.ContainsKey(index))
                {
                    m_PlayingNewActInfos.Add(index, playingNewDetailInfo);
                }
            }	        
	    }

	    /// <summary>
	    /// Rebuilds the dictionary keyed by iSeq. When iSeq repeats, the first item is kept.
	    /// confInfo is null when the recharge table has no row with that iSeq.
	    /// </summary>
	    private void RefreshRechargeAwardActInfo(BackflowRechargeActInfo csRechargeAwardActInfo)
	    {
            m_RechargeAwardActInfos.Clear();                
            for (int index = 0; index < csRechargeAwardActInfo.bItemCnt; ++index)
            {
                BackflowRechargeData rechargeItem = csRechargeAwardActInfo.astRechargeItemList[index];

                var rechargeAwardDetailInfo = new RechargeAwardDetailInfo();
                rechargeAwardDetailInfo.bIsFinished = rechargeItem.bIsFinished;
                rechargeAwardDetailInfo.bIsAwarded = rechargeItem.bIsAwarded;
                rechargeAwardDetailInfo.iRechargeNum = rechargeItem.iRechargeNum;
                rechargeAwardDetailInfo.confInfo = rechargeAwardConfDic.ContainsKey(rechargeItem.iSeq) ?
                        rechargeAwardConfDic[rechargeItem.iSeq] : null;

                if (!m_RechargeAwardActInfos.ContainsKey(rechargeItem.iSeq))
                {
                    m_RechargeAwardActInfos.Add(rechargeItem.iSeq, rechargeAwardDetailInfo);
                }
            }
	    }

	    /// <summary>
	    /// Rebuilds the dictionary keyed by iSeq and derives awardState instead of keeping the raw
	    /// flags. The state stays AWARD_INIT_STATE unless a matching config row exists and
	    /// bIsFinished is 1.
	    /// </summary>
	    private void RefreshDailyAwardActInfo(BackflowDailyAwardActInfo csDailyAwardActInfo)
	    {
            m_DailyAwardActInfos.Clear();                
            for (int index = 0; index < csDailyAwardActInfo.bItemCnt; ++index)
            {
                BackflowDailyAwardItem dailyAwardItem = csDailyAwardActInfo.astDailyAwardItemList[index];

                var dailyAwardDetailInfo = new DailyAwardDetailInfo();
                dailyAwardDetailInfo.confInfo = dailyAwardConfDic.ContainsKey(dailyAwardItem.iSeq)
                        ? dailyAwardConfDic[dailyAwardItem.iSeq] : null;

                dailyAwardDetailInfo.awardState = DailyAwardState.AWARD_INIT_STATE;
                // Example: iSeq 5 has a config row, bIsFinished is 1 and bIsAwarded is 0, which
                // gives AWARD_CAN_GET. With bIsAwarded 1 it gives AWARD_ALREADY_GET. With
                // bIsFinished 0, or with no row, it stays AWARD_INIT_STATE whatever bIsAwarded
                // holds.
                if (dailyAwardDetailInfo.confInfo != null && dailyAwardDetailInfo.confInfo.ID == dailyAwardItem.iSeq && dailyAwardItem.bIsFinished == 1)//是否完成
                {
                    if (dailyAwardItem.bIsAwarded == 0)//未领奖
                    {
                        dailyAwardDetailInfo.awardState = DailyAwardState.AWARD_CAN_GET;
                    }
                    if (dailyAwardItem.bIsAwarded == 1)//已领奖
                    {
                        dailyAwardDetailInfo.awardState = DailyAwardState.AWARD_ALREADY_GET;
                    }
                }

                // When iSeq repeats within one message, the first item wins.
                if (!m_DailyAwardActInfos.ContainsKey(dailyAwardItem.iSeq))
                {
                    m_DailyAwardActInfos.Add(dailyAwardItem.iSeq, dailyAwardDetailInfo);
                }
            }
	    }

        /// <summary>
        /// Copies each server item into a new C_BackFlowActiveAwardSvrInfo and pairs it with its
        /// config row. The config row is null when the table lacks that iSeq.
        /// </summary>
        private void RefreshActiveAwardActInfo(net.BackflowActiveAwardActInfo csActiveAwardActInfo)
	    {
			m_ActiveAwardActInfos.Clear();                
            for (int index = 0; index < csActiveAwardActInfo.bItemCnt; ++index)
            {
                var activeAwardItem = csActiveAwardActInfo.astActiveAwardItemList[index];
                C_BackFlowActiveAwardSvrInfo serverInfo = new C_BackFlowActiveAwardSvrInfo();
                serverInfo.iSeq = activeAwardItem.iSeq;
                serverInfo.bIsFinished = activeAwardItem.bIsFinished;
                serverInfo.bIsAwarded = activeAwardItem.bIsAwarded;
                // The server's bCount is stored in the wCount field.
                serverInfo.wCount = activeAwardItem.bCount;

                var activeAwardDetailInfo = new ActiveAwardDetailInfo();
                activeAwardDetailInfo.svrInfo = serverInfo;
                activeAwardDetailInfo.confInfo = activeAwardConfDic.ContainsKey(serverInfo.iSeq) ?
                        activeAwardConfDic[serverInfo.iSeq] : null; 

                // A repeated iSeq keeps the first item, the same as in the other refresh methods.
                if (!m_ActiveAwardActInfos.ContainsKey(serverInfo.iSeq))
                {
                    m_ActiveAwardActInfos.Add(serverInfo.iSeq, activeAwardDetailInfo);
                }
            }   
	    }
	    /// <summary>
	    /// 用于接受更新的数据信息
	    /// </summary>
	    public void OnNotifyBackflowInfoUpdate(CSMsgResult result, CSPKG msg)
	    {
            // An error result is passed to NetworkSys, and neither the data nor the event changes.
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSNotifyBackflowActInfoUpdate != null)
            {
                IsBackFlow = true;//有这个协议说明是回流用户   
                CSNotifyBackflowActInfoUpdate csNotifyBackflowActInfoUpdate = SysUtl.Clone(ref msg.stBody.stCSNotifyBackflowActInfoUpdate,
                    CSNotifyBackflowActInfoUpdate.CURRVERSION);//做一个深拷贝，免得那啥问题
                //加上活动状态的更新操作
                EnmBackflowActNo actType = (EnmBackflowActNo)csNotifyBackflowActInfoUpdate.stActAttr.bActNo;
                // A state is updated only for an activity already added by the full notification.
                // States for activities not seen before are dropped.
                if (dicActState.ContainsKey(actType))
                {
                    dicActState[actType] = (EnmBackflowActStatus) csNotifyBackflowActInfoUpdate.stActAttr.bActStatus;
                }
                
                // The block to rebuild is chosen by the message's own bActNo, which is a separate
                // field from stActAttr.bActNo. NONE, NEW_SERVER and unknown values rebuild
                // nothing, but the event below is still raised.
                switch ((EnmBackflowActNo)csNotifyBackflowActInfoUpdate.bActNo)
                {
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_NONE:
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_LEVEL:
                        RefreshLevelUpActInfo(csNotifyBackflowActInfoUpdate.stActInfo.stLevelAct);
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_ACTIVE_AWARD:
                        RefreshActiveAwardActInfo(csNotifyBackflowActInfoUpdate.stActInfo.stActiveAwardAct);
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD:
                        RefreshDailyAwardActInfo(csNotifyBackflowActInfoUpdate.stActInfo.stDailyAwardAct);
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_RECHARGE_AWARD:
                        RefreshRechargeAwardActInfo(csNotifyBackflowActInfoUpdate.stActInfo.stRechargeAct);
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_PLAYING_NEW:
                        RefreshPlayingNewActInfo(csNotifyBackflowActInfoUpdate.stActInfo.stPlayingNewAct);
                        break;
                    case EnmBackflowActNo.ENM_BACKFLOW_ACT_NEW_SERVER:
                        break;
                    default:
                        break;
                }


                // Listeners receive actType from stActAttr, not the bActNo the switch used.
                if (fUpdateBackFlowActInfo != null)
                {
                    fUpdateBackFlowActInfo.Invoke(new object[] { actType });      
                }  
            }
	    }

	    /// <summary>
		/// 更新红点信息
		/// </summary>
		public void OnResUpdateBackFlowRedPoint(CSMsgResult result, CSPKG msg)
		{
		    // An error result is passed to NetworkSys. The awardable list and red point are left
		    // as they were.
		    if (result != CSMsgResult.NoError)
		    {
		        Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
		        return;
		    }
            // The list is replaced in full each time, so a message with bActCnt 0 empties it and
            // turns the red point off.
            listAwardablActs.Clear();
		    CSNotifyBackflowActUpdateStatus rsp = msg.stBody.stCSNotifyBackflowActUpdateStatus;
		    for (int i = 0; i < rsp.bActCnt; ++i)
		    {
                // Each entry of astActList is cast straight to an activity number and is not
                // checked.
                EnmBackflowActNo actType = (EnmBackflowActNo)rsp.astActList[i];
                listAwardablActs.Add(actType);
		    }
            //把福利大厅里面的红点状态也先改变一下
            FuliSys fuliSys = GameKernel.Get(EServiceType.FuliSys) as FuliSys;
            if (fuliSys != null)
            {
                // Example: two awardable activities give a count of 2 and show the red point. Zero
                // activities hide it.
                var showRedPoint = listAwardablActs.Count > 0 ? true : false;
                fuliSys.SetActControlRedPoint(BACKFLOW_ACT_CONTROL_ID, showRedPoint);
            }
			// Listeners are told only after both the list and the welfare red point reflect the
			// new message.
			if (fBackFlowAwardablActsChanged != null)
			{
                fBackFlowAwardablActsChanged.Invoke(new object[0]);
			}
		}

        /// <summary>
        /// Written only by OnResUpdateBackFlowRedPoint and read by HasAwardablActs.
        /// </summary>
        private List<EnmBackflowActNo> listAwardablActs = new List<EnmBackflowActNo>();
        /// <summary>
        /// 判断该回流活动是否有可领奖的
        /// </summary>
        public bool HasAwardablActs(EnmBackflowActNo actType)
        {
            // True only if the most recent status notification listed this activity.
            if (listAwardablActs.Contains(actType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 这个用于领取奖励,回调这那啥一下
        /// </summary>
        public void OnResGetBackFlowActAward(CSMsgResult result, CSPKG msg)
        {
            // An error result is passed to NetworkSys and no event is raised.
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSResGetBackflowActAward rsp = msg.stBody.stCSResGetBackflowActAward;

            // No event is raised when the award body is missing.
            if (fBackFlowActRewarded != null && rsp != null)
            {
                // iResult 0 means success and any other value means failure. The echoed bActNo and
                // iActParam let listeners match the reply to the request made through
                // OnReqGetActReward.
                bool isSuccess = rsp.iResult == 0 ? true : false;

                fBackFlowActRewarded.Invoke(new object[] { (EnmBackflowActNo) rsp.bActNo, rsp.iActParam, isSuccess });
            }
        }
		#endregion

		#region 发送协议的方法
        //这个方法主要是用来请求升级回流活动的奖励，其他的活动都通过更新信息直接成功
        public void OnReqLevelAct()
        {
            // Builds a request carrying only the command id, with no body fields set, and sends it
            // straight away.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BACKFLOW_LEVEL_ACT, 0u);
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.SendCSMsg(ref msg);
        }

        /// <summary>
        /// param goes into iActParam. The award response returns it, and OnResGetBackFlowActAward
        /// passes it to fBackFlowActRewarded.
        /// </summary>
        public void OnReqGetActReward(EnmBackflowActNo actType, int param)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_BACKFLOW_ACT_AWARD, 0u);
            msg.stBody.stCSReqGetBackflowActAward.bActNo = (byte) actType;
            msg.stBody.stCSReqGetBackflowActAward.iActParam = param;
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.SendCSMsg(ref msg);
        }
		#endregion

		#region UI显示的对应调整
        /// <summary>
        /// Maps an activity number to its fixed tab label. NONE and any value not listed return an
        /// empty string.
        /// </summary>
        public string GetTabNameByActType(EnmBackflowActNo actType)
        {
            string actName = string.Empty;
            switch (actType)
            {
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_LEVEL:
                    actName = "衝上雲霄";
                    break;
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_ACTIVE_AWARD:
                    actName = "活躍好禮";
                    break;
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD:
                    actName = "每日禮包";
                    break;
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_RECHARGE_AWARD:
                    actName = "充值特權";
                    break;
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_PLAYING_NEW:
                    actName = "最新玩法";
                    break;
                case EnmBackflowActNo.ENM_BACKFLOW_ACT_NEW_SERVER:
                    actName = "新服入駐";
                    break;
            }
            return actName;
        }
		#endregion

	}

	#region 领取倒计时奖励的后台返回数据
	#endregion

    #region 回流活动数据结构详细信息

    /// <summary>
    /// Orders entries for sorting by three keys. Unclaimed entries come before claimed ones
    /// (bIsAwarded ascending), then finished before unfinished (bIsFinished descending), then iSeq
    /// ascending. Example: A has awarded 0, finished 1 and seq 3, and B has awarded 0, finished 0
    /// and seq 1; A sorts first because finished outranks seq.
    /// </summary>
    public struct ActiveAwardDetailInfo : IComparable
    {
        public C_BackFlowActiveAwardConf confInfo;//配置信息
        public C_BackFlowActiveAwardSvrInfo svrInfo;//服务器发来的状态信息
        public int CompareTo(object obj)
        {
            try
            {
                // Unboxing fails when obj is null or of another type. The catch below then
                // rethrows a plain Exception that carries only the message.
                var temp = (ActiveAwardDetailInfo)obj;
                if (svrInfo.bIsAwarded < temp.svrInfo.bIsAwarded)
                    return -1;
                else if (svrInfo.bIsAwarded == temp.svrInfo.bIsAwarded)
                {
                    if (svrInfo.bIsFinished > temp.svrInfo.bIsFinished)
                        return -1;
                    else if (svrInfo.bIsFinished == temp.svrInfo.bIsFinished)
                    {
                        if (svrInfo.iSeq < temp.svrInfo.iSeq )
                            return -1;
                        else if (svrInfo.iSeq == temp.svrInfo.iSeq)
                            return 0;
                        else
                            return 1;
                    }
                    else
                        return 1;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }

    /// <summary>
    /// Uses the same ordering as ActiveAwardDetailInfo but breaks ties on confInfo.ID. Entries that
    /// reach that comparison therefore need a non-null confInfo; otherwise the exception is
    /// rethrown as a plain Exception.
    /// </summary>
    public struct RechargeAwardDetailInfo : IComparable
    {
        public C_BackFlowRechargeAwardConf confInfo;//配置信息
        public byte bIsFinished;
        public byte bIsAwarded;
        /// <summary>
        /// Recharge amount as reported by the server, copied by RefreshRechargeAwardActInfo.
        /// </summary>
        public int iRechargeNum;

        public int CompareTo(object obj)
        {
            try
            {
                // A null or differently typed obj makes this cast throw, and the catch rethrows it
                // with only the message kept.
                var temp = (RechargeAwardDetailInfo)obj;
                if (bIsAwarded < temp.bIsAwarded)
                    return -1;
                else if (bIsAwarded == temp.bIsAwarded)
                {
                    if (bIsFinished > temp.bIsFinished)
                        return -1;
                    else if (bIsFinished == temp.bIsFinished)
                    {
                        if (confInfo.ID < temp.confInfo.ID)
                            return -1;
                        else if (confInfo.ID == temp.confInfo.ID)
                            return 0;
                        else
                            return 1;
                    }
                    else
                        return 1;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
    #endregion
}
