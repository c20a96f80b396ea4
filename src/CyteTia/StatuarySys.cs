/*
 * Client-side logic for statuary NPCs: it keeps the server's statuary role data, turns the
 * player's respect and wish dialog choices into server requests, tracks wish cost and free-wish
 * state, and spawns short-lived coins around a statuary. Initialize registers the network handlers
 * and NPC dialog callbacks and starts loading the wish item pool config; the service state becomes
 * Initialized only when that load succeeds. Choosing respect or wish in a dialog stores
 * m_selectedNpcId. The request methods and the selected-statuary lookups read that field, so the
 * dialog click must come before them. Statuary role data comes only from server notifications, and
 * Update only handles coin cleanup.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 雕像系统
    /// </summary>
    public class StatuarySys : Singleton<StatuarySys>, IInitializeable, IUpdateable, IStatuarySys
    {
        /// <summary>
        /// Chooses which loaded pool GetShownGamePropsList reads: Pay uses m_PayWishItemList and
        /// Free uses m_FreeWishItemList.
        /// </summary>
        public enum enmWishItemType
        {
            Pay,
            Free
        }

        public const float STATUARY_SCALE = 1.5f;
        private const int CAN_BAI_EFFECT_ID = 10068;    // 膜拜特效-10068
        private eServiceState m_eServiceState;
        public static readonly float StaturyPickRadius = 3f;
        public static readonly int DropCoinNum = 15;
        public static readonly float DropRadius = 6f;
        public static readonly float DropCoinExistTime = 5.0f;
        public static readonly int KillStatuaryOpenLevel = 70;
        public static int EMPEROR_STATUARY_ID = 10325;
        public static int EMPEROR_STATUARY_BASE_ID = 10406;

        /// <summary>
        /// Role data of the statuary whose attributes mark it as emperor. It is kept apart from the
        /// per-country table, and lookups for EMPEROR_STATUARY_BASE_ID return it.
        /// </summary>
        private CSStatuaryRoleDataInfo m_emperorStatuaryInfo;
        /// <summary>
        /// Serial ID of the NPC last chosen in a respect or wish dialog. It is a key into
        /// m_npcIdToNumberDic and the NPC ID sent in the wish request.
        /// </summary>
        private uint m_selectedNpcId;
        private int m_respectTime;
        /// <summary>
        /// Coin drop state: m_IsDropOn is set once coins exist, m_DropCoins holds the spawned
        /// objects, and m_ClearDropCoinsTime is the realtimeSinceStartup deadline for removing
        /// them, or -1 when none is pending.
        /// </summary>
        private bool m_IsDropOn = false;
        private List<GameObject> m_DropCoins = new List<GameObject>();
        private float m_ClearDropCoinsTime = -1.0f;

        /// <summary>
        /// 最大膜拜次数
        /// </summary>
        private int m_maxRespectTime;

        /// <summary>
        /// 当前剩余可许愿次数
        /// </summary>
        private int m_leftWishTime;

        /// <summary>
        /// 下次许愿消耗的货币数目
        /// </summary>
        private int m_wishConsumeCount;

        /// <summary>
        /// 许愿消耗的货币类型
        /// </summary>
        private net.EnmMoneyType m_wishMoneyType;

        /// <summary>
        /// 下次免费许愿时间
        /// </summary>
        private int m_nextFreeWishTime;

        /// <summary>
        /// 当前累计额度
        /// </summary>
        private uint m_uiCurCumuMoneyNum;

        /// <summary>
        /// 许愿额度门槛(>=该值时才给物品)
        /// </summary>
        private uint m_uiWishValueThreshold;
        
        /// <summary>
        /// 今日总许愿次数
        /// </summary>
        private int m_iTodayWishCnt;

        /// <summary>
        /// 每天最大许愿次数
        /// </summary>
        private int m_iMaxWishCntPerDay;

        /// <summary>
        /// 服务器通知我们的：下次许愿是否是免费的（新需求）
        /// </summary>
        private net.ENMStatuaryWishFreeType m_eWishFreeType;

        /// <summary>
        /// eventWishFreeChange fires from the wishConsumeCount setter when the cost crosses zero;
        /// eventWishMoneyChanged fires after a consume-money notification or when the free-wish
        /// countdown ends.
        /// </summary>
        public event System.Action<bool> eventWishFreeChange = null;
        public event System.Action eventWishMoneyChanged = null;
        public int respectTime { get { return m_respectTime; } }
        public int maxRespectTime {  get { return m_maxRespectTime; } }
        public int leftWishTime { get { return m_leftWishTime; } }
        /// <summary>
        /// Cost of the next wish as last reported by the server; zero or below is treated as free.
        /// </summary>
        public int wishConsumeCount 
        { 
            get 
            { 
                return m_wishConsumeCount; 
            }

            // Raises eventWishFreeChange only when the value crosses the zero boundary. For
            // example, 20 to 0 raises true, 0 to 20 raises false, and 20 to 30 raises nothing. The
            // field is written after the event, so handlers still read the old value through the
            // getter.
            private set
            {
                int oldValue = m_wishConsumeCount;

                if (eventWishFreeChange != null && oldValue != value)
                {
                    if (oldValue > 0 && value <= 0)
                    {
                        eventWishFreeChange(true);
                    }
                    else if (oldValue <= 0 && value > 0)
                    {
                        eventWishFreeChange(false);
                    }
                }

                m_wishConsumeCount = value; 
            }
        }
        /// <summary>
        /// Amount sent as iConsumeNum by ReqWishStatuary. It is set from outside this class and is
        /// separate from wishConsumeCount.
        /// </summary>
        public int nextWishConsumeCount { get; set;}
        public net.EnmMoneyType wishMoneyType { get { return m_wishMoneyType; } }
        public int nextFreeWishTime { get { return m_nextFreeWishTime; } }
        public uint curCumuMoneyNum { get { return m_uiCurCumuMoneyNum; } }
        public uint wishValueThreshold { get { return m_uiWishValueThreshold; } }
        public int todayWishCnt { get { return m_iTodayWishCnt; } }
        public int maxWishCntPerDay { get { return m_iMaxWishCntPerDay; } }
        /// <summary>
        /// Setting a different value makes the open wish panel rebuild its reward list. Setting the
        /// same value does nothing beyond the assignment.
        /// </summary>
        public net.ENMStatuaryWishFreeType wishFreeType 
        {
            get
            {
                return m_eWishFreeType;
            }

            set
            {
                net.ENMStatuaryWishFreeType oldType = m_eWishFreeType;
                // The new value is stored before the panel is rebuilt, so InitRewardItemList
                // already sees it through this property.
                m_eWishFreeType = value;

                if (oldType != value)
                {
                    StatuaryWishMainPanel win = StatuaryWishMainPanel.GetStatuaryWishMainUI();
                    if (win != null)
                    {
                        win.InitRewardItemList();
                    }
                }
            }
        }
        /// <summary>
        /// A wish counts as free when the reported cost is zero or below, or when the StatuaryWish
        /// countdown timer has no time left. If the cost is positive and no timer manager is
        /// available, the result is false.
        /// </summary>
        public bool ifFree
        {
            get
            {
                bool ifFree = false;
                if (wishConsumeCount <= 0)
                {
                    ifFree = true;
                }
                else
                {
                    ITimerManager timerManager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                    if (timerManager != null)
                    {
                        float timeValue = timerManager.GetCurrLeftTime(EnmTimerID.StatuaryWish);
                        if (timeValue <= 0)
                        {
                            ifFree = true;
                        }
                    }
                }

                return ifFree;
            }
        }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Raised with the whole king-statuary response each time OnResWCKingStatuaryData rebuilds
        /// m_dicStatuaryData.
        /// </summary>
        public FastEvent<NotifyStatuatyStatusDelegate> OnStatuaryStatusChange = new FastEvent<NotifyStatuatyStatusDelegate>();

        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="data"></param>
        public delegate void NotifyStatuatyStatusDelegate(net.CSResWCKingStatuaryData data);
        /// <summary>
        /// Per-country king statuary data from the last CS_STATUARY_RES_WC_KING_DATA response,
        /// keyed by bCountryID; GetOnStatuaryDataBy reads it.
        /// </summary>
        private Dictionary<byte, net.CSOneWCKingStatuaryData> m_dicStatuaryData = new Dictionary<byte, CSOneWCKingStatuaryData>();

        // 许愿消耗物品池中的物品列表
        private List<C_WishConf> m_PayWishItemList = new List<C_WishConf>();
        // 免费许愿物品池中的物品列表
        private List<C_WishConf> m_FreeWishItemList = new List<C_WishConf>();

        /// <summary>
        /// The state stays Initializing until OnStatuaryConfLoaded finishes without error. Message
        /// handlers and dialog callbacks are already active during that time.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            _RegisterMsgHandler();
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.RespectStatuary, new NPCDialog.OnTalkActionClickedCallback(OnClickRespectTalkTreeBtn));
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.WishStatuary, new NPCDialog.OnTalkActionClickedCallback(OnClickWishTalkTreeBtn));
            // Asynchronous load; OnStatuaryConfLoaded fills the pay and free pools from the
            // records.
            BinFileLoader.LoadBinFileData<C_WishConf>("BinFile/wish/c_wish_itempool.bin", OnStatuaryConfLoaded);
        }

        /// <summary>
        /// Reverses Initialize by removing the two dialog callbacks and every network handler it
        /// registered.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.RespectStatuary);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.WishStatuary);
            _UnRegisterMsgHandler();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Builds the item list shown for a wish pool. Entries outside the hero's level window are
        /// dropped, the rest become GameProps grouped by color, and the groups are emptied in
        /// random order from PURPLE down to just above WHITE. Returns null when the props service
        /// is missing or no pool matches the type.
        /// </summary>
        public List<GameProps> GetShownGamePropsList(enmWishItemType type)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys == null)
            {
                return null;
            }

            Dictionary<EnmColorQuality, List<GameProps>> colorToGamePropsListDic = new Dictionary<EnmColorQuality, List<GameProps>>();
            List<C_WishConf> wishItemList = null;
            if (type == enmWishItemType.Pay)
            {
                wishItemList = m_PayWishItemList;
            }
            else if (type == enmWishItemType.Free)
            {
                wishItemList = m_FreeWishItemList;
            }
            if (wishItemList == null)
            {
                return null;
            }

            // The target count is the whole pool size, including entries later skipped. Since the
            // picked list can never exceed the built props, every prop in the scanned colors ends
            // up in the result. For example, 10 entries with 2 skipped and 3 purple props give 3
            // purple props in random order first.
            int itemCounnt = wishItemList.Count;

            for (int i = 0; i < wishItemList.Count; i++)
            {
                C_WishConf item = wishItemList[i];
                int heroLevel = ActorUtility.GetHeroLevel();
                // A level bound of zero means no bound on that side. With ItemMinLevel 30 and
                // ItemMaxLevel 0, a level 25 hero skips the entry and a level 90 hero keeps it.
                if( ((item.ItemMinLevel != 0 && heroLevel < item.ItemMinLevel) ||
                     (item.ItemMaxLevel !=0 && heroLevel > item.ItemMaxLevel)))
                {
                    continue;
                }
               
                GameProps props = gamePropsSys.BuildGameProps((uint)item.ItemNO);
                if (props == null)
                {
                    continue;
                }

                props.Count = item.ItemCount;
                props.SetBindStatus(0);     // 为了在Tips中判断设置好对应的绑定状态
                props.SetBindAttr(item.ItemBindType);
                // 颜色分类
                if (!colorToGamePropsListDic.ContainsKey((EnmColorQuality)props.Color))
                {
                    List<GameProps> colorList = new List<GameProps>();
                    colorList.Add(props);
                    colorToGamePropsListDic.Add((EnmColorQuality)props.Color, colorList);
                }
                else
                {
                    colorToGamePropsListDic[(EnmColorQuality)props.Color].Add(props);
                }
            }

            // 按品质从高往低随机筛选，直到达到总数
            List<GameProps> shownList = new List<GameProps>();
            // The enum is walked downward and stops before WHITE, so white props and any color
            // values outside this range never appear in the result.
            for (EnmColorQuality color = EnmColorQuality.ENM_COLOR_QUALITY_PURPLE; color > EnmColorQuality.ENM_COLOR_QUALITY_WHITE; color--)
            {
                List<GameProps> gamePropsList = null;
                colorToGamePropsListDic.TryGetValue(color, out gamePropsList);

                if (gamePropsList == null)
                {
                    continue;
                }

                // This check only ends the loop once the target is reached, which happens only
                // when every pool entry produced a prop.
                if (shownList.Count >= itemCounnt)
                {
                    break;
                }

                // Picking a random index and removing it shuffles the color bucket without
                // repeats. Removal changes the list held in the local dictionary only.
                while (shownList.Count < itemCounnt && gamePropsList.Count > 0)
                {
                    int random = UnityEngine.Random.Range(0, gamePropsList.Count);
                    shownList.Add(gamePropsList[random]);
                    gamePropsList.RemoveAt(random);
                }
            }

            return shownList;
        }

        /// <summary>
        /// Sends the respect request for the statuary resolved from m_selectedNpcId. The message is
        /// built first, but nothing is sent when no statuary data resolves.
        /// </summary>
        public void ReqRespectStatuary()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_STATUARY_REQ_CANBAI, 0u);

            CSStatuaryRoleDataInfo selectedStatuary = GetSelectedRespectStatuaryRoleInfo();
            // Returns without sending when the NPC was never mapped or no matching role data has
            // been received.
            if (selectedStatuary == null)
            {
                return;
            }

            msg.stBody.stCSReqStatuaryCanBai.dwNpcID = selectedStatuary.dwNpcID;
            msg.stBody.stCSReqStatuaryCanBai.bStatuaryType = selectedStatuary.bStatuaryType;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends a wish for the selected NPC, passing nextWishConsumeCount as the amount to spend.
        /// The result returns through OnWishStatuaryRsp and the consume-money notification.
        /// </summary>
        public void ReqWishStatuary()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_STATUARY_REQ_WISH, 0u);
            msg.stBody.stCSReqStatuaryWish.dwNpcID = m_selectedNpcId;
            msg.stBody.stCSReqStatuaryWish.iConsumeNum = nextWishConsumeCount;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Creates the scene actor for a statuary NPC, but only when server role data exists for
        /// its monster NPC ID. The actor gets an in-sight handler that re-activates its game
        /// object.
        /// </summary>
        public SceneActor GetFollowedActor(MonsterNPCEnterMapInfo npcInfo, Vector3 pos, short angle)
        {
            if (npcInfo == null)
            {
                return null;
            }

            CSStatuaryRoleDataInfo info = null;
            m_statuaryRoleDataInfoDic.TryGetValue(npcInfo.m_unMonsterNPCID, out info);
            if (info == null)
            {
                return null;
            }

            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager == null)
            {
                return null;
            }

            // The actor manager builds the statuary from the role data. RegisterActorInstEvent
            // ignores a null result.
            SceneActor statuart = actorManager.GetStatuaryActor(info, pos, angle);
            RegisterActorInstEvent(statuart);

            return statuart;
        }

        /// <summary>
        /// Returns the statuary type byte from the server data, or 0 when the NPC has no entry.
        /// </summary>
        public byte GetStatuaryType(uint npcId)
        {
            CSStatuaryRoleDataInfo roleData;
            if (m_statuaryRoleDataInfoDic.TryGetValue(npcId, out roleData))
            {
                if (roleData != null)
                {
                    return roleData.bStatuaryType;
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps the hero's country to a statuary base NPC number, 50211 through 50215 for countries
        /// 1 to 5. It returns 0 when the hero, the actor manager or a listed country is missing.
        /// GetCountryIdByStatuaryBaseNumber maps these numbers back to the same countries.
        /// </summary>
        public int GetLocalStatuaryBaseNpcId()
        {
            int statuaryNpcId = 0;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                if (hero != null)
                {
                    switch (hero.GetCountryId())
                    {
                        case ENMCountryID.ENM_CID_1:
                            statuaryNpcId = 50211;
                            break;
                        case ENMCountryID.ENM_CID_2:
                            statuaryNpcId = 50212;
                            break;
                        case ENMCountryID.ENM_CID_3:
                            statuaryNpcId = 50213;
                            break;
                        case ENMCountryID.ENM_CID_4:
                            statuaryNpcId = 50214;
                            break;
                        case ENMCountryID.ENM_CID_5:
                            statuaryNpcId = 50215;
                            break;
                    }
                }
            }

            return statuaryNpcId;
        }

        /// <summary>
        /// 王城状态雕像
        /// </summary>
        public void ReqStatuaryStatus()
        {
            // Asks the server for king statuary data; OnResWCKingStatuaryData handles the reply.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_STATUARY_REQ_WC_KING_DATA, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Returns true when any entry in the chosen pool has this item number and ItemIsImportant
        /// equal to 1. Duplicate entries are all checked, so one flagged entry is enough.
        /// </summary>
        public bool IsImportItem(int itemID, bool isFree)
        {
            List<C_WishConf> wishItemList = null;
            if (isFree)
            {
                wishItemList = m_FreeWishItemList;
            }
            else
            {
                wishItemList = m_PayWishItemList;
            }

            if(wishItemList == null)
            {
                return false;
            }
            int itemCount = wishItemList.Count;

            for (int i = 0; i < wishItemList.Count; i++)
            {
                C_WishConf item = wishItemList[i];
                if (item.ItemNO != itemID)
                {
                    continue;
                }
                if (item.ItemIsImportant == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the dropped coins once their deadline passes. The deadline must be positive
        /// because -1 marks that no clear is scheduled.
        /// </summary>
        public void Update()
        {
            if(m_IsDropOn)
            {
                if(m_ClearDropCoinsTime > 0.0f && Time.realtimeSinceStartup > m_ClearDropCoinsTime)
                {
                    ClearDrops();
                }
            }
        }

        #region 协议处理
        /// <summary>
        /// Server statuary role data keyed by NPC ID, the per-country non-emperor statuaries, and
        /// the client mapping from NPC serial ID to NPC number filled by MapStatuaryBaseIdToNumber.
        /// </summary>
        private Dictionary<uint, CSStatuaryRoleDataInfo> m_statuaryRoleDataInfoDic = new Dictionary<uint, CSStatuaryRoleDataInfo>();
        private Dictionary<ENMCountryID, CSStatuaryRoleDataInfo> m_KingsStatuaryInfoDic = new Dictionary<ENMCountryID, CSStatuaryRoleDataInfo>();
        private Dictionary<uint, uint> m_npcIdToNumberDic = new Dictionary<uint, uint>();

        /// <summary>
        /// Replaces the role-data tables with the statuary list from a server notification. Each
        /// entry is indexed by NPC ID. It goes into the per-country table unless its attributes
        /// mark it as emperor, in which case it becomes m_emperorStatuaryInfo.
        /// </summary>
        private void OnNotifyUpdateStatuaryInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            if (m_statuaryRoleDataInfoDic == null)
            {
                m_statuaryRoleDataInfoDic = new Dictionary<uint, CSStatuaryRoleDataInfo>();
            }
            else
            {
                // Both tables are cleared first, so statuaries missing from this notification
                // disappear. m_emperorStatuaryInfo is not cleared and keeps its old value when no
                // emperor is in the list.
                m_statuaryRoleDataInfoDic.Clear();
            }

            if (m_KingsStatuaryInfoDic == null)
            {
                m_KingsStatuaryInfoDic = new Dictionary<ENMCountryID, CSStatuaryRoleDataInfo>();
            }
            else
            {
                m_KingsStatuaryInfoDic.Clear();
            }

            // bCount decides how many array entries are read, regardless of the array's length.
            byte statuaryCount = msg.stBody.stCSNotifyStatuaryRoleDataInfo.bCount;
            for (int i = 0; i < statuaryCount; ++i)
            {
                CSStatuaryRoleDataInfo info = msg.stBody.stCSNotifyStatuaryRoleDataInfo.astStatuaryRoleDetailInfo[i];
                if (info != null)
                {
                    // Dictionary.Add throws on a repeated NPC ID within one notification.
                    m_statuaryRoleDataInfoDic.Add(info.dwNpcID, info);

                    ENMCountryID countryId = ENMCountryID.ENM_CID_INVALID;
                    // The country comes from the first COUNTRY_ID attribute's byte value. Without
                    // one, it stays ENM_CID_INVALID.
                    for (int j = 0; j < info.stHeroAttrInfo.bTotal; j++)
                    {
                        if (info.stHeroAttrInfo.astAttr[j].nType == (int)EnmAttrType.ENM_ATTR_TYPE_COUNTRY_ID)
                        {
                            countryId = (ENMCountryID)info.stHeroAttrInfo.astAttr[j].stValue.bValue;
                            break;
                        }
                    }

                    // Emperor status comes from the first ISEMPEROR attribute, and only an integer
                    // value of 1 counts.
                    bool isEmperor = false;
                    for (int j = 0; j < info.stHeroAttrInfo.bTotal; j++)
                    {
                        if (info.stHeroAttrInfo.astAttr[j].nType == (int)EnmAttrType.ENM_ATTR_TYPE_ISEMPEROR)
                        {
                            isEmperor = (info.stHeroAttrInfo.astAttr[j].stValue.iValue == 1) ? true : false;
                            break;
                        }
                    }
                    
                    // 排除皇上
                    if (!isEmperor)
                    {
                        // The first non-emperor statuary seen for a country wins. Entries with no
                        // country attribute share the INVALID key, so only the first of them is
                        // kept.
                        if (!m_KingsStatuaryInfoDic.ContainsKey(countryId))
                        {
                            m_KingsStatuaryInfoDic.Add(countryId, info);
                        }
                    }
                    else
                    {
                        m_emperorStatuaryInfo = info;
                    }
                }
            }
        }

        /// <summary>
        /// When the respect request succeeds, plays the respect effect at the statuary actor's root
        /// dummy and then the sound event. The sound plays even if the actor, effect manager or
        /// player port is missing.
        /// </summary>
        private void OnRespectStatuaryRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResStatuaryCanBai crsp = msg.stBody.stCSResStatuaryCanBai;
            if (crsp.iResult == 0)
            {
                // 播放膜拜特效
                IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (actorMgr != null)
                {
                    SceneActor statuary = actorMgr.GetActorByID((int)crsp.dwNpcID);
                    if (statuary != null)
                    {
                        IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                        if (effectMgr != null)
                        {
                            // The effect level of detail is taken from the statuary actor before
                            // the effect is created on its root dummy object.
                            int effLOD = EffectManager.GetActorEffectLOD(statuary, false);
                            PlayerPort heroPort = statuary.playerPort;
                            if(heroPort != null)
                            {
                                GameObject dummyRoot = heroPort.GetDummyObject(eDummyPoint.DM_ROOT);
                                effectMgr.CreateEffect(CAN_BAI_EFFECT_ID, effLOD, true, dummyRoot, false);
                            }
                        }
                    }
                }
                Singleton<AudioManager>.Instance.PlayEvent(68);
            }
        }

        private void OnWishStatuaryRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResStatuaryWish wish = msg.stBody.stCSResStatuaryWish;
            if (wish.iResult == 0)
            {
            }
        }

        /// <summary>
        /// Applies the server's wish cost state. A free flag of 1 or 2 makes the cost zero.
        /// Otherwise the reported cost is stored and the StatuaryWish countdown is restarted with
        /// the next free time. After that, the money type, accumulated amount, threshold and daily
        /// counts are copied, and the panel and listeners are notified.
        /// </summary>
        private void OnNotifyWishConsumeMoney(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSNoitfyStatuaryWishConsumeMoney noitfy = msg.stBody.stCSNoitfyStatuaryWishConsumeMoney;
            // Assigning through the property refreshes the wish panel's reward list whenever the
            // free type changes.
            wishFreeType = (net.ENMStatuaryWishFreeType)noitfy.bIsNextWishFree;
            // Values 1 and 2 both mean the next wish is free. The existing countdown and
            // m_nextFreeWishTime are left untouched in that case.
            if (noitfy.bIsNextWishFree == 2 || noitfy.bIsNextWishFree == 1)
            {
                this.wishConsumeCount = 0;
            }
            else
            {
                this.wishConsumeCount = noitfy.iConsumeNum;
                m_nextFreeWishTime = noitfy.iNextWishFreeTime;
                ITimerManager timerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if(timerManager != null)
                {
                    // The old timer is removed before registering, so repeated notifications leave
                    // one StatuaryWish countdown. _OnWishCountDownEnd runs when it reaches zero.
                    timerManager.UnRegisterTimer(EnmTimerID.StatuaryWish);
                    timerManager.RegistCountDownTimer(EnmTimerID.StatuaryWish, _OnWishCountDownEnd, null, m_nextFreeWishTime);
                }
            }
            m_wishMoneyType = (net.EnmMoneyType)noitfy.bConsumeType;
            m_uiCurCumuMoneyNum = noitfy.dwCumuMoneyNum;
            m_uiWishValueThreshold = noitfy.dwResThreshold;
            m_iTodayWishCnt = noitfy.iTodayWishNum;
            m_iMaxWishCntPerDay = noitfy.iMaxWishNumPerDay;

            // The panel is updated after all fields are copied so it shows the new values
            // together.
            StatuaryWishMainPanel win = StatuaryWishMainPanel.GetStatuaryWishMainUI();
            if (win != null)
            {
                win.UpdateWishInfo();
            }

            if (eventWishMoneyChanged != null)
            {
                eventWishMoneyChanged();
            }
        }

        /// <summary>
        /// When the free-wish countdown ends, marks the free type as CD, refreshes the panel and
        /// money listeners, and then zeroes the cost.
        /// </summary>
        private void _OnWishCountDownEnd(object para)
        {
            wishFreeType = net.ENMStatuaryWishFreeType.ENM_STATUARY_WISH_FREE_TYPE_CD;
            StatuaryWishMainPanel win = StatuaryWishMainPanel.GetStatuaryWishMainUI();
            if (win != null)
            {
                win.UpdateWishInfo();
            }

            if (eventWishMoneyChanged != null)
            {
                eventWishMoneyChanged();
            }
            // The cost is zeroed only after the panel and listeners run, so they still read the
            // previous cost. The setter then raises eventWishFreeChange(true) if the previous cost
            // was positive.
            wishConsumeCount = 0;
        }

        /// <summary>
        /// Stores today's respect count and the daily maximum exactly as the server sends them.
        /// </summary>
        private void OnNotifyRespectNum(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSNoitfyStatuaryCanBaiNum canBaiInfo = msg.stBody.stCSNoitfyStatuaryCanBaiNum;
            m_respectTime = canBaiInfo.iCanbaiNumToday;
            m_maxRespectTime = canBaiInfo.iMaxCanbaiNumOneday;
        }

        /// <summary>
        /// 收到王城状态雕像回包
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnResWCKingStatuaryData(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // The response is cloned with its current version before its entries are indexed. A
            // null result leaves the old table and fires no event.
            net.CSResWCKingStatuaryData wisRsp = SysUtl.Clone<net.CSResWCKingStatuaryData>(ref msg.stBody.stCSResWCKingStatuaryData, net.CSResWCKingStatuaryData.CURRVERSION);
            if (wisRsp != null)
            {
                m_dicStatuaryData.Clear();
                for (int i = 0; i < wisRsp.bCount; i++)
                {
                    if (wisRsp.astWCKingStatuaryData[i] != null)
                    {
                        // Entries are keyed by bCountryID; Dictionary.Add throws if one response
                        // repeats a country.
                        m_dicStatuaryData.Add(wisRsp.astWCKingStatuaryData[i].bCountryID, wisRsp.astWCKingStatuaryData[i]);
                    }
                }

                if (OnStatuaryStatusChange != null)
                {
                    OnStatuaryStatusChange.Invoke(wisRsp);
                }
            }
        }
        /// <summary>
        /// 王城需求：雕像掉落金币
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifyWCKingStatuaryDrop(CSMsgResult result, CSPKG msg)
        {
            // A drop notification only spawns coins; ShowDrops decides from the current scene
            // whether anything appears.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            ShowDrops();
        }
        #endregion 协议处理

        #region private method
        /// <summary>
        /// Binds each statuary command ID from the game server to its handler. Every entry here has
        /// a matching entry in _UnRegisterMsgHandler, and the two lists must be changed together.
        /// </summary>
        private void _RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_NOTIFY_UPDATE_STATUARY_INFO,
                                                              new MsgProcessCallback(OnNotifyUpdateStatuaryInfo),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_CANBAI,
                                                              new MsgProcessCallback(OnRespectStatuaryRsp),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_WISH,
                                                              new MsgProcessCallback(OnWishStatuaryRsp),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_NOTIFY_WISH_CONSUME_MONEY,
                                                              new MsgProcessCallback(OnNotifyWishConsumeMoney),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_NOTIFY_CANBAI_NUM,
                                                              new MsgProcessCallback(OnNotifyRespectNum),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_WC_KING_DATA,
                                                              new MsgProcessCallback(OnResWCKingStatuaryData),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_NOTIFY_WC_KING_DROP,
                                                              new MsgProcessCallback(OnNotifyWCKingStatuaryDrop),
                                                              eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_NOTIFY_UPDATE_STATUARY_INFO,
                                                              new MsgProcessCallback(OnNotifyUpdateStatuaryInfo),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_CANBAI,
                                                              new MsgProcessCallback(OnRespectStatuaryRsp),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_WISH,
                                                              new MsgProcessCallback(OnWishStatuaryRsp),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_NOTIFY_WISH_CONSUME_MONEY,
                                                              new MsgProcessCallback(OnNotifyWishConsumeMoney),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_NOTIFY_CANBAI_NUM,
                                                              new MsgProcessCallback(OnNotifyRespectNum),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_RES_WC_KING_DATA,
                                                              new MsgProcessCallback(OnResWCKingStatuaryData),
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_STATUARY_NOTIFY_WC_KING_DROP,
                                                              new MsgProcessCallback(OnNotifyWCKingStatuaryDrop),
                                                              eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// On a load error or a null record list, it logs and returns, and the service stays in
        /// Initializing. Otherwise it rebuilds both wish pools from the records and marks the
        /// service Initialized.
        /// </summary>
        private void OnStatuaryConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                Debug.Error("读取的雕像配置记录条数为0");
                return;
            }

            // Pools are cleared before refilling, so a repeated load replaces their contents
            // rather than adding to them.
            m_PayWishItemList.Clear();
            m_FreeWishItemList.Clear();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_WishConf item = listLoadedBinData[i] as C_WishConf;
                if(item != null)
                {
                    // PROP_POOL records form the pay pool and FREE_POOL records the free pool.
                    // Records of any other type or class are ignored.
                    if (item.ItemType == (int)enmStatuaryPoolType.PROP_POOL)
                    {
                        m_PayWishItemList.Add(item);
                    }
                    else if(item.ItemType == (int)enmStatuaryPoolType.FREE_POOL)
                    {
                        m_FreeWishItemList.Add(item);
                    }
                }
            }

            _OnBinLoaded();
        }

        private void _OnBinLoaded()
        {
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Handles the respect choice in an NPC dialog. It records the NPC, opens the respect UI if
        /// statuary data resolves, and otherwise shows a no-emperor or no-king message. The dialog
        /// is closed in every case.
        /// </summary>
        private void OnClickRespectTalkTreeBtn(NPCActor npcActor, uint nEventID1, string strEventValue1,
                                            uint nEventID2, string strEventValue2, uint nEventID3,
                                            string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == (uint)eClientTalkKey.Respect)
            {
                // Must be set before GetSelectedRespectStatuaryRoleInfo, which looks the NPC up
                // through this field.
                m_selectedNpcId = (uint)npcActor.serialID;

                CSStatuaryRoleDataInfo info = GetSelectedRespectStatuaryRoleInfo();
                if (info != null)
                {
                    // 打开膜拜界面
                    IUISys comp = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (comp != null)
                    {
                        comp.ReqLoadUI(UIID.UIID_STatuaryRespectUI);
                    }
                }
                else
                {
                    IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameTextMgr == null)
                    {
                        return;
                    }

                    // The emperor base number gets its own message. Other numbers are turned into
                    // a country whose name fills the no-king text.
                    if (npcActor.npcNO == EMPEROR_STATUARY_BASE_ID)
                    {
                        gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_STATUARY_RESPECT_NO_EMPEROR);
                    }
                    else
                    {
                        ENMCountryID countryId = GetCountryIdByStatuaryBaseNumber((uint)npcActor.npcNO);
                        // The custom string must be set before ShowGameText so the message can
                        // include the country name.
                        gameTextMgr.SetCustomStringData(1, CountrySys.GetCountryNameByID(countryId));
                        gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_STATUARY_RESPECT_NO_KING);
                    }
                }
            }

            // 隐藏对话框
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            // Closing the dialog runs for any event ID, not only the respect key.
            if (uiSys != null)
            {
                GameObject dlg = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (dlg != null)
                {
                    dlg.GetComponent<NPCDialog>().CloseDlg();
                }
            }
        }

        /// <summary>
        /// Handles the wish choice. It records the NPC, closes the dialog and requests the wish UI.
        /// Unlike the respect handler, other event IDs leave the dialog open.
        /// </summary>
        private void OnClickWishTalkTreeBtn(NPCActor npcActor, uint nEventID1, string strEventValue1,
                                        uint nEventID2, string strEventValue2, uint nEventID3, 
                                        string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (npcActor == null)
            {
                return;
            }

            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }
					
			if(nEventID1 == (uint)eClientTalkKey.Wish)
			{
                m_selectedNpcId = (uint)npcActor.serialID;
                GameObject dlg = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (dlg != null)
                {
                    dlg.GetComponent<NPCDialog>().CloseDlg();
                }
                
                // 打开许愿界面
                uiSys.ReqLoadUI(UIID.UIID_StatuaryWishUI);
			}
        }

        /// <summary>
        /// True when the server's role data has an entry for this NPC ID.
        /// </summary>
        public bool IsStatuaryActor(int npcId)
        {
            bool isStatuary = false;

            if (m_statuaryRoleDataInfoDic == null)
            {
                return isStatuary;
            }

            if (m_statuaryRoleDataInfoDic.ContainsKey((uint)npcId))
            {
                isStatuary = true;
            }

            return isStatuary;
        }

        /// <summary>
        /// True when the NPC's server status is ENUM_NPC_STATUS_BROKEN; unknown NPCs return false.
        /// </summary>
        public bool IsStatuaryHurt(int npcId)
        {
            CSStatuaryRoleDataInfo dataInfo;
            if (m_statuaryRoleDataInfoDic.TryGetValue((uint)npcId, out dataInfo))
            {
                if (dataInfo != null)
                {
                    return dataInfo.bStatus == (byte)net.NPCStatusType.ENUM_NPC_STATUS_BROKEN;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the NPC's server data has the WangChengKing statuary type.
        /// </summary>
        public bool IsWangChengStatuary(int npcId)
        {
            bool isWangChengStatuary = false;
            if (m_statuaryRoleDataInfoDic == null)
            {
                return isWangChengStatuary;
            }

            CSStatuaryRoleDataInfo info;
            if (m_statuaryRoleDataInfoDic.TryGetValue((uint)npcId, out info))
            {
                isWangChengStatuary = (info != null) && (info.bStatuaryType == (byte)enmStatuaryType.WangChengKing);
            }

            return isWangChengStatuary;
        }

        /// <summary>
        /// Records an NPC's number by its serial ID; the first mapping for an ID is kept and later
        /// ones are ignored. The selected-statuary lookups need this mapping to resolve
        /// m_selectedNpcId.
        /// </summary>
        public void MapStatuaryBaseIdToNumber(uint npcId, uint npcNo)
        {
            if (m_npcIdToNumberDic == null)
            {
                m_npcIdToNumberDic = new Dictionary<uint, uint>();
            }

            if (m_npcIdToNumberDic.ContainsKey(npcId))
            {
                return;
            }
            else
            {
                m_npcIdToNumberDic.Add(npcId, npcNo);
            }
        }

        /// <summary>
        /// Resolves the selected NPC to role data of type WangChengKing. The emperor base number
        /// returns the emperor data directly; any other number is turned into a country, and role
        /// data is searched for that country and type.
        /// </summary>
        private CSStatuaryRoleDataInfo GetWangChengKingStatuaryRoleInfo()
        {
            if (m_npcIdToNumberDic == null)
            {
                return null;
            }

            uint npcNo = 0;
            m_npcIdToNumberDic.TryGetValue(m_selectedNpcId, out npcNo);
            
            // Zero is both the TryGetValue default and the value for an unmapped NPC, so either
            // case returns null.
            if (npcNo == 0)
            {
                return null;
            }

            if (npcNo == EMPEROR_STATUARY_BASE_ID)
            {
                return m_emperorStatuaryInfo;
            }

            ENMCountryID countryId = GetCountryIdByStatuaryBaseNumber(npcNo);
            CSStatuaryRoleDataInfo result = null;
            // The search walks the dictionary's values and returns the first match. Dictionary
            // order is not defined, so if several entries match, any of them may be returned.
            foreach (CSStatuaryRoleDataInfo roleData in m_statuaryRoleDataInfoDic.Values)
            {
                if (roleData != null
                    && GetStatuaryCountryID(roleData) == countryId
                    && roleData.bStatuaryType == (byte)enmStatuaryType.WangChengKing)
                {
                    result = roleData;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the selected NPC to the role data used for respect. It uses the same number
        /// lookup and emperor shortcut as the WangCheng variant, but checks the statuary type
        /// against the country ID's byte value.
        /// </summary>
        private CSStatuaryRoleDataInfo GetSelectedRespectStatuaryRoleInfo()
        {
            if (m_npcIdToNumberDic == null)
            {
                return null;
            }

            uint npcNo = 0;
            m_npcIdToNumberDic.TryGetValue(m_selectedNpcId, out npcNo);
            if (npcNo == 0)
            {
                return null;
            }

            if (npcNo == EMPEROR_STATUARY_BASE_ID)
            {
                return m_emperorStatuaryInfo;
            }

            ENMCountryID countryId = GetCountryIdByStatuaryBaseNumber(npcNo);

            CSStatuaryRoleDataInfo result = null;
            foreach (CSStatuaryRoleDataInfo roleData in m_statuaryRoleDataInfoDic.Values)
            {
                if (roleData != null
                    && GetStatuaryCountryID(roleData) == countryId
                    && roleData.bStatuaryType == (byte)countryId)
                {
                    result = roleData;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the country name, king name and emperor flag for the selected statuary of the
        /// given type. Types other than WangChengKing and ZhongLiKing find no data.
        /// </summary>
        public void GetSelectedStatuaryInfo(enmStatuaryType statuaryType, ref string countryName, ref string kingName, ref bool isEmperor)
        {
            CSStatuaryRoleDataInfo statuaryRoleData = null;

            switch (statuaryType)
            {
                case enmStatuaryType.WangChengKing:
                    statuaryRoleData = GetWangChengKingStatuaryRoleInfo();
                    break;
                case enmStatuaryType.ZhongLiKing:
                    statuaryRoleData = GetSelectedRespectStatuaryRoleInfo();
                    break;
            }

            // With no statuary data, the values come from the hero's own country base data. If the
            // country service is missing, the ref arguments keep their incoming values.
            if (statuaryRoleData == null)
            {
                ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                if (countrySys != null)
                {
                    CountryBaseData countryBase = countrySys.GetCountryBase().GetHeroCountryBaseData();
                    countryName = CountrySys.GetCountryNameByID(countryBase.enmCountryID);
                    kingName = countryBase.strKingName;
                    isEmperor = countryBase.bEmperorFlag == 1;
                }

                return;
            }

            // kingName keeps its incoming value when the role data has no NAME attribute.
            for (int i = 0; i < statuaryRoleData.stHeroAttrInfo.bTotal; i++)
            {
                if (statuaryRoleData.stHeroAttrInfo.astAttr[i].nType == (int)EnmAttrType.ENM_ATTR_TYPE_NAME)
                {
                    kingName = StringUtility.UTF8BytesToString(ref statuaryRoleData.stHeroAttrInfo.astAttr[i].stValue.sValue);
                    break;
                }
            }

            // The emperor statuary reports an empty country name and skips the country lookup.
            if (m_emperorStatuaryInfo != null && m_emperorStatuaryInfo.dwNpcID == statuaryRoleData.dwNpcID)
            {
                countryName = string.Empty;
                isEmperor = true;
                return;
            }

            isEmperor = false;
            ENMCountryID countryId = ENMCountryID.ENM_CID_INVALID;
            for (int i = 0; i < statuaryRoleData.stHeroAttrInfo.bTotal; i++)
            {
                if (statuaryRoleData.stHeroAttrInfo.astAttr[i].nType == (int)EnmAttrType.ENM_ATTR_TYPE_COUNTRY_ID)
                {
                    countryId = (ENMCountryID)statuaryRoleData.stHeroAttrInfo.astAttr[i].stValue.bValue;
                    break;
                }
            }

            countryName = CountrySys.GetCountryNameByID(countryId);
        }

        /// <summary>
        /// Subscribes the statuary actor to its in-sight event so its game object is activated when
        /// it comes into view.
        /// </summary>
        public void RegisterActorInstEvent(SceneActor actor)
        {
            if (actor == null)
            {
                return;
            }

            actor.ActorInSightEvent.RegisterHandler(new SceneActorStageEvent(OnStatuaryActorInstEvent));
        }

        /// <summary>
        /// Writes the cloth and weapon item numbers for a statuary NPC. The emperor statuary is
        /// checked before the role-data table. Unknown NPCs leave both ref values unchanged.
        /// </summary>
        public void GetClothAndWeapon(int npcId, ref int clothId, ref int weaponId)
        {
            if (m_emperorStatuaryInfo != null && m_emperorStatuaryInfo.dwNpcID == npcId)
            {
                GetAvatarId(m_emperorStatuaryInfo, ref clothId, ref weaponId);
                return;
            }

            CSStatuaryRoleDataInfo roleData = null;
            if (m_statuaryRoleDataInfoDic == null)
            {
                return;
            }
            m_statuaryRoleDataInfoDic.TryGetValue((uint)npcId, out roleData);
            if (roleData == null)
            {
                return;
            }

            GetAvatarId(roleData, ref clothId, ref weaponId);
        }

        /// <summary>
        /// In-sight handler: re-activates the statuary's game object once the actor has a player
        /// port and a game object.
        /// </summary>
        private void OnStatuaryActorInstEvent(SceneActor actor)
        {
            if (actor == null || actor.playerPort == null)
            {
                return;
            }

            if (actor.gameObject == null)
            {
                return;
            }

            actor.gameObject.SetActive(true);
        }

        /// <summary>
        /// Reads the country from the first COUNTRY_ID attribute, or ENM_CID_INVALID when data or
        /// attribute is missing.
        /// </summary>
        private ENMCountryID GetStatuaryCountryID(CSStatuaryRoleDataInfo statuaryRoleData)
        {
            ENMCountryID countryId = ENMCountryID.ENM_CID_INVALID;
            if (statuaryRoleData != null)
            {
                for (int i = 0; i < statuaryRoleData.stHeroAttrInfo.bTotal; i++)
                {
                    if (statuaryRoleData.stHeroAttrInfo.astAttr[i].nType == (int)EnmAttrType.ENM_ATTR_TYPE_COUNTRY_ID)
                    {
                        countryId = (ENMCountryID)statuaryRoleData.stHeroAttrInfo.astAttr[i].stValue.bValue;
                        break;
                    }
                }
            }

            return countryId;
        }

        /// <summary>
        /// Scans the equipped items for the weapon and cloth grid slots where wBagType is 2 and
        /// writes their item numbers. Items not found leave the ref values as they were.
        /// </summary>
        private void GetAvatarId(CSStatuaryRoleDataInfo roleData, ref int clothId, ref int weaponId)
        {
            if (roleData == null)
            {
                return;
            }

            CSItemDetail[] items = roleData.astItemDetail;
            if (items == null)
            {
                return;
            }

            // Only the first iNum entries are read, capped at the array length. For example, an
            // array of 20 with iNum 5 reads 5 items.
            int itemCount = Mathf.Min(items.Length, roleData.iNum);
            for (int i = 0; i < itemCount; i++)
            {
                if (items[i].bGrid == (byte)MasterInvSystem.enmMasterEquip.Weapon && items[i].wBagType == 2)
                {
                    weaponId = (int)items[i].stBaseAttr.dwItemNo;
                }
                if (items[i].bGrid == (byte)MasterInvSystem.enmMasterEquip.Cloth && items[i].wBagType == 2)
                {
                    clothId = (int)items[i].stBaseAttr.dwItemNo;
                }

                // The stop test reads the ref values, so positive values passed in by the caller
                // count as already found and can end the scan early.
                if (weaponId > 0 && clothId > 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Maps both families of statuary base numbers (10326–10330 and 50211–50215) to countries
        /// 1–5. Any other number, including the emperor base number, gives ENM_CID_INVALID.
        /// </summary>
        private ENMCountryID GetCountryIdByStatuaryBaseNumber(uint npcNo)
        {
            ENMCountryID countryId = ENMCountryID.ENM_CID_INVALID;

            switch (npcNo)
            {
                case 10326:
                case 50211:
                    countryId = ENMCountryID.ENM_CID_1;
                    break;
                case 10327:
                case 50212:
                    countryId = ENMCountryID.ENM_CID_2;
                    break;
                case 10328:
                case 50213:
                    countryId = ENMCountryID.ENM_CID_3;
                    break;
                case 10329:
                case 50214:
                    countryId = ENMCountryID.ENM_CID_4;
                    break;
                case 10330:
                case 50215:
                    countryId = ENMCountryID.ENM_CID_5;
                    break;
            }

            return countryId;
        }

        /// <summary>
        /// Spawns DropCoinNum coins around the local country's statuary birth point and schedules
        /// their removal after DropCoinExistTime seconds of real time. Nothing happens outside
        /// scene 8 or when any required service or spawn info is missing.
        /// </summary>
        private void ShowDrops()
        {
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr == null || sceneMgr.GetCurrentSceneID() != 8)
            {
                return;
            }

            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if(actorManager == null)
            {
                return;
            }

            INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
            if(npcManager == null)
            {
                return;
            }

            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if(resourceManager == null)
            {
                return;
            }

            // Only the first distribution entry of the hero country's statuary base NPC is used as
            // the drop centre.
            List<ClientNpcDistributionInfo> npcDistributionInfos = npcManager.GetNpcDistributionInfos((uint)GetLocalStatuaryBaseNpcId());
            if(npcDistributionInfos == null || npcDistributionInfos.Count <= 0 || npcDistributionInfos[0] == null)
            {
                return;
            }

            string dropCoinPath = "Resources/Actor/Others/coin.prefab";
            // The birth coordinates are scaled down by 100 before use as a scene position.
            Vector3 pos = new Vector3(npcDistributionInfos[0].iBirthPosX, npcDistributionInfos[0].iBirthPosY, npcDistributionInfos[0].iBirthPosZ) / 100;
            // The coins are created in the asynchronous load callback. If ShowDrops runs again
            // before cleanup, the new coins join the same list and the deadline is pushed back, so
            // all of them are removed together.
            resourceManager.LoadResource(dropCoinPath, typeof(GameObject), delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
            {
                if (resource == null)
                {
                    Debug.Error("加载失败{0} {1}", resourcePath, error);
                    return;
                }

                GameObject coinPrefab = resource as GameObject;
                if(coinPrefab == null)
                {
                    return;
                }

                for(int i = 0; i < DropCoinNum; ++i)
                {
                    float randomAngle = UnityEngine.Random.value * 2.0f * Mathf.PI;
                    // The radius lies between StaturyPickRadius and DropRadius, so coins land in a
                    // ring 3 to 6 units from the centre. A random value of 0.5 gives 4.5.
                    float randomRadius = StaturyPickRadius + (DropRadius - StaturyPickRadius) * UnityEngine.Random.value;
                    Vector3 coinPosition = Scene.Get3DPos(pos + new Vector3(randomRadius * Mathf.Cos(randomAngle), 0, randomRadius * Mathf.Sin(randomAngle)), 1000);
                    GameObject newCoin = UnityEngine.Object.Instantiate(coinPrefab) as GameObject;
                    
                    if(newCoin != null)
                    {
                        // The coin is kept inactive while its transform is set and is activated
                        // only once in place.
                        newCoin.SetActive(false);
                        newCoin.transform.position = coinPosition;
                        newCoin.transform.localScale = Vector3.one;
                        newCoin.transform.localRotation = Quaternion.identity;
                        newCoin.SetActive(true);
                        m_DropCoins.Add(newCoin);
                    }
                }

                // The deadline is set only after coins are created, so a failed load schedules no
                // cleanup.
                m_IsDropOn = true;
                m_ClearDropCoinsTime = Time.realtimeSinceStartup + DropCoinExistTime;
                return;
            }, null, true, false);
        }

        /// <summary>
        /// Destroys every spawned coin that still exists, empties the list and clears the deadline.
        /// Calling it with no active drop does nothing.
        /// </summary>
        private void ClearDrops()
        {
            if(m_IsDropOn)
            {
                for(int i = 0; i < m_DropCoins.Count; ++i)
                {
                    if(m_DropCoins[i] != null)
                    {
                        GameObject.Destroy(m_DropCoins[i]);
                    }
                }

                m_IsDropOn = false;
                m_DropCoins.Clear();
                m_ClearDropCoinsTime = -1.0f;
            }
        }

        /// <summary>
        /// Returns the stored king statuary data for a country ID, or null when the last response
        /// had none for it.
        /// </summary>
        public net.CSOneWCKingStatuaryData GetOnStatuaryDataBy(byte countryID)
        {
            net.CSOneWCKingStatuaryData data = null;
            if (m_dicStatuaryData != null)
            {
                if (m_dicStatuaryData.TryGetValue(countryID, out data))
                {
                }
            }
            return data;
        }

        #endregion private method
    }
}
