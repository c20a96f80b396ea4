/*
 * Caches the destiny configuration and each type's upgrade progress from the game server, and
 * tracks the level-seal state that the server pushes. Initialize subscribes to bag refreshes and
 * to six network messages, then loads the binary config; the service becomes Initialized only once
 * OnDestinyConfLoaded has indexed at least one record into a type → quality → order lookup. Info
 * and upgrade responses update m_destinyOpenInfoDic, refresh the skill screen and recompute which
 * types earn a red dot, raising eventDestinyRedPoint only when that set changes. Seal
 * notifications update the seal status, the visibility flags and the tips and function-list
 * panels, and fire OnModifySealLevelEvent when the seal level changes. A change in hero level
 * re-requests seal info.
 */
using System.Collections.Generic;
using UnityEngine;
using tsf4g_tdr_csharp;
using System;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
	public class DestinySys : IInitializeable, IDestinySys
	{
	    /// <summary>
	    /// Signature for OnModifySealLevelEvent. OnNotifyCurrentSealInfo passes the previous seal
	    /// level (0 before the first notification) and the newly reported iLevel.
	    /// </summary>
	    public delegate void OnModifySealLevelCallback(int oldValue, int newValue);

	    //--------------------------------------------------------
	    // Field
	    private Dictionary<byte, Dictionary<byte, Dictionary<byte, DestinyConf>>> m_destinyConfDic = new Dictionary<byte,Dictionary<byte,Dictionary<byte,DestinyConf>>>();
	    /// <summary>
	    /// Quality of the type being upgraded, captured in ReqUpgradeDestinyInfo before sending.
	    /// OnUpgradeDestinyRsp compares it with the returned quality to detect a one-step quality
	    /// rise.
	    /// </summary>
	    private byte m_oldQuality = 0;              

	    /// <summary>
	    /// Server-reported progress keyed by bType. UpdateDestinyOpenInfo replaces it entirely, and
	    /// UpdateSingleDestinyOpenInfo replaces one entry. Red dots and GetDestinyOpenInfo read
	    /// from here.
	    /// </summary>
	    private Dictionary<byte, net.CSOneTianmingMonster> m_destinyOpenInfoDic = new Dictionary<byte, net.CSOneTianmingMonster>();

	    /// <summary>
	    /// True only while the most recent seal notification reported ELevelSealStatus.Sealed.
	    /// </summary>
	    private bool m_isLevelSealing = false;
	    /// <summary>
	    /// The cached seal notification. It stays null until the first
	    /// CS_SEAL_NOTIFY_CURRENT_SEAL_INFO arrives, so LevelSealInfo can return null.
	    /// </summary>
	    private net.CSNotifyCurrentLevelSealInfo m_levelSealInfo = null;
	    private bool m_willBreakSeal = false;
	    private bool m_firstShowLevelSealBtn = false;
	    private bool m_showDestinyRedPoint = false;
	    private bool m_showNormalLevelSeal = false;
	    /// <summary>
	    /// Derived from bSealStatus and iOldLevel in OnNotifyCurrentSealInfo. A status other than
	    /// Sealed or Normal leaves the previous value in place.
	    /// </summary>
	    private EnmLevelSealStatus m_levelSealStatus = EnmLevelSealStatus.UNOPEN;
	    /// <summary>
	    /// When set, the next seal notification clears it and loads the tips UI instead of
	    /// refreshing already-open panels.
	    /// </summary>
	    private bool m_waitOpenPanel = false;
	    /// <summary>
	    /// Set from the not-add-exp notification and broadcast through eventLockExpUI.
	    /// </summary>
	    private bool m_lockedExpUI = false;
	    /// <summary>
	    /// The last red-dot type list that was published. _CalDestinyRedPoint compares new results
	    /// against it so listeners are called only on a change.
	    /// </summary>
	    List<int> m_RedPointList = new List<int>();
	    /// <summary>
	    /// Recomputed on every hero level change by NeedUnLock.
	    /// </summary>
	    bool m_IsUnlocklevel = false;

	    private eServiceState m_eServiceState;

	    // event
	    public event Action<List<int>> eventDestinyRedPoint;
	    public event Action<bool> eventShowExpWishRedPoint;
	    public event Action<bool> eventLockExpUI;
	    /// <summary>
	    /// Invoked with an object array of { oldLevel, newLevel }, whose values must match the int
	    /// parameters of OnModifySealLevelCallback.
	    /// </summary>
	    public FastEvent<OnModifySealLevelCallback> OnModifySealLevelEvent = new FastEvent<OnModifySealLevelCallback>();

	    //--------------------------------------------------------
	    // Public Methods
	    //--------------------------------------------------------
	    public bool WillBreakSeal
	    {
	        // Within this class the flag is only ever set to true, by OnNotifyBreakButton.
	        set
	        {
	            m_willBreakSeal = value;
	        }
	        get
	        {
	            return m_willBreakSeal;
	        }
	    }
	    /// <summary>
	    /// Set to true by OnNotifyFirstSealButton. This class never resets it.
	    /// </summary>
	    public bool firstShowLevelSealBtn
	    {
	        set
	        {
	            m_firstShowLevelSealBtn = value;
	        }
	        get
	        {
	            return m_firstShowLevelSealBtn;
	        }
	    }
	    /// <summary>
	    /// Set to true by both the break-button and first-seal-button notifications.
	    /// </summary>
	    public bool showDestinyRedPoint
	    {
	        set
	        {
	            m_showDestinyRedPoint = value;
	        }
	        get
	        {
	            return m_showDestinyRedPoint;
	        }
	    }
	    /// <summary>
	    /// Recomputed on each seal notification from the hero level and the seal status.
	    /// </summary>
	    public bool showNormalLevelSeal
	    {
	        get
	        {
	            return m_showNormalLevelSeal;
	        }
	    }
	    public EnmLevelSealStatus levelSealStatus
	    {
	        get
	        {
	            return m_levelSealStatus;
	        }
	    }
	    /// <summary>
	    /// Consumed and cleared by OnNotifyCurrentSealInfo.
	    /// </summary>
	    public bool waitOpenPanel
	    {
	        set
	        {
	            m_waitOpenPanel = value;
	        }
	        get
	        {
	            return m_waitOpenPanel;
	        }
	    }
        /// <summary>
        /// Returns the types that deserve a red dot. A type qualifies when the hero level opens it,
        /// today's upgrade count is below the daily cap, and the bag holds at least ItemCount of
        /// the next step's ItemID. A fully maxed type has no next step and never qualifies. If the
        /// props service is missing, the list is empty. Order follows dictionary enumeration;
        /// _CalDestinyRedPoint sorts it.
        /// </summary>
        public List<int> GetDestinyRedPointList()
        {
            List<int> redPointList = new List<int>();

            IGamePropsSys gamePropsSrsv = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSrsv != null)
            {
                //只有开放的天命才加入列表
                Dictionary<byte, net.CSOneTianmingMonster>.Enumerator enumer = m_destinyOpenInfoDic.GetEnumerator();
                while (enumer.MoveNext())
                {
                    net.CSOneTianmingMonster openInfo = enumer.Current.Value;
                    if (CanOpenDestiny(openInfo.bType))
                    {
                        //条件1:可以升级的次数(检查今日是否已达到最大升级次数)
                        bool reachMaxUpgradeNumPerday = false;
                        // The check uses >=, so a count equal to the cap already blocks. For
                        // example, iTodayUpgadeNum 3 with iMaxUpgadeNumPerDay 3 gives no red dot
                        // even when enough items are held.
                        if (openInfo.iTodayUpgadeNum >= openInfo.iMaxUpgadeNumPerDay)
                            reachMaxUpgradeNumPerday = true;

                        //条件2:背包物品数量足够
                        DestinyConf nextDestinyConf = GetNextDestinyConfInSameType(openInfo.bType, openInfo.bRealQulity, openInfo.bOrder);
                        if (nextDestinyConf != null &&
                            gamePropsSrsv.GetItemNum((uint)nextDestinyConf.ItemID) >= nextDestinyConf.ItemCount &&
                            reachMaxUpgradeNumPerday == false)
                        {
                            redPointList.Add(openInfo.bType);
                        }
                    }
                }
            }

            return redPointList;
        }

        #region IInitializeable
        /// <summary>
        /// Sets the state to Initializing first. GetServiceState keeps reporting it until the
        /// config load indexes at least one record.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            IGamePropsSys propsSvr = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (propsSvr != null)
                propsSvr.OnRefreshBag += _CalDestinyRedPoint;

            // 消息监听
            _RegisterMsgHandler();

            // 加载天命配置 Bin
            BinFileLoader.LoadBinFileData<DestinyConf>("BinFile/player/c_destiny_att_add.bin", OnDestinyConfLoaded);
        }

        /// <summary>
        /// Mirrors Initialize: marks the service Shutdown, then removes the network handlers, the
        /// hero attribute hook and the bag subscription.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            _UnRegisterMsgHandler();

            IGamePropsSys propsSvr = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (propsSvr != null)
                propsSvr.OnRefreshBag -= _CalDestinyRedPoint;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Null until the first seal notification has been processed.
        /// </summary>
        public net.CSNotifyCurrentLevelSealInfo LevelSealInfo
        {
            get 
            {
                return m_levelSealInfo;
            }
        }
        /// <summary>
        /// The reply is handled by OnGetDestinyInfoRsp, which replaces the whole progress cache.
        /// </summary>
        public void ReqGetDestinyInfo()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SEAL_REQ_TIANMING_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Records the current quality before sending so OnUpgradeDestinyRsp can tell whether
        /// quality rose by one. If the type has no cached entry, m_oldQuality keeps whatever value
        /// the previous request stored.
        /// </summary>
        public void ReqUpgradeDestinyInfo(byte type)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SEAL_REQ_UPGRADE_TIANMING, 0);
            msg.stBody.stCSReqUpgadeTianming.bType = type;

            // 记录下当前品质
            net.CSOneTianmingMonster info = null;
            if (m_destinyOpenInfoDic != null)
                m_destinyOpenInfoDic.TryGetValue(type, out info);
            if (info != null)
                m_oldQuality = info.bRealQulity;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Returns the cached instance itself, not a copy, or null when the server has reported
        /// nothing for that type.
        /// </summary>
        public net.CSOneTianmingMonster GetOneTianmingMonsterInfo(byte type)
        {
            net.CSOneTianmingMonster info = null;
            if (m_destinyOpenInfoDic != null)
                m_destinyOpenInfoDic.TryGetValue(type, out info);

            return info;
        }
        public void ReqCurrentLevelSealInfo()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SEAL_REQ_CURRENT_SEAL_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        #region 天命信息
        /// <summary>
        /// Steps through orders within a quality and then rolls over to the next quality. For
        /// example, (q, order &lt; MAX) gives (q, order+1); (q, MAX_ORDER) with q &lt;
        /// DESTIN_REAL_MAX_QUALITY gives (q+1, MIN_ORDER); the last quality at MAX_ORDER gives
        /// null. The result is also null if the target key has no config row.
        /// </summary>
        public DestinyConf GetNextDestinyConfInSameType(byte type, byte realQuality, byte order)
        {
            if (order < DestinyCommDef.DESTINY_MAX_ORDER)
            {
                return GetDestinyConf(type, realQuality, (byte)(order + 1));
            }
            else if (realQuality < DestinyCommDef.DESTIN_REAL_MAX_QUALITY)
            {
                return GetDestinyConf(type, (byte)(realQuality + 1), DestinyCommDef.DESTINY_MIN_ORDER);
            }
            return null;
        }

        /// <summary>
        /// 获取相同天命的上一级
        /// </summary>
        public DestinyConf GetLastDestinyConfInSameType(byte type, byte realQuality, byte order)
        {
            // Mirror of GetNextDestinyConfInSameType. (q, MIN_ORDER) steps back to (q-1,
            // MAX_ORDER), and the bottom step gives null.
            if (order > DestinyCommDef.DESTINY_MIN_ORDER)
            {
                return GetDestinyConf(type, realQuality, (byte)(order - 1));
            }
            else if (realQuality > DestinyCommDef.DESTINY_MIN_QUALITY)
            {
                return GetDestinyConf(type, (byte)(realQuality - 1), DestinyCommDef.DESTINY_MAX_ORDER);
            }
            return null;
        }

        /// <summary>
        /// A type with no server entry is reported at the lowest step (DESTINY_REAL_MIN_QUALITY,
        /// DESTINY_MIN_ORDER), so callers cannot tell "not yet reported" from "at the first step".
        /// </summary>
        public void GetDestinyOpenInfo(byte type, ref byte realQuality, ref byte order)
        {
            if (m_destinyOpenInfoDic == null)
                return;

            net.CSOneTianmingMonster openInfo = null;
            m_destinyOpenInfoDic.TryGetValue(type, out openInfo);
            if (openInfo == null)
            {
                realQuality = DestinyCommDef.DESTINY_REAL_MIN_QUALITY;
                order = DestinyCommDef.DESTINY_MIN_ORDER;
            }
            else
            {
                realQuality = openInfo.bRealQulity;
                order = openInfo.bOrder;
            }
        }

        /// <summary>
        /// Three nested lookups. A missing type, quality or order at any level yields null, and so
        /// does any call made before the config has loaded.
        /// </summary>
        public DestinyConf GetDestinyConf(byte type, byte realQuality, byte order)
        {
            if (m_destinyConfDic == null)
                return null;

            Dictionary<byte, Dictionary<byte, DestinyConf>> qualityDic = null;
            m_destinyConfDic.TryGetValue(type, out qualityDic);
            if (qualityDic == null)
                return null;

            Dictionary<byte, DestinyConf> orderDic = null;
            qualityDic.TryGetValue(realQuality, out orderDic);
            if (orderDic == null)
                return null;

            DestinyConf conf = null;
            orderDic.TryGetValue(order, out conf);
            return conf;
        }

        /// <summary>
        /// Lists every step from the lowest quality up to and including (realQuality, order), in
        /// ascending order. For example, with realQuality = REAL_MIN+1 and order = MIN+1, the list
        /// holds all orders of REAL_MIN and then orders MIN and MIN+1 of the next quality. A step
        /// with no config row is added as a null entry.
        /// </summary>
        public List<DestinyConf> GetOpenedDestinyList(byte type, byte realQuality, byte order)
        {
            List<DestinyConf> ret = new List<DestinyConf>();
            //先添加到realQuality、order的前面品质
            for (byte i = DestinyCommDef.DESTINY_REAL_MIN_QUALITY; i < realQuality; ++i)
            {
                for (byte j = DestinyCommDef.DESTINY_MIN_ORDER; j <= DestinyCommDef.DESTINY_MAX_ORDER; ++j)
                {
                    DestinyConf conf = GetDestinyConf(type, i, j);
                    ret.Add(conf);
                }
            }

            //再添加同一品质
            for (byte j = DestinyCommDef.DESTINY_MIN_ORDER; j <= order; ++j)
            {
                DestinyConf conf = GetDestinyConf(type, realQuality, j);
                ret.Add(conf);
            }

            return ret;
        }

        /// <summary>
        /// 检测本天命是否可开启（玩家等级>=本天命第一把金剑等级）
        /// </summary>
        public bool CanOpenDestiny(byte type)
        {
            // A type opens once the hero level reaches the level of its very first step. The
            // result is false when that row, the actor manager or the hero is missing.
            DestinyConf conf = GetDestinyConf(type, DestinyCommDef.DESTINY_REAL_MIN_QUALITY, DestinyCommDef.DESTINY_MIN_ORDER);   //检查第一阶段即可
            if (conf == null)
                return false;
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr == null)
                return false;
            SceneActor heroSceneActor = actorMgr.GetHero();
            if (heroSceneActor == null)
                return false;
            int heroLevel = heroSceneActor.Attribute.GetIntAttribute(EIntAttributeType.Level);
            if (heroLevel >= conf.level)
                return true;

            return false;
        }

        /// <summary>
        /// 获取当前状态可加成的等级上限
        /// </summary>
        public EnmDestinyType GetCurrentDestinyType()
        {
            // The first loop finds the highest type index (1 to Destiny_Max-1) that the hero level
            // opens. The second loop returns the first type up to that index that is not at
            // maximum quality and order. If all of them are maxed, it returns the highest opened
            // type; if none is open, it returns Destiny_Dragon. Example: types 1–3 open, type 1
            // maxed and type 2 not maxed gives type 2.
            EnmDestinyType returnType = EnmDestinyType.Destiny_Dragon;
            // 查看background里面哪些天命已经开启
            EnmDestinyType openedDestinyLevel = EnmDestinyType.Destiny_Dragon;
            for (byte i = 1; i < (int)EnmDestinyType.Destiny_Max; ++i)
            {
                if (CanOpenDestiny(i))
                    openedDestinyLevel = (EnmDestinyType)i;
            }

            // 查看开启的天命是否都达到最大
            bool maxedBackground = true;
            for (byte i = 1; i <= (int)openedDestinyLevel; ++i)
            {
                byte realQuality = 0;
                byte order = 0;
                // A type with no server entry reads as the lowest step, so it counts as not maxed
                // unless the minimum already equals the maximum.
                GetDestinyOpenInfo(i, ref realQuality, ref order);

                if (realQuality < DestinyCommDef.DESTIN_REAL_MAX_QUALITY ||
                    order < DestinyCommDef.DESTINY_MAX_ORDER)
                {
                    maxedBackground = false;
                    returnType = (EnmDestinyType)i;
                    break;
                }
            }

            // 全都满了，就从已开启的最后一项开始升
            if (maxedBackground)
                returnType = openedDestinyLevel;

            return returnType;
        }

        /// <summary>
        /// Compares the hero level (0 without a hero) against DataConfCenter's integer for
        /// DestinySys at index 0.
        /// </summary>
        public bool CanGetDestinyValueAdd()
        {
            bool result = false;
            int heroLevel = GetHeroLevel();
            if (heroLevel >= DataConfCenter.Instance.GetIntValue(EServiceType.DestinySys, 0))
                result = true;
            return result;
        }
        #endregion

        #region 封印
        public bool IsLevelSealing()
        {
            return m_isLevelSealing;
        }
        #endregion

        #region 经验愿望
        public bool IsExpAddLocked()
        {
            return m_lockedExpUI;
        }

        /// <summary>
        /// Only relays the flag to listeners; this class keeps no state for it.
        /// </summary>
        public void ShowExpWishRedPoint(bool ifShow)
        {
            if (eventShowExpWishRedPoint != null)
                eventShowExpWishRedPoint(ifShow);
        }

        /// <summary>
        /// Experience above the LevelupExp attribute. For example, CurExp 1500 with LevelupExp 1200
        /// returns 300. Equal or lower CurExp, or no hero, returns 0.
        /// </summary>
        public long GetExpWishOwnExp()
        {
            SceneActor heroActor = ActorUtility.GetHeroSceneActor();
            if (heroActor != null)
            {
                long currExp = heroActor.Attribute.GetLongAttribute((EInt64AttrType)EPlayerAttrType.CurExp);
                long lastExp = heroActor.Attribute.GetLongAttribute((EInt64AttrType)EPlayerAttrType.LevelupExp);
                return currExp > lastExp ? currExp - lastExp : 0;
            }
            return 0;
        }
        #endregion

        #region 消息处理
        /// <summary>
        /// The cache is updated before the UI and the red dots, because GetDestinyRedPointList
        /// reads m_destinyOpenInfoDic.
        /// </summary>
        private void OnGetDestinyInfoRsp(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // 刷新本地
            UpdateDestinyOpenInfo(msg.stBody.stCSResTianmingInfo);

            // 刷新界面
            SkillUI ui = SkillUI.GetSkillUI();
            if (ui != null)
                ui.UpdateDestinyInfo(msg.stBody.stCSResTianmingInfo);

            _CalDestinyRedPoint();
        }

        /// <summary>
        /// Publishes the list only when it differs from m_RedPointList. Different counts mean a
        /// change; equal counts are compared element by element after sorting the new list. Two
        /// empty lists count as the same, so no event fires.
        /// </summary>
        private void _CalDestinyRedPoint()
        {
            List<int> list = GetDestinyRedPointList();
            bool same = true;
            if(list.Count!=m_RedPointList.Count)
            {
                same = false;
            }
            else if(list.Count>0)
            {
                int count = list.Count;
                list.Sort();
                for(int i = 0; i < count; ++i)
                {
                    if(list[i]!=m_RedPointList[i])
                    {
                        same = false;
                        break;
                    }
                }
            }
            if(!same)
            {
                m_RedPointList = list;
                if (eventDestinyRedPoint != null)
                    eventDestinyRedPoint(list);
            }
        }

        /// <summary>
        /// A transport error is ignored. An iResult other than success is treated as a failed
        /// upgrade. A successful upgrade rebuilds a full CSResTianmingInfo from the cache for the
        /// skill screen.
        /// </summary>
        private void OnUpgradeDestinyRsp(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            
            SkillUI ui = SkillUI.GetSkillUI();
            // Without the skill screen open, a successful upgrade response does not update
            // m_destinyOpenInfoDic or the red dots; the local state stays stale until the next
            // CS_SEAL_RES_TIANMING_INFO response.
            if (ui == null)
                return;

            if (msg.stBody.stCSResUpgadeTianming.iResult != (int)table.ErrCodeTbl.Error_Sys_success) 
            {
                // The failure response still carries the type's current state, for example today's
                // upgrade count, so the cache is refreshed before the failure UI runs.
                UpdateSingleDestinyOpenInfo(msg.stBody.stCSResUpgadeTianming.stTianmingMonster);
                ui.SetDestinyUpgradeBtnEnable(1.2f); // 升级失败响应时间
                                
                if (ui != null)
                {
                    ui.OnUpgradeFail();
                }

                return;
            }

            //记录下品质
           byte newQuality = msg.stBody.stCSResUpgadeTianming.stTianmingMonster.bRealQulity;

            // 刷新本地
            UpdateSingleDestinyOpenInfo(msg.stBody.stCSResUpgadeTianming.stTianmingMonster);

            // 刷新界面
            net.CSResTianmingInfo info = new net.CSResTianmingInfo();
            // The array is sized to DESTINY_MAX_TYPE while monsterCount counts entries of
            // m_destinyOpenInfoDic; if the server ever reports more types than that, the write
            // below throws IndexOutOfRangeException.
            info.astTianmingMonster = new net.CSOneTianmingMonster[DestinyCommDef.DESTINY_MAX_TYPE];
            byte monsterCount = 0;
            Dictionary<byte, net.CSOneTianmingMonster>.Enumerator enumer = m_destinyOpenInfoDic.GetEnumerator();
            while (enumer.MoveNext())
            {
                net.CSOneTianmingMonster mon = new net.CSOneTianmingMonster();
                mon.bType = enumer.Current.Value.bType;
                mon.bRealQulity = enumer.Current.Value.bRealQulity;
                mon.bOrder = enumer.Current.Value.bOrder;
                mon.iTodayUpgadeNum = enumer.Current.Value.iTodayUpgadeNum;
                mon.iMaxUpgadeNumPerDay = enumer.Current.Value.iMaxUpgadeNumPerDay;
                info.astTianmingMonster[monsterCount] = mon;
                monsterCount++;
            }
            // bNum tells the receiver how many leading slots of astTianmingMonster are filled; the
            // remaining slots stay null.
            info.bNum = monsterCount;
            // The third argument is true only when quality rose by exactly one. For example, old 2
            // and new 3 gives true; an order-only step that leaves quality at 2 gives false. The
            // addition is done in int, so 255 + 1 does not wrap.
            ui.UpdateDestinyInfo(info, true, newQuality == m_oldQuality + 1);
            _CalDestinyRedPoint();
        }

        /// <summary>
        /// Updates the seal flags, status and visibility from the notification, then either loads
        /// the tips panel (if waitOpenPanel was set) or refreshes the open panels. It fires
        /// OnModifySealLevelEvent when iLevel changed.
        /// </summary>
        private void OnNotifyCurrentSealInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            m_isLevelSealing = (msg.stBody.stCSNotifyCurrentLevelSealInfo.bSealStatus == (byte)ELevelSealStatus.Sealed) ? true : false;

            // Read before m_levelSealInfo is replaced. On the first notification the old level is
            // 0, so any nonzero level fires the change event.
            int oldLevel = (m_levelSealInfo == null)?0:m_levelSealInfo.iLevel;
            m_levelSealInfo = SysUtl.Clone<net.CSNotifyCurrentLevelSealInfo>(ref msg.stBody.stCSNotifyCurrentLevelSealInfo,
                net.CSNotifyCurrentLevelSealInfo.CURRVERSION);

        
            // For a Normal status, an iOldLevel of 0 means no seal has existed yet (UNOPEN), and a
            // nonzero value means a previous seal was broken (BROKEN).
            if (m_levelSealInfo.bSealStatus == (byte)ELevelSealStatus.Sealed)
                m_levelSealStatus = EnmLevelSealStatus.SEALED;
            else if (m_levelSealInfo.bSealStatus == (byte)ELevelSealStatus.Normal)
            {
                // 上一个封印不是0，说明封印破掉了
                if (m_levelSealInfo.iOldLevel == 0)
                    m_levelSealStatus = EnmLevelSealStatus.UNOPEN;
                else
                    m_levelSealStatus = EnmLevelSealStatus.BROKEN;
            }

            m_showNormalLevelSeal = msg.stBody.stCSNotifyCurrentLevelSealInfo.iLevelShowBatton <= GetHeroLevel();
            m_showNormalLevelSeal &= (m_levelSealStatus != EnmLevelSealStatus.UNOPEN); // 未封印状态，前试相关界面功能不开启

            // The tips panel is filled in OnDestinyTipsLoaded from m_levelSealInfo, which has
            // already been updated above.
            if (m_waitOpenPanel)
            {
                m_waitOpenPanel = false;
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_DestinyTipsUI, OnDestinyTipsLoaded);
                }
            }
            else
            {
                DestinyTips tipsUI = DestinyTips.GetDestinyTipsUI();
                if (tipsUI != null)
                {
                    tipsUI.UpdateDestinyTipsInfo(m_levelSealInfo);
                }

                FunclistUI_Stable ui = FunclistUI_Stable.GetFunclistUI();
                // The button is shown only when the hero level exactly equals the display level or
                // the seal level, so later notifications at other levels do not show it. This path
                // never hides it.
                if (ui != null && (GetHeroLevel() == msg.stBody.stCSNotifyCurrentLevelSealInfo.iLevelShowBatton || GetHeroLevel() == msg.stBody.stCSNotifyCurrentLevelSealInfo.iLevel))
                {
                    if (m_showNormalLevelSeal)
                        ui.ShowLevelSealBtn(true); // 是否显示天命突破
                }
            }

            // Compares against the level captured before the cache was replaced.
            if (m_levelSealInfo.iLevel != oldLevel)
            {
                if (OnModifySealLevelEvent != null)
                {
                    OnModifySealLevelEvent.Invoke(new object[] { oldLevel, m_levelSealInfo.iLevel });
                }
            }
        }

        /// <summary>
        /// Raises both the red-dot flag and WillBreakSeal before showing the function-list button.
        /// </summary>
        private void OnNotifyBreakButton(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            m_showDestinyRedPoint = true;
            WillBreakSeal = true;

            FunclistUI_Stable ui = FunclistUI_Stable.GetFunclistUI();
            if (ui != null)
                ui.ShowLevelSealBtn(true); // 是否显示天命突破
        }

        /// <summary>
        /// Sets the first-show and red-dot flags, shows the button, and lets the hero panel run its
        /// first-time opening if that panel exists.
        /// </summary>
        private void OnNotifyFirstSealButton(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            m_firstShowLevelSealBtn = true;
            m_showDestinyRedPoint = true;

            FunclistUI_Stable ui = FunclistUI_Stable.GetFunclistUI();
            if (ui != null)
                ui.ShowLevelSealBtn(true); // 是否显示天命突破

            Hero heroUI = Hero.GetHeroUI();
            if(heroUI != null)
            {
                heroUI.OnOpenLevelSealFirstTime();
            }
        }

        private void OnNotifySealNoAddExp(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // A value of 1 locks, and any other value unlocks.
            m_lockedExpUI = (msg.stBody.stCSNotifyNotAddExpByLevelSeal.bNotAddExp == 1);
            if(eventLockExpUI!=null)
            {
                eventLockExpUI(m_lockedExpUI);
            }
        }

        /// <summary>
        /// Registers the six seal and destiny message handlers. The hero attribute hook is added
        /// only if the hero player already exists at this moment; nothing in this class retries
        /// later.
        /// </summary>
        private void _RegisterMsgHandler()
        {
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_RES_TIANMING_INFO, OnGetDestinyInfoRsp);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_RES_UPGRADE_TIANMING, OnUpgradeDestinyRsp);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_CURRENT_SEAL_INFO, OnNotifyCurrentSealInfo);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_FIRST_SEAL_BATTON, OnNotifyFirstSealButton);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_ANNOUNCE_SEAL_BREAK_BATTON, OnNotifyBreakButton);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_NOT_ADD_EXP, OnNotifySealNoAddExp);

            // 自动提升天命
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                PlayerActor hero = actorMgr.GetHeroPlayer();
                if (hero != null)
                {
                    hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroIntAttrChange);
                }
            }
        }

        private void _UnRegisterMsgHandler()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_RES_TIANMING_INFO, OnGetDestinyInfoRsp);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_RES_UPGRADE_TIANMING, OnUpgradeDestinyRsp);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_CURRENT_SEAL_INFO, OnNotifyCurrentSealInfo);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_NOT_ADD_EXP, OnNotifySealNoAddExp);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_FIRST_SEAL_BATTON, OnNotifyFirstSealButton);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SEAL_NOTIFY_ANNOUNCE_SEAL_BREAK_BATTON, OnNotifyBreakButton);

            // 自动提升天命
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                PlayerActor hero = actorMgr.GetHeroPlayer();
                if (hero != null)
                {
                    hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroIntAttrChange);
                }
            }           
        }
        /// <summary>
        /// True when the level exactly equals some type's first-step level. For example, if type 2
        /// opens at 40, reaching 40 gives true and 41 gives false.
        /// </summary>
        private bool NeedUnLock(int level)
        {
            for(byte i = 1; i < (int)EnmDestinyType.Destiny_Max; ++i)
            {
                DestinyConf conf = GetDestinyConf(i, DestinyCommDef.DESTINY_REAL_MIN_QUALITY, DestinyCommDef.DESTINY_MIN_ORDER);
                if (conf == null)
                    continue;
                if(conf.level==level)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reacts only to real level changes. An old value of 0 is skipped, so the initial
        /// attribute fill does not count as a level-up. Each change refreshes IsUnLockLevel and the
        /// skill button red dot, then requests current seal info.
        /// </summary>
        void OnHeroIntAttrChange(int iAttrType, int iOldValue, int iNewValue)
        {
            if (iAttrType == (int)EIntAttributeType.Level && iOldValue != iNewValue && iOldValue != 0)
            {
                IsUnLockLevel = NeedUnLock(iNewValue);
                FunclistUI_Stable.Instance.UpdateSkillBtnRedPoint();
                ReqCurrentLevelSealInfo();
            }
        }
        public bool IsUnLockLevel
        {
            get { return m_IsUnlocklevel; }
            set { m_IsUnlocklevel = value; }
        }
        #endregion

        /// <summary>
        /// Builds m_destinyConfDic from the loaded records, keyed by type, then realQuality, then
        /// order. Records that are not DestinyConf are skipped. On an error or a null list, the
        /// method logs and returns without calling _OnBinLoaded.
        /// </summary>
        private void OnDestinyConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
                
            if (listLoadedBinData == null)
            {
                Debug.Error("读取的天命配置记录条数为0");
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                DestinyConf conf = listLoadedBinData[i] as DestinyConf;
                if (conf == null)
                    continue;

                if (m_destinyConfDic == null)
                    m_destinyConfDic = new Dictionary<byte, Dictionary<byte, Dictionary<byte, DestinyConf>>>();

                // The first record of a type creates its quality and order maps in one step.
                if (!m_destinyConfDic.ContainsKey(conf.type))
                {
                    Dictionary<byte, Dictionary<byte, DestinyConf>> qualityDic = new Dictionary<byte, Dictionary<byte, DestinyConf>>();
                    Dictionary<byte, DestinyConf> orderDic = new Dictionary<byte, DestinyConf>();
                    orderDic.Add(conf.order, conf);
                    qualityDic.Add(conf.realQuality, orderDic);
                    m_destinyConfDic.Add(conf.type, qualityDic);
                }
                else
                {
                    Dictionary<byte, Dictionary<byte, DestinyConf>> qualityDic = null;
                    m_destinyConfDic.TryGetValue(conf.type, out qualityDic);
                    if (qualityDic == null)
                    {
                        qualityDic = new Dictionary<byte, Dictionary<byte, DestinyConf>>();
                        Dictionary<byte, DestinyConf> orderDic = new Dictionary<byte, DestinyConf>();
                        orderDic.Add(conf.order, conf);
                        qualityDic.Add(conf.realQuality, orderDic);
                    }
                    else
                    {
                        Dictionary<byte, DestinyConf> orderDic = null;
                        qualityDic.TryGetValue(conf.realQuality, out orderDic);
                        if (orderDic == null)
                        {
                            orderDic = new Dictionary<byte, DestinyConf>();
                            orderDic.Add(conf.order, conf);
                            qualityDic.Add(conf.realQuality, orderDic);
                        }
                        else
                        {
                            // When a type, quality and order repeat, the first record is kept and
                            // later ones are only logged.
                            if (orderDic.ContainsKey(conf.order))
                            {
                                Debug.Error("天命配置 Bin 表发现重复项（天命序列 = {0}），已忽略。", conf.order);
                            }
                            else
                            {
                                orderDic.Add(conf.order, conf);
                            }
                        }
                    }   
                }
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Returns 0 when the actor manager or hero is absent, so level thresholds above 0 then
        /// fail.
        /// </summary>
        private int GetHeroLevel()
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr == null)
                return 0;
            SceneActor heroSceneActor = actorMgr.GetHero();
            if (heroSceneActor == null)
                return 0;
            int heroLevel = heroSceneActor.Attribute.GetIntAttribute(EIntAttributeType.Level);
            return heroLevel;
        }

        /// <summary>
        /// An empty config leaves the state at Initializing.
        /// </summary>
        private void _OnBinLoaded()
        {
            // 有配置项，标记服务初始化完毕
            if (m_destinyConfDic != null && m_destinyConfDic.Count > 0)
                m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Replaces the whole cache: it is cleared, then the first bNum array entries are copied
        /// in. Types missing from the message drop out. A bType repeated within one message makes
        /// Dictionary.Add throw.
        /// </summary>
        private void UpdateDestinyOpenInfo(net.CSResTianmingInfo info)
        {
            if (info == null)
                return;

            if (m_destinyOpenInfoDic == null)
                m_destinyOpenInfoDic = new Dictionary<byte, net.CSOneTianmingMonster>();

            m_destinyOpenInfoDic.Clear();

            // turn c# from luatable_to_struct to struct
            for (int i = 0; i < info.bNum; ++i)
            {
                net.CSOneTianmingMonster mon = new net.CSOneTianmingMonster();
                mon.bOrder = info.astTianmingMonster[i].bOrder;
                mon.bRealQulity = info.astTianmingMonster[i].bRealQulity;
                mon.bType = info.astTianmingMonster[i].bType;
                mon.iMaxUpgadeNumPerDay = info.astTianmingMonster[i].iMaxUpgadeNumPerDay;
                mon.iTodayUpgadeNum = info.astTianmingMonster[i].iTodayUpgadeNum;
                m_destinyOpenInfoDic.Add(mon.bType, mon);
            }
        }
        /// <summary>
        /// Returns the live dictionary. UpdateDestinyOpenInfo clears and refills the same instance,
        /// so holders see later changes.
        /// </summary>
        public Dictionary<byte, net.CSOneTianmingMonster> GetTianmingOpenInfo()
        {
            return m_destinyOpenInfoDic;
        }
        /// <summary>
        /// Remove followed by Add lets one call both insert a new type and overwrite an existing
        /// one.
        /// </summary>
        private void UpdateSingleDestinyOpenInfo(net.CSOneTianmingMonster info)
        {
            if (info == null)
                return;

            if (m_destinyOpenInfoDic == null)
                m_destinyOpenInfoDic = new Dictionary<byte, net.CSOneTianmingMonster>();

            //移除老数据
            m_destinyOpenInfoDic.Remove(info.bType);

            // turn c# from luatable_to_struct to struct
            net.CSOneTianmingMonster mon = new net.CSOneTianmingMonster();
            mon.bType = info.bType;
            mon.bRealQulity = info.bRealQulity;
            mon.bOrder = info.bOrder;
            mon.iMaxUpgadeNumPerDay = info.iMaxUpgadeNumPerDay;
            mon.iTodayUpgadeNum = info.iTodayUpgadeNum;
            m_destinyOpenInfoDic.Add(mon.bType, mon);
        }

        /// <summary>
        /// Fills the newly loaded tips panel with whatever seal info is cached when the load
        /// completes.
        /// </summary>
        private void OnDestinyTipsLoaded(object para, GameObject go)
        {
            DestinyTips tipsUI = DestinyTips.GetDestinyTipsUI();
            if (tipsUI != null)
            {
                tipsUI.UpdateDestinyTipsInfo(m_levelSealInfo);
            }
        }
	}
}
