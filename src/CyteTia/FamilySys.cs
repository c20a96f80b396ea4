/*
 * Keeps the client's view of the player's family. It registers handlers for server family messages
 * and copies each family snapshot into a FamilyData cache and into the member, building and
 * activity managers. It loads the family config tables from binary files and works out red-point
 * flags, which it pushes to listeners through events. Initialize must run first: it registers the
 * network handlers, requests the table loads whose callbacks fill the config lists, and hooks the
 * hero's attribute event; UnInitialize undoes this. Membership depends only on a nonzero family
 * GID, which SetFamilyInfo sets and ClearFamilyInfo zeroes. CalRedPoint recomputes every red-point
 * property and raises an event only when a value differs from its cached previous value.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using UnityEngine;


namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// All family state lives in instance fields of this singleton. Initialize and UnInitialize
    /// bracket every network handler and hero attribute hook this class adds.
    /// </summary>
    public class FamilySys : Singleton<FamilySys>, IInitializeable, IFamilySys
    {
        /// <summary>
        /// A fixed cap of 100 kept as a constant; maxMemberNum instead derives the member limit
        /// from the family level through the building manager.
        /// </summary>
        public const int MAX_FAMILY_MEMBER_NUM = 100;

        #region 事件
        /// <summary>
        /// Raised only at the end of OnNotifyJoinFamily, after SetFamilyInfo and CalRedPoint have
        /// run, so listeners already see the new family data; onLeaveFamily is raised after
        /// ClearFamilyInfo and CalRedPoint.
        /// </summary>
        public event Action onEnterFamily; // 进入家族事件
        public event Action onLeaveFamily; // 离开家族事件

        /// <summary>
        /// Raised by OnNotifyFamilyMemberUpdate after the member manager has applied the change and
        /// the TaiChang slot list has been rebuilt, carrying the raw operation type and member
        /// detail from the message.
        /// </summary>
        public event Action<net.ENMFamilyMemberUpdateOp, net.ClientFamilyMemberDetail> onFamilyMemberUpdate; // 家族成员数据更新
        /// <summary>
        /// Raised once for each attribute pair in an OnNotifyFamilyInfoUpdate message, after the
        /// cache is patched, with the raw attribute type as an int; types that hit the default
        /// branch are raised too.
        /// </summary>
        public event Action<int, net.FamilyBaseAttrValue> onFamilyDataChanged;
        /// <summary>
        /// Raised by _OnNotifyNewApplier after the member manager's applier flag is set and before
        /// CalRedPoint recomputes badges.
        /// </summary>
        public event Action onNotifyNewApplyer; // 有新的申请加入的

        /// <summary>
        /// Raised only by the ifHasNewAnnouncement setter, and only when the flag really changes
        /// while m_bReleaseAnnouncement is false.
        /// </summary>
        public event Action<bool> eventNewFamilyAnnouncement;

        /// <summary>
        /// Raised by OnResGetRecruitList with a freshly built list, even when the server sent no
        /// entries.
        /// </summary>
        public event Action<List<RecruitPlayerInfo>> onGetRecruitList;

        /// <summary>
        /// Shared by the family list response, which passes the page number from the message, and
        /// the name search response, which always passes page 0.
        /// </summary>
        public event Action<List<FamilyBriefInfo>,byte> onGetFamilyList; // 通知家族列表改变

        /// <summary>
        /// Raised at the end of every _refreshTaiChangeOfficalListData call, after the slot list
        /// has been rebuilt, sorted and handed to the member manager.
        /// </summary>
        public event Action eventOnFamilyTaiChangDataChanged;
        /// <summary>
        /// Each of the seven red-point events from here on is raised by CalRedPoint only when its
        /// property's value differs from the matching m_bOld... field; the welfare event is also
        /// raised directly by _OnResGetFamilyStarInfo.
        /// </summary>
        public event Action<bool> eventOnFamilyRedPointChange; // 家族红点状态改变
        public event Action<bool> eventOnInfoRedPointChange; // 信息红点状态改变
        public event Action<bool> eventOnActRedPointChange; // 活动红点状态改变
        public event Action<bool> eventOnWelfareRedPointChange; // 福利红点状态改变
        public event Action<bool> eventOnManageRedPointChange; // 管理红点状态改变
        public event Action<bool> eventOnBattleRedPointChange; // 对战红点状态改变
        public event Action<bool> eventOnTaiChangRedPointChange;//太常府设置的红点状态改变
        /// <summary>
        /// Raised by _OnResGetFamilyStarInfo only when FamilyStarDataHasNewUpdate reports that a
        /// compared field differs from the cached star info.
        /// </summary>
        public event Action eventFamilyStarInfoUpdate; //家族升星详情更新
        //专门用来通知对战红点的事件
        private FastEvent<Action<bool, int>> m_EventFamilyBattleRedPointStatChange = new FastEvent<Action<bool, int>>();
        /// <summary>
        /// Exposes the FastEvent so listeners can subscribe; InvokeFamilyBattleRedPointEvent fires
        /// it with a show flag and an id.
        /// </summary>
        public FastEvent<Action<bool, int>> eventFamilyBattleRedPointStatChange
        {
            get { return m_EventFamilyBattleRedPointStatChange; }
        }
        #endregion

        #region 成员
        /// <summary>
        /// Reset to null by Initialize and assigned directly from the message body in
        /// _OnResGetTaiChangFamilyOfficalInfo, unlike the treasury responses, which go through
        /// SysUtl.Clone.
        /// </summary>
        private net.CSResGetTaiChgFamilyOfficialInfo m_stTaiChgFamilyOfficialInfo = null;
        /// <summary>
        /// Cache of the current family's attributes. SetFamilyInfo clears and refills it, and
        /// OnNotifyFamilyInfoUpdate patches single fields.
        /// </summary>
        private FamilyData m_stFamilyData = new FamilyData();
        /// <summary>
        /// Zero means the hero has no family; IfHasFamily and every red-point getter that checks
        /// membership rely on this one value.
        /// </summary>
        private ulong m_ullFamilyGID = 0;

        /// <summary>
        /// While true, FamilyStarIsHasHelpPoint always returns false, which suppresses the
        /// help-point badge.
        /// </summary>
        private bool m_FamilyStarHelpMemOpend = false;

        /// <summary>
        /// The activity manager is created here but only initialized once the activity table
        /// finishes loading in _OnFamilyActBinLoaded.
        /// </summary>
        private FamilyActManager m_kFamilyActMgr = new FamilyActManager();
        /// <summary>
        /// Holds the self record, the normal member list and the new-applier flag; ClearFamilyInfo
        /// empties it.
        /// </summary>
        private FamilyMemberMgr m_kMemberMgr = new FamilyMemberMgr();

        /// <summary>
        /// Initialized and uninitialized together with this service; it also supplies the member
        /// limit per family level and the manor and building state.
        /// </summary>
        private FamilyBuildingMgr m_kFamilyBuildingMgr = new FamilyBuildingMgr();

        /// <summary>
        /// Init loads its permission config in Initialize; IfHasRight itself goes through
        /// FamilyRightMgr.Instance rather than this field.
        /// </summary>
        private FamilyRightMgr m_kFamilyRightMgr = new FamilyRightMgr();

        private FamilyElephantMgr m_kFamilyElephantMgr = new FamilyElephantMgr();
        /// <summary>
        /// Returns the same instance that SetFamilyInfo and the attribute update handler write
        /// building levels and manor state into.
        /// </summary>
        public FamilyBuildingMgr GetFamilyBuildingMgr()
        {
            return m_kFamilyBuildingMgr;
        }

        // 表格数据
        private Dictionary<int, bralevan.FamilyActUIConf> m_dicFamilyActConfDic = new Dictionary<int, bralevan.FamilyActUIConf>();// 玩家活动配置表
        /// <summary>
        /// The same activity rows as the dictionary, kept in file order for listing.
        /// </summary>
        private List<bralevan.FamilyActUIConf> m_lstFamilyActConfList = new List<bralevan.FamilyActUIConf>();// 家族活动配置表
        /// <summary>
        /// Also the source of the star-up open level that GetFamilyEquipStarUpOpenLevel finds by
        /// welfare ID.
        /// </summary>
        private List<bralevan.FamilyWelfareUIConf> m_lstFamilyWelfareConfList = new List<bralevan.FamilyWelfareUIConf>();// 家族福利配置表
        private List<bralevan.FamilyBattleUIConf> m_lstFamilyBattleConfList = new List<bralevan.FamilyBattleUIConf>();// 家族对战配置表
        /// <summary>
        /// Sorted by PosID after load; _refreshTaiChangeOfficalListData reads it row by row to
        /// create the TaiChang slots.
        /// </summary>
        private List<bralevan.C_FamilyTaiChangeOfficialConfig> m_listFamilyTaiChangeOfficialConfig = new List<bralevan.C_FamilyTaiChangeOfficialConfig>();
        /// <summary>
        /// Rebuilt from the config on every refresh; the member manager receives it by ref so it
        /// can fill in slot owners.
        /// </summary>
        public List<FamilyTaiChangeOfficalData> m_listFamilyTaiChangeOfficalData = new List<FamilyTaiChangeOfficalData>();

        /// <summary>
        /// The string tables returned alongside each loaded table; each stays null until its load
        /// succeeds.
        /// </summary>
        private BinStringTable m_familyActBinStringTable;
        private BinStringTable m_familyWelfareBinStringTable;
        private BinStringTable m_familyTaiChangeOfficialConfigTable = null;
        private BinStringTable m_familyBattleBinStringTable;
        /// <summary>
        /// The treasury details and buy-fund record caches are mutually exclusive: each response
        /// handler stores its own clone and nulls the other.
        /// </summary>
        private net.CSRspGetFamilyTreasuryDetails m_familyTreasuryDetails;
        private net.CSRspGetBuyFundRecord m_familyBuyFundRecord;
        private net.CSRspGetFamilyTreasuryAssignInfo m_familyTreasuryAssignInfo;

        /// <summary>
        /// Set to Initialized at the end of Initialize and to Shutdown at the start of
        /// UnInitialize.
        /// </summary>
        protected CyteTia.Framework.eServiceState m_eServiceState;
        #endregion

        #region 属性

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public net.CSResGetTaiChgFamilyOfficialInfo stTaiChangFamilyOfficalInfo
        {
            get { return m_stTaiChgFamilyOfficialInfo; }
        }

        public ulong familyGID
        {
            get { return m_ullFamilyGID; }
        }

        /// <summary>
        /// Written by outside code; while true, FamilyStarIsHasHelpPoint reports no help point.
        /// </summary>
        public bool FamilyHelpMemOpend
        {
            set { m_FamilyStarHelpMemOpend = value; }
            get { return m_FamilyStarHelpMemOpend; }
        }

        public FamilyData familyData
        {
            get { return m_stFamilyData; }
        }

        /// <summary>
        /// Counted by the member manager from the members SetFamilyInfo and member updates have
        /// added.
        /// </summary>
        public int totalMemberNum
        {
            get { return m_kMemberMgr.GetTotalMemberNum(); }
        }

        /// <summary>
        /// Looked up from the current btFamilyLevel each time it is read, so it follows level
        /// changes from attribute updates with no extra bookkeeping.
        /// </summary>
        public int maxMemberNum
        {
            get { return m_kFamilyBuildingMgr.GetFamilyMaxMemberNumByLevel(m_stFamilyData.btFamilyLevel); }
        }

        public FamilyActManager familyActMgr
        {
            get { return m_kFamilyActMgr; }
        }

        public FamilyRightMgr familyRightMgr
        {
            get { return m_kFamilyRightMgr; }
        }

        public FamilyElephantMgr familyElephantMgr
        {
            get { return m_kFamilyElephantMgr; }
        }


        /// <summary>
        /// Null when the member manager holds no self record, for example after ClearFamilyInfo.
        /// </summary>
        public FamilyMemberInfo selfFamilyMemberInfo
        {
            get
            {
                FamilyMemberMgr.SelfFamilyInfo stSelfInfo = m_kMemberMgr.GetSelfFamilyInfo();

                if (stSelfInfo != null)
                    return stSelfInfo.stSelfData;

                return null;
            }
        }

        public List<bralevan.FamilyActUIConf> lstFamilyActConfList
        {
            get { return m_lstFamilyActConfList; }
        }

        public BinStringTable familyActBinStringTable
        {
            get { return m_familyActBinStringTable; }
        }

        public List<bralevan.FamilyWelfareUIConf> lstFamilyWelfareConfList
        {
            get { return m_lstFamilyWelfareConfList; }
        }

        public BinStringTable familyWelfareBinStringTable
        {
            get { return m_familyWelfareBinStringTable; }
        }

        public BinStringTable familyTaiChangeOfficialConfigTable
        {
            get { return m_familyTaiChangeOfficialConfigTable; }
        }

        public List<bralevan.FamilyBattleUIConf> lstFamilyBattleConfList
        {
            get { return m_lstFamilyBattleConfList; }
        }

        public List<bralevan.C_FamilyTaiChangeOfficialConfig> listFamilyTaiChangeOfficialConfig
        {
            get { return m_listFamilyTaiChangeOfficialConfig; }
        }

        public List<FamilyTaiChangeOfficalData> listFamilyTaiChangeOfficalData
        {
            get { return m_listFamilyTaiChangeOfficalData; }
        }

        public BinStringTable familyBattleBinStringTable
        {
            get { return m_familyBattleBinStringTable; }
        }

        public net.CSRspGetFamilyTreasuryDetails familyTreasuryDetails
        {
            get { return m_familyTreasuryDetails; }
        }

        public net.CSRspGetBuyFundRecord familyBuyFundRecord
        {
            get { return m_familyBuyFundRecord; }
        }

        public net.CSRspGetFamilyTreasuryAssignInfo familyTreasuryAssignInfo
        {
            get { return m_familyTreasuryAssignInfo; }
        }

        /// <summary>
        /// Backed by the member manager's flag. Setting it does not call CalRedPoint, so red-point
        /// events reflect a change only on the next recompute.
        /// </summary>
        public bool ifHasNewApplier
        {
            set { m_kMemberMgr.m_bNewApplier = value; }
            get { return (m_kMemberMgr.m_bNewApplier); }
        }

        /// <summary>
        /// Starts as CAN_NOT_GET and is set from bRankAward in SetFamilyInfo and from RANK_AWARD
        /// attribute updates; ClearFamilyInfo does not reset it.
        /// </summary>
        private net.EnmFamilyActAwardStat m_eRankAwardStat = net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_CAN_NOT_GET; // 排名奖励领取状态
        public net.EnmFamilyActAwardStat rankAwardStat
        {
            get { return m_eRankAwardStat; }
        }

        /// <summary>
        /// Changes only through ALLOCFUND_AWARD attribute updates, each of which also calls
        /// CalRedPoint.
        /// </summary>
        private net.EnmFamilyActAwardStat m_eAllocFundAwardStat = net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_CAN_NOT_GET; // 活动经费奖励
        public net.EnmFamilyActAwardStat allocFundAwardStat
        {
            get { return m_eAllocFundAwardStat; }
        }

        /// <summary>
        /// Null until the first star equip notification arrives; afterwards it holds a clone of the
        /// message body, which FamilyStarDataHasNewUpdate compares with each new message.
        /// </summary>
        private net.CSNotifyFamilyStarEquipInfo m_starEquipInfo = null;

        public net.CSNotifyFamilyStarEquipInfo FamilstarEquipInfo
        {
            get { return m_starEquipInfo; }
        }
        /// <summary>
        /// Starts at -1 × 5 × 60 = -300; within this class it is only stored and returned through
        /// OneKeyHelpLastTime.
        /// </summary>
        private float m_EquipStarLastTime = -1.0f * 5.0f * 60.0f;
        public float OneKeyHelpLastTime
        {
            get { return m_EquipStarLastTime; }
            set {m_EquipStarLastTime=value;}
        }
        /// <summary>
        /// True when the hero can still offer help. The allowed number of helps is
        /// MaxOfferHelpTimes from the limit table, or 5 if that table is not loaded, and the helps
        /// already given are subtracted from it. Example: max 5 and iHelpedNum 3 leave 2, so true;
        /// iHelpedNum 5 leaves 0, so false. It returns false early when the help-member flag is set
        /// or no star info has arrived.
        /// </summary>
        public bool FamilyStarIsHasHelpPoint()
        {
            if(FamilyHelpMemOpend)
            {
                return false;
            }
            if(FamilstarEquipInfo==null)
            {
                return false;
            }
            int fullhelpTimes=5;
            int residue=0;
            pelnelix.FamilyStarLImitConf f_l=GetFamilLimitConf();
            if(f_l!=null)
            {
                fullhelpTimes=f_l.MaxOfferHelpTimes;
            }
            residue=fullhelpTimes-FamilstarEquipInfo.iHelpedNum;
            if(residue>0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the hero's level with the welfare table's open level; with no matching welfare
        /// row the threshold falls back to 31.
        /// </summary>
        private bool FamilyStarFuliHasOpen()
        {
            if (ActorUtility.GetHeroLevel() >=GetFamilyEquipStarUpOpenLevel())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A linear scan of the welfare rows for the EquipStarHelper welfare ID that returns that
        /// row's iOpenLevel. The literal 31 is returned when there is no list or no matching row,
        /// which includes the time before the welfare table has loaded.
        /// </summary>
        private int GetFamilyEquipStarUpOpenLevel()
        {
            if(lstFamilyWelfareConfList==null)
            {
                return 31;
            }
            for(int i=0;i<lstFamilyWelfareConfList.Count;++i)
            {
                  bralevan.FamilyWelfareUIConf conf=lstFamilyWelfareConfList[i];
                  if(conf.iWelfareID==(int)eFamilyWelfareType.EquipStarHelper)
                  {
                        return conf.iOpenLevel;
                  }
            }
            return 31;
        }
        /// <summary>
        /// Decides the star-up badge in a fixed order. With no star info it is false; if the free
        /// up-star was already used today, or every slot is at 12 stars, it is false; with no star
        /// equipment registered (GID 0) it is true. Otherwise it is true only when bHelperNum
        /// reaches the CostHelpValue for the item's current star and type. Example: star 5 needs 3
        /// helpers, so bHelperNum 3 gives true and 2 gives false; a missing rate row gives false.
        /// </summary>
        public bool FamilyStarNeedShowRedPoint()
        {
            if(FamilstarEquipInfo==null)
            {
                return false;
            }
            if(FamilyTodayHasFreeUpStar())
            {
                return false;
            }
            if(AllEquipIs12Star())
            {
                return false;
            }
            if(FamilstarEquipInfo.stOwnStarEquip.ullItemGID==0)
            {
                return true;
            }

            // Looks up the base attributes of the registered star item by item number to learn
            // where it is worn.
            ClientEquipBaseInfo tabledate=GamePropsSys.Instance.GetPropsEquipBaseAttrByItemID(FamilstarEquipInfo.stOwnStarEquip.dwItemNo);
            int equipType=(int)enmFamilyEquipType.equipType_Common;
            // A wear position in the inclusive range from BAG_WING_GRID_WEAPON to
            // BAG_WING_GRID_RING2 makes the item the ride type in the rate table; any other
            // position keeps the common type.
            if(tabledate.WearPos>=(int)net.EnmActorBagGridTypeMax.BAG_WING_GRID_WEAPON&&tabledate.WearPos<=(int)net.EnmActorBagGridTypeMax.BAG_WING_GRID_RING2)
            {    
                equipType=(int)enmFamilyEquipType.equipType_Ride;
            }

            pelnelix.FamilyStarRateConf c=GetFmilyStarInfo(FamilstarEquipInfo.stOwnStarEquip.iStar,equipType);
            if(c!=null)
            {
                if(FamilstarEquipInfo.bHelperNum>=c.CostHelpValue)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True only if every equip bag slot from 0 through BAG_EQUIP_GRID_RING2 and every ride bag
        /// slot from 0 through RIDE_GRID_CLOTH holds equipment whose bCurrStar is at least 12. An
        /// empty slot, a missing star attribute or a missing props service makes it false, so a
        /// hero with any slot empty never counts as fully starred.
        /// </summary>
        private bool AllEquipIs12Star()
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys );
            if (gamePropsSys == null)
            {
                return false;
            }
            int checkStar=12;
            for(int i=0;i<(int)net.EnmActorBagGridMax.BAG_EQUIP_GRID_RING2+1;++i)
            {
                GamePropsEquip equip = gamePropsSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                if(equip==null)
                {
                    return false;
                }
                if(equip.m_kCSEquipAddStarAttr==null)
                {
                    return false;
                }
                if(equip.m_kCSEquipAddStarAttr.bCurrStar<checkStar)
                {
                    return false;
                }
            }
            for(int i=0;i<(int)net.EnmRideGridType.RIDE_GRID_CLOTH+1;++i)
            {
                GamePropsEquip equip = gamePropsSys.GetProps(net.EnmBagType.BAG_TYPE_RIDE, i) as GamePropsEquip;
                if(equip==null)
                {
                    return false;
                }
                if(equip.m_kCSEquipAddStarAttr==null)
                {
                    return false;
                }
                if(equip.m_kCSEquipAddStarAttr.bCurrStar<checkStar)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Reports whether the last recorded up-star counts as today. No star info or a zero
        /// timestamp gives false. If local now is not past the stamp, the result is true. Once now
        /// is past it, the result is true only when the absolute gap between the stamp and server
        /// time is under one day and the stamp's day-of-month matches local now.
        /// </summary>
        public bool FamilyTodayHasFreeUpStar()
        {
            if(FamilstarEquipInfo==null)
            {
                return false;
            }
            if(FamilstarEquipInfo.iAddStarTimestamp==0)
            {
                return false;
            }
            // Builds the Unix epoch in local time, which the timestamp offset is added to.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
            string time = FamilstarEquipInfo.iAddStarTimestamp.ToString();
            // Appending seven zeros multiplies the seconds by 10,000,000, which turns them into
            // DateTime ticks (100 ns each). Example: stamp 100 becomes 1,000,000,000 ticks, which
            // is 100 seconds after the epoch.
            long lTime = long.Parse(time + "0000000");
            TimeSpan toNow = new TimeSpan(lTime); 
            DateTime targetDt = startTime.Add(toNow);
            DateTime serverTime= TimeUtility.GetDateTime((int)(NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr)));
            // The gap is measured against server time, while the "already past" test below uses
            // the local clock.
            TimeSpan gap= targetDt.Subtract(serverTime);
            TimeSpan fixGap=gap.Duration();
            if(DateTime.Now>targetDt)
            {     
                  DateTime now=DateTime.Now;
                  // Duration() makes the gap non-negative, so Days <= 0 means it is under one day.
                  // The day check compares only day-of-month values.
                  if(fixGap.Days<=0 && fixGap.Hours<24 && now.Day==targetDt.Day)
                  {
                      
                  }
                  else
                  {
                        return false;
                  }
            }
            return true;
        }

        /// <summary>
        /// Filled in file order by _OnFamilyEquipStarLoaded; GetFmilyStarInfo returns the first row
        /// matching a star and type, so with duplicate pairs the earliest row wins.
        /// </summary>
        List<pelnelix.FamilyStarRateConf> m_lstFamilyStarConfList = new List<pelnelix.FamilyStarRateConf>();
        public List<pelnelix.FamilyStarRateConf> FamilyStarConfList
        {
            get { return m_lstFamilyStarConfList; }
        }

        /// <summary>
        /// When true, the next assignment to ifHasNewAnnouncement that changes the flag clears both
        /// flags instead of storing the value, and no event or red-point recompute follows.
        /// </summary>
        public bool m_bReleaseAnnouncement = false;       // 是否发布家族告示
        private bool m_bIfHasNewAnnoucement = false;
        /// <summary>
        /// Acts only on a real change. Example: stored false, release flag false, set true, so it
        /// stores true, runs CalRedPoint and raises eventNewFamilyAnnouncement(true). With the
        /// release flag true, the same assignment leaves both flags false and raises nothing.
        /// </summary>
        public bool ifHasNewAnnouncement
        {
            set
            {
                if (m_bIfHasNewAnnoucement != value)
                {
                    if(m_bReleaseAnnouncement)
                    {
                        m_bReleaseAnnouncement = false;
                        m_bIfHasNewAnnoucement = false;
                    }
                    else
                    {
                        m_bIfHasNewAnnoucement = value;
                        CalRedPoint();

                        if (eventNewFamilyAnnouncement != null)
                        {
                            eventNewFamilyAnnouncement(value);
                        }
                    }
                   
                }
            }

            get { return m_bIfHasNewAnnoucement; }
        }



        /// <summary>
        /// The last main-button value CalRedPoint emitted; it starts false, so a first true result
        /// raises the event.
        /// </summary>
        private bool m_bOldRedPointStat = false;
        /// <summary>
        /// With no family this returns true. With a family the first check that hits wins: new
        /// applier, an award waiting in one of four activities, rank award, fund award, new
        /// announcement, a vacant TaiChang post, the star-up badge once its level is reached, the
        /// family PK system's battle flag, and last the Lua data system's own answer.
        /// </summary>
        public bool ifHasMainUIFamilyBtnRedPoint
        {
            get
            {
                if(IfHasFamily())                           // 如果有家族要检查各种子系统的状态
                {
                    if (ifHasNewApplier)                    // 检查是否有新的家族申请人
                        return true;

                    // Each of the TaoNi, TengShe, YangMa and ZhongZhi activities counts only when
                    // the manager has it and its awardStat is HAS_AWARD; a missing activity is
                    // skipped.
                    FamilyActBase stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.TaoNi);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.TengShe);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.YangMa);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.ZhongZhi);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    if (m_eRankAwardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)     // 检查是否有奖励排名
                        return true;

                    if (m_eAllocFundAwardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD) // 检查是否可以领取活动经费奖励
                        return true;

                    if (m_bIfHasNewAnnoucement)
                        return true;

                    if (ifHasTaiChangeOfficalPosSet)
                        return true;

                    // The star badge needs both the data condition and the open level, so a hero
                    // below the level sees no badge even when helpers are available.
                    if (FamilyStarNeedShowRedPoint() && FamilyStarFuliHasOpen())
                        return true;

                    // The PK system can be absent from the kernel; then its check is skipped and
                    // the Lua call that follows decides the remaining case.
                    IFamilyPKSys familyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

                    if (familyPKSys != null && familyPKSys.IfFamilyBattleRed)
                        return true;

                    // 检查其它的子系统红点状态

                    if (LuaScriptMgr.Instance.InvokeFunc<bool, string,string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasMainUIFamilyBtnRedPoint"))
                        return true;
                }
                else
                {
                    // The no-family branch lights the main family button unconditionally.
                    return true;
                }


                return false;
            }
        }
        private bool m_bOldInfoRedPoint = false;
        /// <summary>
        /// With a family, only the announcement flag decides and Lua is not asked; without a
        /// family, only the Lua data system's answer counts.
        /// </summary>
        public bool ifHasInfoRedPoint
        {
            get
            {
                if (IfHasFamily())                                  // 检查家族信息红点状态
                {
                    return ifHasNewAnnouncement;
                }

                if (LuaScriptMgr.Instance.InvokeFunc<bool, string,string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasInfoRedPoint"))
                    return true;

                return false;
            }
        }

        private bool m_bOldTaiChangOfficalPosSetStatus = false;
        /// <summary>
        /// Only the family master can get this badge. It is true if any post-1 slot has no owner,
        /// or if the high-post count still exceeds the number of occupied slots with a post above
        /// 1. Example: a count of 3 with 2 such occupied slots leaves 1, so true; with 3 occupied
        /// it leaves 0, so false.
        /// </summary>
        public bool ifHasTaiChangeOfficalPosSet
        {
            get
            {
                if (!IfHasFamily())                 // 还没有家族直接返回FALSE
                    return false;

                if (GetHeroOfficialPos() != net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER) // 不是家族长直接返回FALSE
                    return false;

                // The limit comes from the count stored by SetFamilyInfo and is lowered once per
                // occupied slot with a post above 1.
                int postNum = m_stFamilyData.bMaxTaiChgOfficialHighPosNum;

                for (int i = 0; i < listFamilyTaiChangeOfficalData.Count; ++i)
                {
                    if (listFamilyTaiChangeOfficalData[i].m_iPos == 1 && listFamilyTaiChangeOfficalData[i].m_ullOwnerRoleID == 0)
                        return true;

                    if (listFamilyTaiChangeOfficalData[i].m_iPos > 1 && listFamilyTaiChangeOfficalData[i].m_ullOwnerRoleID != 0)
                        --postNum;
                }

                if (postNum > 0)
                    return true;

                return false;
            }
        }

        private bool m_bOldActRedPoint = false;
        /// <summary>
        /// False without a family, with no Lua call. With one, it checks the same four activity
        /// awards as the main button, then the activity manager's own badge test, then Lua.
        /// </summary>
        public bool ifHasActRedPoint
        {
            get
            {
                if (IfHasFamily())                                  // 检查家族活动红点状态
                {
                    FamilyActBase stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.TaoNi);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.TengShe);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.YangMa);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    stFamActBased = m_kFamilyActMgr.GetActByID(enmFamilyActID.ZhongZhi);

                    if (stFamActBased != null && stFamActBased.awardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                    {
                        return true;
                    }

                    if (m_kFamilyActMgr.NeedShowFamilyActRedPoint())
                        return true;

                    if (LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasActRedPoint"))
                        return true;
                }

                return false;
            }
        }

        private bool m_bOldWelfareRedPoint = false;
        /// <summary>
        /// Has no family check. It tests the rank award, then the fund award, and, once the star
        /// feature's level is reached, the help point or the star-up badge, then Lua.
        /// </summary>
        public bool ifHasWelfareRedPoint
        {
            get
            {
                if (m_eRankAwardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)     // 检查是否有奖励排名
                    return true;

                if (m_eAllocFundAwardStat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD) // 检查是否可以领取活动经费奖励
                    return true;

                if(FamilyStarFuliHasOpen())
                {
                    if(FamilyStarIsHasHelpPoint())
                    {
                        return true;
                    }
                    if (FamilyStarNeedShowRedPoint())
                    {
                        return true;
                    }
                }

                // 检查其它子系统，家族福利红点状态

                if (LuaScriptMgr.Instance.InvokeFunc<bool, string,string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasWelfareRedPoint"))
                    return true;

                return false;
            }
        }

        private bool m_bOldManageRedPoint = false;
        /// <summary>
        /// The applier flag comes first, then the Lua data system; there is no family check.
        /// </summary>
        public bool ifHasManageRedPoint
        {
            get
            {
                if (ifHasNewApplier)                             // 检查是否有新的申请者
                    return true;

                if (LuaScriptMgr.Instance.InvokeFunc<bool, string,string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasManageRedPoint"))
                    return true;

                return false;
            }
        }

        private bool m_bOldBattleRedPoint = false;
        /// <summary>
        /// The family PK system's battle flag when that system is registered, otherwise the Lua
        /// data system decides.
        /// </summary>
        public bool ifHasBattleRedPoint
        {
            get
            {
                IFamilyPKSys familyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

                if (familyPKSys != null && familyPKSys.IfFamilyBattleRed)
                    return true;

                if (LuaScriptMgr.Instance.InvokeFunc<bool, string,string>("YlmCallSysFunc", false, "YlmGameDataSystem", "IfHasBattleRedPoint" ))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Delegates to the building manager, whose manor state is set from the family info and
        /// from MANOR_STAT updates.
        /// </summary>
        public bool inManor
        {
            get { return (m_kFamilyBuildingMgr.inManor); }
        }

        public uint uiServiceLevel { get; set; }

        #endregion

        #region 服务器消息处理

        /// <summary>
        /// 初始化服务
        /// </summary>
        public void Initialize()
        {
            // Handlers are registered before any table load is requested. From here on, replies
            // such as the family info response are handled by the matching method in this class.
            RegisterFamilyMsgHandlers();         // 注册处理消息

            // Drops any TaiChang official info kept from an earlier session.
            m_stTaiChgFamilyOfficialInfo = null;

            if (m_kFamilyBuildingMgr != null)
                m_kFamilyBuildingMgr.Initialize();

            m_kFamilyRightMgr.Init();           // 初始化家族权限配置表

            m_kFamilyElephantMgr.Init();        // 家族仙舆初始化

            // Each load hands its rows, string table and error to the named callback; on error the
            // callback logs and leaves its list as it was. The activity manager is initialized
            // only in the activity table's callback.
            BinFileLoader.LoadBinFileData<bralevan.FamilyActUIConf>("BinFile/family/c_family_act_ui_conf.bytes", _OnFamilyActBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.FamilyWelfareUIConf>("BinFile/family/c_family_welfare_ui_conf.bytes", _OnFamilyWelfareBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.FamilyBattleUIConf>("BinFile/family/c_family_battle_ui_conf.bytes", _OnFamilyBattleBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.C_FamilyTaiChangeOfficialConfig>("BinFile/family/c_family_taichangfengguan.bytes", _onFamilyTaiChangeOfficalBinLoaded);

            BinFileLoader.LoadBinFileData<pelnelix.FamilyStarRateConf>("BinFile/family/C_family_star_rate.bin", _OnFamilyEquipStarLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.FamilyStarLImitConf>("BinFile/family/C_family_star_limit.bin", _OnFamilyStarLimitLoaded);
            BinFileLoader.LoadBinFileData<bralevan.FamilyTitleConf>("BinFile/family/c_family_title_conf.bytes", _OnFamilyTitleConfLoaded);
            // The state is set after the loads are requested; it does not wait for their
            // callbacks.
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();

                if (hero != null)
                {
                    // Unregistering before registering leaves exactly one subscription even when
                    // Initialize runs again for the same hero. There is no hook when no hero
                    // exists yet.
                    hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroAttrChange);
                    hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroAttrChange);
                }
            }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void UnInitialize()
        {
            // The state is marked Shutdown before anything is torn down; the handlers and the
            // activity award subscription are removed next.
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
            UnRegisterFamilyMsgHandlers();          // 反注册处理消息
            if (m_kFamilyBuildingMgr != null)
                m_kFamilyBuildingMgr.UnInitialize();
            // Removes the subscription that _OnFamilyActBinLoaded added, before the activity
            // manager is uninitialized.
            m_kFamilyActMgr.eventOnFamilyActAwardChange -= _OnActAwardChange;
            m_kFamilyElephantMgr.UnInit();
            m_kFamilyActMgr.UnInit();

            m_kFamilyRightMgr.UnInit();

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();

                if (hero != null)
                {
                    hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroAttrChange);
                }
            }
        }
        /// <summary>
        /// On a level change it requests star base info whenever the new level is at or above the
        /// open level, so every level-up past the threshold sends a request, not just the first
        /// one. Example: open level 31, going from 30 to 31 sends one, and so does 31 to 32.
        /// </summary>
        private void OnHeroAttrChange(int type, int iold, int inew)
        {
            if (type == (int)AttributeDefine.level)
            {
                if(GetFamilyEquipStarUpOpenLevel()<=inew)
                {
                    FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();
                }
            }
        }
        /// <summary>
        /// Replaces the star rate list with the loaded rows in file order; on error the old list
        /// stays.
        /// </summary>
        private void _OnFamilyEquipStarLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                 Debug.Error(error);
                 return;
            }
            m_lstFamilyStarConfList.Clear();
            int iCount = listLoadedBinData.Count;
            for (int i = 0; i < iCount; i++)
            {
                pelnelix.FamilyStarRateConf conf = listLoadedBinData[i] as pelnelix.FamilyStarRateConf;
                m_lstFamilyStarConfList.Add(conf);
            }
        }
        /// <summary>
        /// Holds only the first row of the limit table; it stays null when the table is empty or
        /// fails, and FamilyStarIsHasHelpPoint then uses 5 as the help cap.
        /// </summary>
        pelnelix.FamilyStarLImitConf m_FmilyStarLimitConf=null;
        private void _OnFamilyStarLimitLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                 Debug.Error(error);
                 return;
            } 
            if(listLoadedBinData.Count>0)
            {
                m_FmilyStarLimitConf = listLoadedBinData[0] as pelnelix.FamilyStarLImitConf;
            }
            
        }
        /// <summary>
        /// 家族行为表读取完成回调
        /// </summary>
        private void _OnFamilyActBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
 
            // Both activity collections are cleared first, so a reload replaces them rather than
            // appending; the dictionary's Add still throws on a repeated activity ID within one
            // load.
            int iCount = listLoadedBinData.Count;
            m_dicFamilyActConfDic.Clear();
            m_lstFamilyActConfList.Clear();
 
            for (int i = 0; i < iCount; i++)
            {
                bralevan.FamilyActUIConf conf = listLoadedBinData[i] as bralevan.FamilyActUIConf;

                m_dicFamilyActConfDic.Add(conf.iActID, conf);
                m_lstFamilyActConfList.Add(conf);
            }
            // The activity manager is initialized only after the config rows and string table are
            // in place, and its award changes are routed to _OnActAwardChange so that they
            // recompute red points.
            m_familyActBinStringTable = binStringTable;
            m_kFamilyActMgr.Init();
            m_kFamilyActMgr.eventOnFamilyActAwardChange += _OnActAwardChange;
        }

        /// <summary>
        /// 家族福利表读取完成回调
        /// </summary>
        private void _OnFamilyWelfareBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            
            // The welfare rows are replaced wholesale; GetFamilyEquipStarUpOpenLevel reads them on
            // each call, so the new open level applies at once.
            int iCount = listLoadedBinData.Count;
            m_lstFamilyWelfareConfList.Clear();
            
            for (int i = 0; i < iCount; i++)
            {
                bralevan.FamilyWelfareUIConf conf = listLoadedBinData[i] as bralevan.FamilyWelfareUIConf;

                m_lstFamilyWelfareConfList.Add(conf);
            }

            m_familyWelfareBinStringTable = binStringTable;
        }

        private void _onFamilyTaiChangeOfficalBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // The TaiChang config is replaced and then sorted, so the slots built from it come out
            // grouped by PosID; slots already built are rebuilt only on the next refresh.
            int iCount = listLoadedBinData.Count;
            m_listFamilyTaiChangeOfficialConfig.Clear();

            for (int i = 0; i < iCount; i++)
            {
                bralevan.C_FamilyTaiChangeOfficialConfig conf = listLoadedBinData[i] as bralevan.C_FamilyTaiChangeOfficialConfig;

                listFamilyTaiChangeOfficialConfig.Add(conf);
            }

            // Posts are ordered by ascending PosID. Equal IDs keep no fixed order.
            listFamilyTaiChangeOfficialConfig.Sort(_sortTaiChangOffical);

            m_familyTaiChangeOfficialConfigTable = binStringTable;
        }

        /// <summary>
        /// Ascending order by PosID: 1 when the left ID is larger, -1 when it is smaller, 0 when
        /// they are equal.
        /// </summary>
        private int _sortTaiChangOffical(bralevan.C_FamilyTaiChangeOfficialConfig l, bralevan.C_FamilyTaiChangeOfficialConfig r)
        {
            if (l.PosID > r.PosID)
                return 1;
            if (l.PosID < r.PosID)
                return -1;
            return 0;
        }

        /// <summary>
        /// 家族对战表读取完成回调
        /// </summary>
        private void _OnFamilyBattleBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // The battle UI rows replace the previous ones; they are only stored and returned
            // through lstFamilyBattleConfList.
            int iCount = listLoadedBinData.Count;
            m_lstFamilyBattleConfList.Clear();

            for (int i = 0; i < iCount; i++)
            {
                bralevan.FamilyBattleUIConf conf = listLoadedBinData[i] as bralevan.FamilyBattleUIConf;

                m_lstFamilyBattleConfList.Add(conf);
            }

            m_familyBattleBinStringTable = binStringTable;
        }

        /// <summary>
        /// 家族称谓表读取完成回调
        /// </summary>
        private void _OnFamilyTitleConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Titles are keyed by iLevel with Add, so a repeated level throws; rows that are not
            // FamilyTitleConf are skipped.
            m_bstFamilyTitleConf = binStringTable;
            m_dicFamilyTitleConf.Clear();
            int iCount = listLoadedBinData.Count;

            for (int i = 0; i < iCount; i++)
            {
                bralevan.FamilyTitleConf conf = listLoadedBinData[i] as bralevan.FamilyTitleConf;

                if (conf != null)
                {
                    m_dicFamilyTitleConf.Add(conf.iLevel, conf);
                }
            }
        }
        #endregion

        #region 服务器消息处理

        /// <summary>
        /// 註冊服務器消息處理
        /// </summary>
        private void RegisterFamilyMsgHandlers()
        {
            // Each command ID maps to a handler with the (CSMsgResult, CSPKG) signature, and every
            // handler returns at once unless the result is NoError.
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FAMILY_INFO, OnResGetFamilyInfo);           // 查询自己家族信息的回包
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE, OnNotifyFamilyInfoUpdate);         // 家族属性同步包
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_MEMBER_UPDATE, OnNotifyFamilyMemberUpdate);       // 家族内成员属性同步
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LEAVE_FAMILY, OnNotifyLeaveFamily);         // 主动离开家族记过通知
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FAMILY_LIST, OnResGetFamilyList);         // 获取家族列表回包 
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CREATE_FAMILY, OnResCreateFamily);           // 创建家族回包 
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RECRUIT_LIST, OnResGetRecruitList);        // 获取招募列表回包 
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_RECRUIT_INVITE, OnNotifyRecruitInvite);      // 招募邀请通知
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_JOIN_FAMILY, OnNotifyJoinFamily);          // 加入家族成功通知
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_FAMILY_TREASURY_DETAILS, _OnResGetFamilyTreasuryDetails);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_SEARCH_FAMILY_BY_NAME, _OnResSearchFamilyByName);          // 按名字搜索家族回包
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_BUY_FUND_RECORD, _OnResGetFamilyBuyFundRecord);          // 获取购买经费记录
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NEW_APPLIER, _OnNotifyNewApplier);          // 有新的申请者通知
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_TAICHG_FAMILY_OFFICIAL_INFO, _OnResGetTaiChangFamilyOfficalInfo);          // 获取太常府官职信息
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_PERSON_SALARY_INFO, _OnResPersonSalaryInfo);          // 获取个人当前工资信息
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FAMILY_GOODS_INFO, _OnResFamilyGoodsInfo);              // 获取家族物资信息
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_USE_FAMILY_GOODS, _OnResDonateFamilyGoods);        // 捐赠物资
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_FAMILY_TREASURY_ASSIGN_INFO, _OnResGetFamilyTreasuryAssginInfo);  // 获取分配家族财富记录信息
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_STAR_EQUIP_INFO, _OnResGetFamilyStarInfo);  // 家族升星信息
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_STAR_EQUIP_VALUE_FULL, _OnResFamilyStarFull);  // 升星已满通知
           
        }

        /// <summary>
        /// 解除服务器消息处理
        /// </summary>
        private void UnRegisterFamilyMsgHandlers()
        {
            // Removes the handlers RegisterFamilyMsgHandlers added, using the same command IDs and
            // delegates.
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FAMILY_INFO, OnResGetFamilyInfo);               // 查询自己家族信息的回包
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE, OnNotifyFamilyInfoUpdate);             // 家族属性同步包
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_MEMBER_UPDATE, OnNotifyFamilyMemberUpdate);           // 家族内成员属性同步
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LEAVE_FAMILY, OnNotifyLeaveFamily);             // 主动离开家族记过通知
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FAMILY_LIST, OnResGetFamilyList);             // 获取家族列表回包 
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CREATE_FAMILY, OnResCreateFamily);              // 创建家族回包 
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RECRUIT_LIST, OnResGetRecruitList);            // 获取招募列表回包 
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_RECRUIT_INVITE, OnNotifyRecruitInvite);          // 招募邀请通知
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_JOIN_FAMILY, OnNotifyJoinFamily);              // 加入家族成功通知
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_FAMILY_TREASURY_DETAILS, _OnResGetFamilyTreasuryDetails);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_SEARCH_FAMILY_BY_NAME, _OnResSearchFamilyByName);// 按名字搜索家族回包
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NEW_APPLIER, _OnNotifyNewApplier);          // 有新的申请者通知
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_PERSON_SALARY_INFO, _OnResPersonSalaryInfo);          // 获取个人当前工资信息
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FAMILY_GOODS_INFO, _OnResFamilyGoodsInfo);              // 获取家族物资信息
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_USE_FAMILY_GOODS, _OnResDonateFamilyGoods);        // 捐赠物资
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_FAMILY_TREASURY_ASSIGN_INFO, _OnResGetFamilyTreasuryAssginInfo);  // 获取分配家族财富记录信息
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_STAR_EQUIP_INFO, _OnResGetFamilyStarInfo);  // 家族升星信息
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMILY_STAR_EQUIP_VALUE_FULL, _OnResFamilyStarFull);  // 升星已满通知

        }

        /// <summary>
        /// 清理家族信息
        /// </summary>
        private void ClearFamilyInfo()
        {
            // Zeroing the GID is what makes IfHasFamily false. Red points are not recomputed here;
            // OnNotifyLeaveFamily calls CalRedPoint afterwards, and SetFamilyInfo refills
            // everything right after calling this.
            m_ullFamilyGID = 0;

            m_stFamilyData.Clear();

            m_kMemberMgr.ClearMemberInfo();

            m_kFamilyActMgr.Clear();
        }

        /// <summary>
        /// Ignores which activity changed and to what state; any award change triggers a full
        /// recompute.
        /// </summary>
        private void _OnActAwardChange(enmFamilyActID id, net.EnmFamilyActAwardStat stat)
        {
            CalRedPoint();
        }

        /// <summary>
        /// Evaluates the seven badge properties in turn and raises each one's event only on a
        /// transition, then stores the new value. Example: the main button was false and an applier
        /// arrives, so the event fires with true and the cache becomes true; a second call in the
        /// same state fires nothing. The getters may call into Lua, so each call costs several
        /// script invocations.
        /// </summary>
        public void CalRedPoint()
        {
            bool ifHasRedPoint = ifHasMainUIFamilyBtnRedPoint;
            if (ifHasRedPoint != m_bOldRedPointStat)
            {
                if (eventOnFamilyRedPointChange != null)
                {
                    eventOnFamilyRedPointChange(ifHasRedPoint);
                }
                m_bOldRedPointStat = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasInfoRedPoint;
            if (ifHasRedPoint != m_bOldInfoRedPoint)
            {
                if (eventOnInfoRedPointChange != null)
                {
                    eventOnInfoRedPointChange(ifHasRedPoint);
                }
                m_bOldInfoRedPoint = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasActRedPoint;
            if (ifHasRedPoint != m_bOldActRedPoint)
            {
                if (eventOnActRedPointChange != null)
                {
                    eventOnActRedPointChange(ifHasRedPoint);
                }
                m_bOldActRedPoint = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasWelfareRedPoint;
            if (ifHasRedPoint != m_bOldWelfareRedPoint)
            {
                if (eventOnWelfareRedPointChange != null)
                {
                    eventOnWelfareRedPointChange(ifHasRedPoint);
                }
                m_bOldWelfareRedPoint = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasManageRedPoint;
            if (ifHasRedPoint != m_bOldManageRedPoint)
            {
                if (eventOnManageRedPointChange != null)
                {
                    eventOnManageRedPointChange(ifHasRedPoint);
                }
                m_bOldManageRedPoint = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasBattleRedPoint;
            if (ifHasRedPoint != m_bOldBattleRedPoint)
            {
                if (eventOnBattleRedPointChange != null)
                {
                    eventOnBattleRedPointChange(ifHasRedPoint);
                }
                m_bOldBattleRedPoint = ifHasRedPoint;
            }
            ifHasRedPoint = ifHasTaiChangeOfficalPosSet;
            if (ifHasRedPoint!= m_bOldTaiChangOfficalPosSetStatus)
            {
                if (eventOnTaiChangRedPointChange != null)
                {
                    eventOnTaiChangRedPointChange(ifHasRedPoint);
                }
                m_bOldTaiChangOfficalPosSetStatus = ifHasRedPoint;
            }    
        }
        /// <summary>
        /// 从服务器数据中设置家族信息到缓存
        /// </summary>
        /// <param name="stFamilyInfo">服务器家族信息</param>
        private void SetFamilyInfo(net.ClientFamilyInfo stFamilyInfo)
        {
            // Clearing first removes members and activity data of any earlier family before the
            // new snapshot is copied in.
            ClearFamilyInfo();

            m_stFamilyData.szFamilyName = StringUtility.UTF8BytesToString(ref stFamilyInfo.szName);     // 家族名字
            m_ullFamilyGID = stFamilyInfo.ullFamilyGID;                                // 家族全球唯一GID
            m_stFamilyData.btFamilyLevel = stFamilyInfo.bLevel;                       // 家族等级
            m_stFamilyData.iFamilyFund = stFamilyInfo.iFamilyFund;                   // 家族经费
            m_stFamilyData.iProsperityDegree = stFamilyInfo.iProsperityDegree;             // 家族繁荣度
            m_stFamilyData.btRecruitStat = stFamilyInfo.bRecruitStat;                   // 招募状态
            m_stFamilyData.iApplyLevel = stFamilyInfo.iJoinLevelLimit;                 // 家族申请等级限制
            m_stFamilyData.szFamilyAnnouncement = StringUtility.UTF8BytesToString(ref stFamilyInfo.szAnnouncement);      // 家族公告
            m_stFamilyData.iTreasuryMoney = stFamilyInfo.iTreasuryMoney; // 家族财富
            m_stFamilyData.uiMaintainFund = stFamilyInfo.uMaintainFund;
            m_stFamilyData.szMasterName = StringUtility.UTF8BytesToString(ref stFamilyInfo.szMasterRoleName);   // 族长名字
            m_stFamilyData.ullMasterRoleID = stFamilyInfo.ullMasterRoleID;     // 族长的roleID
            m_stFamilyData.bMaxTaiChgOfficialHighPosNum = stFamilyInfo.bMaxTaiChgOfficialHighPosNum;
            m_stFamilyData.bMaxTaiChgOfficialNormalPosNum = stFamilyInfo.bMaxTaiChgOfficialNormalPosNum;
            // Rank is stored one-based: 0 becomes 1 and 4 becomes 5, while any negative value
            // becomes 0.
            if (stFamilyInfo.iRank >= 0)
            {
                m_stFamilyData.iRank = stFamilyInfo.iRank + 1;  // 排名
            }
            else
            {
                m_stFamilyData.iRank = 0;
            }
            m_stFamilyData.iOccupyMapID = stFamilyInfo.iOccupyMapID;                               // 占领的地图ID
            m_eRankAwardStat = (net.EnmFamilyActAwardStat)stFamilyInfo.bRankAward;                                // 排名奖励领取状态

            // The hero's own record is set first, then wMemberNum entries are added from the
            // member array as normal members.
            m_kMemberMgr.SetSelfFamilyInfo(stFamilyInfo.stSelfData);
     
            for (int i = 0; i < stFamilyInfo.stFamilyMemberList.wMemberNum; ++i)                                  // 更新普通家族成员
            {           
                m_kMemberMgr.AddNormalFamilyMember(stFamilyInfo.stFamilyMemberList.astMemberList[i]);   
            }

            // Rebuilt only after the level and members are set, since the slot counts depend on
            // the level and the member manager receives the new slots.
            _refreshTaiChangeOfficalListData();

            if (m_kFamilyBuildingMgr != null)
            {
                // Any nonzero byte allows degrading buildings. The four building levels are
                // written by building type.
                m_kFamilyBuildingMgr.bCanDegradeBuilding = stFamilyInfo.bCanDegradeBuilding == 0 ? false : true;
                m_kFamilyBuildingMgr.SetFamilyManorState(stFamilyInfo.iManorState);
                m_kFamilyBuildingMgr.SetFamilyBuildingLevel((int)eFamilyBuilding.BUILD_SWORN, stFamilyInfo.bSwornLevel);
                m_kFamilyBuildingMgr.SetFamilyBuildingLevel((int)eFamilyBuilding.BUILD_ARMY, stFamilyInfo.bArmyLevel);
                m_kFamilyBuildingMgr.SetFamilyBuildingLevel((int)eFamilyBuilding.BUILD_FARM, stFamilyInfo.bFarmLevel);
                m_kFamilyBuildingMgr.SetFamilyBuildingLevel((int)eFamilyBuilding.BUILD_RANCH, stFamilyInfo.bRanchLevel);
            }
        }

        /// <summary>
        /// For each config row whose PosNumByLevel array is at least as long as the family level,
        /// it creates PosNumByLevel[level - 1] empty slots with that row's post ID, name and title.
        /// Example: level 3 with counts {1, 2, 4} creates 4 slots; at level 4 that row is skipped.
        /// The slots are then sorted and handed to the member manager by ref.
        /// </summary>
        private void _refreshTaiChangeOfficalListData()                            // 设置太常府数据
        {
            m_listFamilyTaiChangeOfficalData.Clear();

            for (int i = 0; i < listFamilyTaiChangeOfficialConfig.Count; ++i)
            {
                if (m_stFamilyData.btFamilyLevel <= listFamilyTaiChangeOfficialConfig[i].PosNumByLevel.Length)
                {
                    int iPosNum = listFamilyTaiChangeOfficialConfig[i].PosNumByLevel[m_stFamilyData.btFamilyLevel - 1];
                    for (int m = 0; m < iPosNum; ++m)
                    {
                        FamilyTaiChangeOfficalData tdata = new FamilyTaiChangeOfficalData();
                        tdata.Clear();
                        tdata.m_iPos = listFamilyTaiChangeOfficialConfig[i].PosID;
                        tdata.m_strPosName = StringUtility.UTF8BytesToString(ref (listFamilyTaiChangeOfficialConfig[i].PosName));
                        tdata.m_iTitleID = listFamilyTaiChangeOfficialConfig[i].TitleID;
                        listFamilyTaiChangeOfficalData.Add(tdata);
                    }
                }
            }

            // Sorting by post ID puts post 1 first, which ifHasTaiChangeOfficalPosSet and
            // listeners read in order.
            listFamilyTaiChangeOfficalData.Sort(_sortTaiChangeOfficalData);

            // Passed by ref so the member manager works on this same list when it assigns owners
            // to slots.
            m_kMemberMgr.SetFamilyMemberTaiChangeOfficalInfo(ref m_listFamilyTaiChangeOfficalData);

            // Runs the full CalRedPoint only when the TaiChang vacancy state differs from the last
            // emitted value.
            if (m_bOldTaiChangOfficalPosSetStatus != ifHasTaiChangeOfficalPosSet)
                CalRedPoint();

            if (eventOnFamilyTaiChangDataChanged != null)
                eventOnFamilyTaiChangDataChanged();
        }

        /// <summary>
        /// The same ascending rule as the config comparator, applied to built slots by m_iPos.
        /// </summary>
        private int _sortTaiChangeOfficalData(FamilyTaiChangeOfficalData m1, FamilyTaiChangeOfficalData m2)
        {
            if (m1.m_iPos > m2.m_iPos)
                return 1;
            if (m1.m_iPos < m2.m_iPos)
                return -1;
            return 0;
        }


        /// <summary>
        /// Checks three conditions in order, each with its own game text: the hero has a family,
        /// has reached the star feature's level, and the named player is a member. An empty or null
        /// name fails the member check silently. Only then is the star UI loaded, with the name
        /// passed along for OnUILoadSucc.
        /// </summary>
        public void OpenFamilyStarHelpHyperlink(string playerName)
        {
           if(IfHasFamily()==false)
           {
               IGameTextManager w_gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
               w_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_NO_FAMILY);
               return;
           }
          if(FamilyStarFuliHasOpen()==false)
          {
               IGameTextManager w_gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
               w_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_STAR_LEVEL_LIMITE);
               return;
          }
          if(m_kMemberMgr.IsContainHeroByName(playerName)==false)
          {
              if(string.IsNullOrEmpty(playerName)==false)
              {
                  IGameTextManager w_gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                  w_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_ROLE_NO_FAMILY);
              }
              return;
          }
          IUISys w_uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
          if (w_uiSys != null)
          {
              // The player name goes in as the load parameter, and OnUILoadSucc casts it back to a
              // string.
              w_uiSys.ReqLoadUI(UIID.UIID_FamilyStarMainUI, OnUILoadSucc, playerName, UILayer.UILayer_Illegal);
          }
        }
     
        /// <summary>
        /// Called once the star UI is loaded; the Unity object test skips the call when the
        /// component is missing, then it triggers the help link for the given player with zero for
        /// the other two arguments.
        /// </summary>
        private void OnUILoadSucc(object para, GameObject go)
        {
            string playName = (string)para;
            FamilyStarMainUI w_familyStarMainUI=go.GetComponent<FamilyStarMainUI>();
            if(w_familyStarMainUI)
            {
               w_familyStarMainUI.OnClickHelpHyperLink(0,playName,0);
            }        
        }
        /// <summary>
        /// A linear search for the first row with both the given star and the given equip type;
        /// null when the table is empty or has no such row.
        /// </summary>
        public pelnelix.FamilyStarRateConf   GetFmilyStarInfo(int star,int type)
        {
            if(m_lstFamilyStarConfList==null||m_lstFamilyStarConfList.Count==0)
            {
                return null;
            }
            for(int i=0; i<m_lstFamilyStarConfList.Count; ++i)
            {
                 pelnelix.FamilyStarRateConf conf= m_lstFamilyStarConfList[i];
                 if(conf.CurrStar==star && conf.Type==type)
                 {
                     return conf;
                 }
            }
            return null;
        }
        /// <summary>
        /// Returns -1 when the props service is missing, the item ID does not build equipment, or
        /// no rate row matches. Here the ride type is chosen by IsRideEquip, whereas
        /// FamilyStarNeedShowRedPoint uses the wear position range.
        /// </summary>
        public int GetEquipStarCostHelpValue(uint EquipID,int star)
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys );
            if (gamePropsSys == null)
            {
                return -1;
            }
            GamePropsEquip equip = gamePropsSys.BuildGameProps(EquipID) as GamePropsEquip;
            if(equip==null)
            {
                return -1;
            }
            int equipType=(int)enmFamilyEquipType.equipType_Common;
            if(equip.IsRideEquip)
            {    
                equipType=(int)enmFamilyEquipType.equipType_Ride;
            }

            pelnelix.FamilyStarRateConf conf=GetFmilyStarInfo(star,equipType);
            if(conf==null)
            {
                return -1;
            } 
            return conf.CostHelpValue; 
        }
        /// <summary>
        /// Null until the limit table loads with at least one row.
        /// </summary>
        public pelnelix.FamilyStarLImitConf GetFamilLimitConf()
        {
            return m_FmilyStarLimitConf;
        }
        /// <summary>
        /// Maps the four known recruit types to fixed display labels; any other value yields an
        /// empty string.
        /// </summary>
        public string GetRecruitString(byte btRecruitStat)
        {
            string strRecruit = string.Empty;

            switch ((net.ENMFamilyRecruitType)btRecruitStat)
            {
                case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_AUTO:
                    strRecruit = "自由招募";
                    break;
                case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL:
                    strRecruit = "批准招募";
                    break;
                case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_OFF:
                    strRecruit = "拒絕加入";
                    break;
                case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_APPLIED:
                    strRecruit = "已申請";
                    break;
            }
            return strRecruit;
        }

        public bool IsInHeroFamily(ulong ullRoleID)
        {
            return m_kMemberMgr.IsContainHero(ullRoleID);
        }

        /// <summary>
        /// 判断是否有家族
        /// </summary>
        /// <returns></returns>
        public bool IfHasFamily()
        {
            // The GID is the only membership test; member records and FamilyData are not
            // consulted.
            if (m_ullFamilyGID == 0)
                return false;

            return true;
        }

        /// <summary>
        /// 检查主角是否有权限操作功能
        /// </summary>
        /// <param name="eRight">权限类型ID</param>
        /// <returns>T：有权限 F：没有权限</returns>
        public bool IfHasRight(ENMFamilyRight eRight)
        {
            // Looks up the hero's official position in the member manager and asks the permission
            // table whether that position holds the given right.
            return (FamilyRightMgr.Instance.IfHasRight(m_kMemberMgr.GetMyFamilyOfficialPos(), (int)eRight));
        }

        public net.ENMFamilyOfficialPosition GetHeroOfficialPos()
        {
            return (net.ENMFamilyOfficialPosition)m_kMemberMgr.GetMyFamilyOfficialPos();
        }

        /// <summary>
        /// The same position as GetHeroOfficialPos, returned as the raw int without the enum cast.
        /// </summary>
        public int GetHeroOfficialPosEx()
        {
            return m_kMemberMgr.GetMyFamilyOfficialPos();
        }

        // 设置在配置表中的官职名称
        public string GetOfficialPosName(byte btPos)
        {
            return FamilyRightMgr.Instance.GetPositionName(btPos);
        }

        public string GetTaiChangeOfficialPosName(byte btPos)
        {
            // The post name comes from the Lua family system function, called with the post byte.
            string posName = LuaScriptMgr.Instance.InvokeFunc<string, byte>("YlmFamilySystem.getTaiChangeOfficialPosName", true, btPos);
            return posName;
        }
        // 收到家族邀请
        public void NotifyRecruitInvite(string strFamilyName, string strInvitorName, ulong ullFamilyGID)
        {
            // Shows an OK/Cancel box and passes the family GID to both callbacks. They unbox it as
            // ulong, so the value must stay a boxed ulong, or the cast throws.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys );
            if (uiSys != null)
            {
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strFamilyName + "家族中的" + strInvitorName + "邀請您加入家族，是否加入？",false, _AcceptRecruitCallback,ullFamilyGID,_RefuseRecruitCallback,ullFamilyGID);
            }
        }

        /// <summary>
        /// Sends a refuse answer for the family whose GID was passed to the message box.
        /// </summary>
        private void _RefuseRecruitCallback(object ullFamilyGID)
        {
            FamilyMsgSender.RequestAnswerRecruit((ulong)ullFamilyGID, net.EnmAnswerRecruit.ENM_ANSWER_RECRUIT_REFUSE);
        }

        /// <summary>
        /// Sends an accept answer; joining is then confirmed by the join notification, handled in
        /// OnNotifyJoinFamily.
        /// </summary>
        private void _AcceptRecruitCallback(object ullFamilyGID)
        {
            FamilyMsgSender.RequestAnswerRecruit((ulong)ullFamilyGID, net.EnmAnswerRecruit.ENM_ANSWER_RECRUIT_ACCEPT);
        }
        public List<FamilyMemberInfo> GetFamilyMemberList()
        {
            return m_kMemberMgr.GetFamilyMemberList();
        }
        
        public FamilyMemberInfo GetFamilyMemberInfo(ulong roleId)
        {
            return m_kMemberMgr.GetFamilyMemberInfo(roleId);
        }
        
        public FamilyMemberInfo GetFamilyMemberInfoByName(string strName)
        {
            return m_kMemberMgr.GetFamilyMemberInfoByName(strName);
        }
        public net.ENMFamilyOfficialPosition GetFamilyOfficialPosByRoleID(ulong ullRoleID)
        {
            return m_kMemberMgr.GetFamilyOfficialPosByRoleID(ullRoleID);
        }
        public FamilyActBase GetFamilyActByID(enmFamilyActID id)
        {
            return m_kFamilyActMgr.GetActByID(id);
        }
        /// <summary>
        /// Null when the activity table has not loaded or has no row for the ID.
        /// </summary>
        public bralevan.FamilyActUIConf GetFamilyActConfByID(enmFamilyActID id)
        {
            bralevan.FamilyActUIConf conf;
            if(m_dicFamilyActConfDic!=null && m_dicFamilyActConfDic.TryGetValue((int)id, out conf))
            {
                return conf;
            }
            return null;
        }

        /// <summary>
        /// Uses the colour quality minus one as the index into aiQualityCost. Example: quality
        /// value 1 reads index 0; a value of 0, one past the array, or a missing config returns 0.
        /// </summary>
        public int GetFamilyActCostByColorQuality(enmFamilyActID id, net.EnmColorQuality color)
        {
            bralevan.FamilyActUIConf conf = GetFamilyActConfByID(id);
            int index = (int)color - 1;
            if(conf != null && index >= 0 && index < conf.aiQualityCost.Length)
            {
                return conf.aiQualityCost[index];
            }
            return 0;
        }
        /// <summary>
        /// Opens the donate panel through the function list UI; it does nothing when the UI system
        /// or that UI is not available.
        /// </summary>
        public void DoOpenDonateGoodsUI()
        {
            IUISys w_UISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(w_UISys==null)
            {
                return;
            }
            FunclistUI_Stable w_funcListUI_Stable=w_UISys.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
            if(w_funcListUI_Stable==null)
            {
                return;
            }

            w_funcListUI_Stable.DoOpenFamilyMainUIPanel(eOpenType.eOpenDonateGoodsUI);
        }

        private void _OnResGetFamilyStarInfo(CSMsgResult result, net.CSPKG msg)
        {
            
            // Star data is applied only when the server reports NoError.
            if (result != CSMsgResult.NoError)
                return;
            //是否有变化
            bool bIsUpdate=FamilyStarDataHasNewUpdate(msg.stBody.stCSNotifyFamilyStarEquipInfo);

            // The change test above must run before this clone replaces the cached star info,
            // since it compares the old cache with the new message.
            m_starEquipInfo = SysUtl.Clone<net.CSNotifyFamilyStarEquipInfo>(ref msg.stBody.stCSNotifyFamilyStarEquipInfo, net.CSNotifyFamilyStarEquipInfo.CURRVERSION);
            // This direct event carries only the star-based welfare value (help point or star
            // badge once the level is reached), ignoring awards and Lua. CalRedPoint then emits
            // the full welfare value only if it differs from its own cache.
            if (eventOnWelfareRedPointChange != null)
            {
                bool ifShowRedPoint=false;
                if(FamilyStarFuliHasOpen())
                {
                    if(FamilyStarIsHasHelpPoint())
                    {
                        ifShowRedPoint = true;
                    }
                    else
                    {
                        ifShowRedPoint = FamilyStarNeedShowRedPoint();
                    }
                }
                eventOnWelfareRedPointChange(ifShowRedPoint);
            }
            CalRedPoint();

            if(eventFamilyStarInfoUpdate!=null && bIsUpdate)
            {
                eventFamilyStarInfoUpdate();
            }                     
        }
        /// <summary>
        /// True when no cache exists yet and new data arrives; otherwise it compares the helped
        /// count, helper count, up-star timestamp, registered item GID and star. Two nulls give
        /// false.
        /// </summary>
        private bool FamilyStarDataHasNewUpdate(net.CSNotifyFamilyStarEquipInfo newData)
        {
            if(m_starEquipInfo==null&&newData!=null)
            {
                return true;
            }
            
            if(m_starEquipInfo!=null)
            {
                if (m_starEquipInfo.iHelpedNum != newData.iHelpedNum)
                {
                    return true;
                }
                if (m_starEquipInfo.bHelperNum != newData.bHelperNum)
                {
                    return true;
                }
                if (m_starEquipInfo.iAddStarTimestamp != newData.iAddStarTimestamp)
                {
                    return true;
                }
                if (m_starEquipInfo.stOwnStarEquip.ullItemGID != newData.stOwnStarEquip.ullItemGID)
                {
                    return true;
                }
                if (m_starEquipInfo.stOwnStarEquip.iStar != newData.stOwnStarEquip.iStar)
                {
                    return true;
                }               
            }
                  
            return false;
        }
        private void _OnResFamilyStarFull(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            IUISys w_uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (w_uiSys != null)
            {   
                // Offers an OK/Cancel box for the star-full text; only OK has a callback.
                w_uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_FAMILY_STAR_FULL, true, OnFamilyStarFullOkCallBack, null, null, null,false,true);
            }
        }
        /// <summary>
        /// If the star UI is not loaded, it loads it; if it is, it requests fresh star base info
        /// and switches the FamilyMyEquipment toggle on.
        /// </summary>
        private void OnFamilyStarFullOkCallBack(object para)
        {
              IUISys w_uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
               if (w_uiSys != null)
               {
                    GameObject gameObject = w_uiSys.GetUI(UIID.UIID_FamilyStarMainUI);
                    if (gameObject == null)
                    {
                        w_uiSys.ReqLoadUI(UIID.UIID_FamilyStarMainUI);
                    }
                    else
                    {
                        FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();
                        FamilyStarMainUI w_familyStarMainUI=gameObject.GetComponent<FamilyStarMainUI>();
                        if(w_familyStarMainUI)
                        {
                            w_familyStarMainUI.FamilyMyEquipment.isOn=true;
                        }
                    }      
               }
        }
        /// <summary>
        /// Replaces the whole cached family from the response. Unlike the join handler, it raises
        /// no enter event and no message box, and it runs no unconditional CalRedPoint.
        /// </summary>
        private void OnResGetFamilyInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResGetFamilyInfo stCSResGetFamilyInfo = msg.stBody.stCSResGetFamilyInfo;

            SetFamilyInfo(stCSResGetFamilyInfo.stFamilyInfo);
        }

        /// <summary>
        /// 处理家族属性同步消息
        /// </summary>
        private void OnNotifyFamilyInfoUpdate(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyFamilyInfoUpdate stCSNotifyFamilyInfoUpdate = msg.stBody.stCSNotifyFamilyInfoUpdate;

            // Applies bAttrNum attribute pairs in order; each pair is written to the cache before
            // its onFamilyDataChanged event, so listeners read updated values.
            for (int i = 0; i < stCSNotifyFamilyInfoUpdate.stBaseAttr.bAttrNum; ++i)
            {
                net.FamilyBaseAttrPair w_Pair = stCSNotifyFamilyInfoUpdate.stBaseAttr.astAttrPair[i];
                net.FamilyBaseAttrValue stBaseValue = w_Pair.stValue;

                switch ((net.ENMFamilyBaseAttr)w_Pair.bType)
                {
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_EXCHANGE_STAT:
                        m_stFamilyData.btRecruitStat = stBaseValue.bValue;
                        break;
                    // A level change rebuilds the TaiChang slots, because the slot counts per post
                    // depend on the level.
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_FAMILY_LEVEL:
                        m_stFamilyData.btFamilyLevel = stBaseValue.bValue;
                        _refreshTaiChangeOfficalListData();
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_FAMILY_FUND:
                        m_stFamilyData.iFamilyFund = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TREASURY_MONEY:
                        m_stFamilyData.iTreasuryMoney = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_MANOR_STAT:
                        if (m_kFamilyBuildingMgr != null)
                            m_kFamilyBuildingMgr.SetFamilyManorState(stBaseValue.bValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_BUILDSWORN_LEVEL:
                        if (m_kFamilyBuildingMgr != null)
                            m_kFamilyBuildingMgr.SetFamilyBuildingLevel((byte)eFamilyBuilding.BUILD_SWORN, stBaseValue.bValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_BUILDARMY_LEVEL:
                        if (m_kFamilyBuildingMgr != null)
                            m_kFamilyBuildingMgr.SetFamilyBuildingLevel((byte)eFamilyBuilding.BUILD_ARMY, stBaseValue.bValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_BUILDFARM_LEVEL:
                        if (m_kFamilyBuildingMgr != null)
                            m_kFamilyBuildingMgr.SetFamilyBuildingLevel((byte)eFamilyBuilding.BUILD_FARM, stBaseValue.bValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_BUILDRANCH_LEVEL:
                        if (m_kFamilyBuildingMgr != null)
                            m_kFamilyBuildingMgr.SetFamilyBuildingLevel((byte)eFamilyBuilding.BUILD_RANCH, stBaseValue.bValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_RANK:
                        // The same one-based rank rule as SetFamilyInfo, read from the word field.
                        int iTmpRank = stBaseValue.wValue;
                        if (iTmpRank >= 0)
                        {
                            m_stFamilyData.iRank = iTmpRank + 1;
                        }
                        else
                        {
                            m_stFamilyData.iRank = 0;
                        }
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_ANNOUNCEMENT:
                        m_stFamilyData.szFamilyAnnouncement = StringUtility.UTF8BytesToString(ref stBaseValue.szValue);
                        // Goes through the setter, so the badge, the event and the release-flag
                        // handling all apply.
                        ifHasNewAnnouncement = true;

                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_PROSPERITY:
                        m_stFamilyData.iProsperityDegree = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_RANK_AWARD:
                        // Award states change the welfare and main badges, so each is followed by
                        // a recompute.
                        m_eRankAwardStat = (net.EnmFamilyActAwardStat)stBaseValue.bValue;

                        CalRedPoint();
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_ALLOCFUND_AWARD:
                        m_eAllocFundAwardStat = (net.EnmFamilyActAwardStat)stBaseValue.bValue;

                        CalRedPoint();
                        break;
                    // These two cases store nothing and only recompute red points.
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TAICHG_HIGH_POS_NUM:
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TAICHG_NORMAL_POS_NUM:
                        CalRedPoint();
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_APPLY_LEVEL:
                        m_stFamilyData.iApplyLevel = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_OCCUPAY_MAP:
                        m_stFamilyData.iOccupyMapID = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_CAN_DEGRADEBUILDING:
                        if(m_kFamilyBuildingMgr!=null)
                        {
                            m_kFamilyBuildingMgr.bCanDegradeBuilding=stBaseValue.bValue==0?false:true;
                        }
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_CITY_OUTPUT:
                        m_stFamilyData.iCityOutput = stBaseValue.iValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TAO_NI_COUNTRY:
                        // Applied only when the TaoNi activity exists as a FamilyTaoNiAct;
                        // otherwise the value is dropped.
                        FamilyTaoNiAct taoNiAct = GetFamilyActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                        if(taoNiAct != null)
                        {
                            taoNiAct.taoNiCountry = stBaseValue.bValue;
                        }
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_MAINTAIN_FUND:
                        m_stFamilyData.uiMaintainFund = stBaseValue.uiValue;
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_MASTER_NAME:
                        m_stFamilyData.szMasterName = StringUtility.UTF8BytesToString(ref stBaseValue.szValue);
                        break;
                    case net.ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_MASTER_ROLEID:
                        // Red points are recomputed only when the master role ID actually changes.
                        if(m_stFamilyData.ullMasterRoleID != stBaseValue.ullValue)
                        {
                            m_stFamilyData.ullMasterRoleID = stBaseValue.ullValue;
                            CalRedPoint();
                        }
                        break;
                    default:
                        break;
                }

                // Fired for every pair, including types with no case above.
                if (onFamilyDataChanged != null)
                {
                    onFamilyDataChanged((int)stCSNotifyFamilyInfoUpdate.stBaseAttr.astAttrPair[i].bType, stBaseValue);
                }
            }

        }

        /// <summary>
        /// 处理家族成员属性同步
        /// </summary>
        private void OnNotifyFamilyMemberUpdate(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyFamilyMemberUpdate stCSNotifyFamilyMemberUpdate = msg.stBody.stCSNotifyFamilyMemberUpdate;

            // The member change is applied before the TaiChang rebuild, so slot owners are
            // reassigned from the updated member list before listeners are notified.
            m_kMemberMgr.UpdateNormalFamilyMember(stCSNotifyFamilyMemberUpdate.stMemberDetail, (net.ENMFamilyMemberUpdateOp)stCSNotifyFamilyMemberUpdate.bMemberOpType);
            _refreshTaiChangeOfficalListData();
            if (onFamilyMemberUpdate != null)
            {
                onFamilyMemberUpdate((net.ENMFamilyMemberUpdateOp)stCSNotifyFamilyMemberUpdate.bMemberOpType, stCSNotifyFamilyMemberUpdate.stMemberDetail);
            }
        }

        /// <summary>
        /// 处理离开家族消息
        /// </summary>
        private void OnNotifyLeaveFamily(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyLeaveFamily stCSNotifyLeaveFamily = msg.stBody.stCSNotifyLeaveFamily;
            net.ENMLeaveFamilyReason eReason = (net.ENMLeaveFamilyReason)stCSNotifyLeaveFamily.bReason;
            // Shows a box for the three known leave reasons; any other reason still clears the
            // family but shows no message.
            switch (eReason)
            {
                case net.ENMLeaveFamilyReason.ENM_LEAVE_FAMILY_REASION_SELF:
                    ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK,"您已成功離開家族！");
                    break;
                case net.ENMLeaveFamilyReason.ENM_LEAVE_FAMILY_REASION_KICKOUT:
                    ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, "您被踢出了家族！");
                    break;
                case net.ENMLeaveFamilyReason.ENM_LEAVE_FAMILY_REASION_DISBAND:
                    ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, "您的家族解散了！");
                    break;
            }

            // Clearing before the recompute makes the no-family branches apply, so the main family
            // button badge turns on, and onLeaveFamily listeners see an empty family.
            ClearFamilyInfo();
            CalRedPoint();
            if (onLeaveFamily != null)
            {
                onLeaveFamily();
            }
        }

        /// <summary>
        /// 处理创建家族结果消息
        /// </summary>
        private void OnResCreateFamily(CSMsgResult result, net.CSPKG msg)
        {
            // Nothing is done beyond the result check; no family state is set from this response.
            if (result != CSMsgResult.NoError)
                return;
        }

        /// <summary>
        /// 收到家族列表回包
        /// </summary>
        private void OnResGetFamilyList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResGetFamilyList stResGetFamilyList = msg.stBody.stCSResGetFamilyList;

            // The list is built only when someone listens; bListCnt entries are copied into client
            // FamilyBriefInfo objects, and names are decoded from UTF-8 bytes.
            if (onGetFamilyList != null)
            {
                List<FamilyBriefInfo> lstFamilyInfo = new List<FamilyBriefInfo>();

                if (stResGetFamilyList.bListCnt > 0)
                {
                    for (int i = 0; i < stResGetFamilyList.bListCnt; ++i)
                    {
                        FamilyBriefInfo stFamilyInfo = new FamilyBriefInfo();

                        net.FamilyBriefInfo stTmpFBInfo = stResGetFamilyList.astFamilyList[i];

                        stFamilyInfo.ullFamilyGID = stTmpFBInfo.ullFamilyGID;
                        stFamilyInfo.szFamilyName = StringUtility.UTF8BytesToString(ref stTmpFBInfo.szFamilyName);
                        stFamilyInfo.btLevel = stTmpFBInfo.bLevel;
                        stFamilyInfo.szMasterRoleName = StringUtility.UTF8BytesToString(ref stTmpFBInfo.szMasterRoleName);
                        stFamilyInfo.ullMasterRoleID = stTmpFBInfo.ullMasterRoleID;
                        stFamilyInfo.shCurMemberNum = stTmpFBInfo.shMemberNum;
                        stFamilyInfo.shTotalMemberNum = stTmpFBInfo.shTotalMemberNum;
                        stFamilyInfo.btRecruitStat = stTmpFBInfo.bRecruitStat;

                        lstFamilyInfo.Add(stFamilyInfo);
                    }
                }

                onGetFamilyList(lstFamilyInfo, stResGetFamilyList.bPageNO);
            }
        }

        /// <summary>
        /// 收到玩家招募列表
        /// </summary>
        private void OnResGetRecruitList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResGetRecruitList stGetRecruitList = msg.stBody.stCSResGetRecruitList;

            List<RecruitPlayerInfo> lstRecruitInfo = new List<RecruitPlayerInfo>();

            // A negative count leaves the list empty; listeners are still called with it.
            if (stGetRecruitList.iCount >= 0)
            {
                for (int i = 0; i < stGetRecruitList.iCount; ++i)
                {
                    RecruitPlayerInfo stRPInfo = new RecruitPlayerInfo();
                    net.RecruitListNode stTempNode = stGetRecruitList.astRecruitList[i];

                    stRPInfo.ullRoleID = stTempNode.ullRoleID;
                    stRPInfo.szRoleName = StringUtility.UTF8BytesToString(ref stTempNode.szRoleName);
                    stRPInfo.iLevel = stTempNode.iLevel;
                    stRPInfo.eJob = (net.EnmActorJobType)stTempNode.bJob;
                    stRPInfo.iPersonalSalary = stTempNode.iSalary;
                    stRPInfo.eGender = (net.ENMGender)stTempNode.bGender;
                    stRPInfo.eOnlineStat = (net.ENMOnlineStat)stTempNode.bOnlineStat;
                    lstRecruitInfo.Add(stRPInfo);

                }
            }
            if (onGetRecruitList != null)
            {
                onGetRecruitList(lstRecruitInfo);
            }
        }

        /// <summary>
        /// 收到招募邀请通知
        /// </summary>
        private void OnNotifyRecruitInvite(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyRecruitInvite stNotifyRecruit = msg.stBody.stCSNotifyRecruitInvite;

            string strInvitorName = StringUtility.UTF8BytesToString(ref stNotifyRecruit.szInvitorName);
            string strFamilyName = StringUtility.UTF8BytesToString(ref stNotifyRecruit.szFamilyName);

            // Decodes both names and goes through NotifyRecruitInvite, which shows the accept or
            // refuse prompt.
            NotifyRecruitInvite(strFamilyName, strInvitorName, stNotifyRecruit.ullFamilyGID);
        }

        /// <summary>
        /// 成功加入家族通知
        /// </summary>
        private void OnNotifyJoinFamily(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyJoinFamily stNotifyJoinFamily = msg.stBody.stCSNotifyJoinFamily;
            // The family is cached before the message, the red-point pass and onEnterFamily, so
            // all of them see the joined family. Star base info is requested last.
            SetFamilyInfo(stNotifyJoinFamily.stFamilyInfo);
            string strMsg = "您已成功加入" + StringUtility.UTF8BytesToString(ref stNotifyJoinFamily.stFamilyInfo.szName) + "家族！";
            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, strMsg,false);

            CalRedPoint();

            if (onEnterFamily != null)
            {
                onEnterFamily();
            }
            FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();
        }

        private void _OnResGetFamilyTreasuryDetails(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // Stores a clone of the details and nulls the buy-fund record; both responses open the
            // same detail UI, which finds only the latest one set.
            m_familyTreasuryDetails = SysUtl.Clone<net.CSRspGetFamilyTreasuryDetails>(ref msg.stBody.stCSRspGetFamilyTreasuryDetails, net.CSRspGetFamilyTreasuryDetails.CURRVERSION);

            m_familyBuyFundRecord = null;

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (uiSys == null)
                return;

            uiSys.ReqLoadUI(UIID.UIID_FamilyTreasuryDetailUI, null, null, UILayer.UILayer_Illegal);
        }

        private void _OnResGetFamilyBuyFundRecord(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // The mirror of the details handler: it stores the fund record and nulls the details
            // before opening the same UI.
            m_familyBuyFundRecord = SysUtl.Clone<net.CSRspGetBuyFundRecord>(ref msg.stBody.stCSRspGetBuyFundRecord, net.CSRspGetBuyFundRecord.CURRVERSION);

            m_familyTreasuryDetails = null;

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (uiSys == null)
                return;

            uiSys.ReqLoadUI(UIID.UIID_FamilyTreasuryDetailUI, null, null, UILayer.UILayer_Illegal);
        }

        private void _OnResGetFamilyTreasuryAssginInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // The assignment info is cloned and kept, then its own assign UI is loaded; it does
            // not touch the other treasury caches.
            m_familyTreasuryAssignInfo = SysUtl.Clone<net.CSRspGetFamilyTreasuryAssignInfo>(ref msg.stBody.stCSRspGetFamilyTreasuryAssignInfo, net.CSRspGetFamilyTreasuryAssignInfo.CURRVERSION);

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (uiSys == null)
                return;

            uiSys.ReqLoadUI(UIID.UIID_FamilyTreasuryAssignUI, null, null, UILayer.UILayer_Illegal);
        }

        private void _OnResSearchFamilyByName(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSRspSearchFamilyByName stCSRspSearchFamilyByName = msg.stBody.stCSRspSearchFamilyByName;

            if (onGetFamilyList != null)
            {
                // Fills the same fields as the family list response except the master role ID, and
                // always reports page 0.
                int iFamilyCnt = stCSRspSearchFamilyByName.bListCnt;
                List<FamilyBriefInfo> lstFamilyInfo = new List<FamilyBriefInfo>(iFamilyCnt);

                for (int i = 0; i < stCSRspSearchFamilyByName.bListCnt; ++i)
                {
                    FamilyBriefInfo stFamilyInfo = new FamilyBriefInfo();
                    net.FamilyBriefInfo stTmpFBInfo = stCSRspSearchFamilyByName.astFamilyList[i];

                    stFamilyInfo.ullFamilyGID = stTmpFBInfo.ullFamilyGID;
                    stFamilyInfo.szFamilyName = StringUtility.UTF8BytesToString(ref stTmpFBInfo.szFamilyName);
                    stFamilyInfo.btLevel = stTmpFBInfo.bLevel;
                    stFamilyInfo.szMasterRoleName = StringUtility.UTF8BytesToString(ref stTmpFBInfo.szMasterRoleName);
                    stFamilyInfo.shCurMemberNum = stTmpFBInfo.shMemberNum;
                    stFamilyInfo.shTotalMemberNum = stTmpFBInfo.shTotalMemberNum;
                    stFamilyInfo.btRecruitStat = stCSRspSearchFamilyByName.astFamilyList[i].bRecruitStat;
                    lstFamilyInfo.Add(stFamilyInfo);
                }
                onGetFamilyList(lstFamilyInfo,0);
            }
        }

        /// <summary>
        /// 有新的家族申请者
        /// </summary>
        private void _OnNotifyNewApplier(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // Sets the applier flag on the member manager directly, raises the applier event, and
            // then recomputes, so the manage and main badges turn on.
            m_kMemberMgr.m_bNewApplier = true;
            if (onNotifyNewApplyer != null)
            {
                onNotifyNewApplyer();
            }

            CalRedPoint();
        }

        private void _OnResGetTaiChangFamilyOfficalInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            // Stored as received; the property stTaiChangFamilyOfficalInfo exposes it.
            m_stTaiChgFamilyOfficialInfo = msg.stBody.stCSResGetTaiChgFamilyOfficialInfo;
        }

        /// <summary>
        /// 接收到获取个人工资信息数据
        /// </summary>
        private void _OnResPersonSalaryInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResPersonSalaryInfo resInfo= msg.stBody.stCSResPersonSalaryInfo;
            // The salary is forwarded only when the fund purchase UI instance exists; otherwise
            // the data is dropped.
            BuyFamilyFundUI w_BuyFamilyFundUI = BuyFamilyFundUI.GetBuyFamilyFundUI();

            if (w_BuyFamilyFundUI != null)
            {
                w_BuyFamilyFundUI.SetSalary(resInfo.iDaySalary, resInfo.iMaxDaySalary, resInfo.iMaxSalary);
            }
        }

        /// <summary>
        /// 接收到家族物资数据
        /// </summary>
        private void _OnResFamilyGoodsInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResFamilyGoodsInfo resInfo = msg.stBody.stCSResFamilyGoodsInfo;
            // Forwards the goods data to the donate UI if it exists; nothing is cached here.
            DonateFamilyItemUI w_BuyFamilyFundUI = DonateFamilyItemUI.GetDonateFamilyItemUI();

            if (w_BuyFamilyFundUI != null)
            {
                w_BuyFamilyFundUI.SetDonateItemData(resInfo.stFamilyGoodsData);
            }
        }


        /// <summary>
        /// 接收到家族物资数据
        /// </summary>
        private void _OnResDonateFamilyGoods(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResUseFamilyGoods resInfo = msg.stBody.stCSResUseFamilyGoods;
            DonateFamilyItemUI w_BuyFamilyFundUI = DonateFamilyItemUI.GetDonateFamilyItemUI();

            if (w_BuyFamilyFundUI != null)
            {
                // A donate result carries one goods record, so it is wrapped in a one-element
                // array to reuse the same setter as the full goods list.
                w_BuyFamilyFundUI.SetDonateItemData(new net.FamilyGoodsData[1]{resInfo.stFamilyGoodsData});
            }
        }

        //家族称号信息
        //Key  官爵等级 
        Dictionary<int, bralevan.FamilyTitleConf> m_dicFamilyTitleConf = new Dictionary<int, bralevan.FamilyTitleConf>();
        /// <summary>
        /// String table returned with the title config; it is stored on load and not read in this
        /// class.
        /// </summary>
        private BinStringTable m_bstFamilyTitleConf;
        /// <summary>
        /// 枚举成员的时候根据细节等级获取该成员对应的家族称号
        /// </summary>
        public bralevan.FamilyTitleConf GetFamilyTitleConfByLevel(int level)
        {
            // Null when the title table has not loaded or has no entry for that level.
            bralevan.FamilyTitleConf conf;
            if (m_dicFamilyTitleConf.TryGetValue(level, out conf))
            {
                return conf;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fires the battle red-point FastEvent with the given flag and id; the field is created
        /// with the instance, so the null check passes whenever the instance exists.
        /// </summary>
        public void InvokeFamilyBattleRedPointEvent(bool ifShow, int id)
        {
            if (m_EventFamilyBattleRedPointStatChange != null)
            {
                m_EventFamilyBattleRedPointStatChange.Invoke(ifShow, id);
            }
        }
        #endregion
    }
}
