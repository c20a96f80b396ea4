/*
 * Runs the client side of two parallel country wars: the one the hero's own country fights and the
 * one the hero's first ally fights. Initialize registers game-server message handlers and local
 * event subscriptions, and UnInitialize must undo them. Each handler caches its server message in
 * a field. The all-war-state list drives a per-war state machine (declare, begin, end) through
 * SetCountryWarDeclare, SetCountryWarBegin and SetCountryWarEnd. Those methods raise
 * OnCountryWarStateEvent, whose subscriber OnCountryWarStateChange arms timers and dialog hooks,
 * and they publish a war-button status to the UI. Map and field checks, identities, monster
 * queries and path-guiding all read the cached all-war-state list and progress snapshots, so their
 * answers depend on which server messages have already arrived.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using bralevan;
using pelnelix;
using net;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// One instance holds all country-war state for the local hero. Network handlers, timer
    /// callbacks, engine events and the per-frame Update all read and write the same fields without
    /// locking, so they are expected to run on the game's main thread.
    /// </summary>
    public class CountryWar
    {
        /// <summary>
        /// Raised with the new state, which war it concerns and the current game state. Initialize
        /// subscribes OnCountryWarStateChange to it, so every raise also re-arms timers and hooks
        /// for that war before any outside subscriber could act on them.
        /// </summary>
        public event Action<EnmCountryWarState, EnmCountryWarType, ENMGameState> OnCountryWarStateEvent;
        /// <summary>
        /// Raised with a monster number, its previous value and its new value. From progress
        /// responses these are dead flags. From current-battle responses they are the central
        /// monster state or a boss camp, with -1 as the old value when no previous snapshot exists.
        /// </summary>
        public event Action<EnmCountryWarMonsterNo, int, int> OnCountryWarMonsterStateChange;
        /// <summary>
        /// Raised only when a countdown notification carries exactly 29 seconds, so listeners get
        /// at most one signal per countdown that passes through that value.
        /// </summary>
        public event Action OnCountryWarCenterMonsterActiveCountDownBegin;
        /// <summary>
        /// Raised after every successful all-war-state response with the new list. GetAllWarState
        /// is subscribed to it and turns the list into per-war states and times.
        /// </summary>
        public event Action<CSResAllWarState> OnGetAllWarState;
        public event Action<CSResGetWarHistory> OnGetWarHistroy;

        /// <summary>
        /// Receives a newly built WarBtnStatus each time the eight-argument OnCountryWarBtnStatus
        /// runs. No status is built when nothing is subscribed.
        /// </summary>
        public event Action<WarBtnStatus> m_OnWarBtnStatusChanged;
        /// <summary>
        /// Raised after each war-result notification, carrying the win or loss computed from the
        /// hero's country by GetWarResult.
        /// </summary>
        public event Action<EnmWarResult> m_WarResultEvent;

        /// <summary>
        /// Latest server payloads, kept so the UI can read them through the Get methods. Most are
        /// replaced wholesale on each message. Progress and current-battle info are instead diffed
        /// against the previous copy to detect monster changes.
        /// </summary>
        CSResWarCountryState m_kCSResWarCountryState;
        CSResWarBattleInfo m_kCSResWarBattleInfo;
        CSNotifyWarFamilyMemberBattleInfo m_kCSNotifyWarBattleFamilyInfo;
        CSResWarAchieveInfo m_kCSResWarAchieveInfo;
        CSNotifyWarResult m_kCSNotifyWarResult;
        /// <summary>
        /// Current-battle snapshot. It is cleared on every game-state change, so the first response
        /// after a scene change is treated as a first arrival and raises a central-monster event
        /// with old value -1.
        /// </summary>
        CSResCurBattleInfo m_kCSResCurBattleInfo;
        /// <summary>
        /// Progress snapshot. Like the current-battle snapshot it is reset on every game-state
        /// change. OnResWarProgressInfo either clones the first response into it or merges later
        /// ones.
        /// </summary>
        CSResWarProgressInfo m_kCSResWarProgressInfo;
        CSNotifyMonsterState m_kCSNotifyMonsterState;

        /// <summary>
        /// Full list of ongoing wars from the server. GetCountryWarInfo and GetAllyCountryWarInfo
        /// search it, so nearly every map, identity and button check depends on it having arrived.
        /// It is replaced on each response and never cleared here.
        /// </summary>
        CSResAllWarState m_kResAllWarState;
        CSResGetWarHistory m_kResGetWarHistory;

        /// <summary>
        /// Last war-state notification that involves the hero's own country. It takes priority over
        /// the all-war list when filling the war-begin popup, and it is dropped when the own war
        /// ends.
        /// </summary>
        CSNotifyWarState m_kCSNotifyWarState;
        /// <summary>
        /// Last war-state notification that does not involve the hero's country. It is kept so
        /// OnAllianceChange can re-evaluate the ally war once an alliance appears or changes. It is
        /// dropped when the ally war ends or the alliance no longer matches.
        /// </summary>
        CSNotifyWarState m_kNoMyCSNotifyWarState;

        /// <summary>
        /// Copies of progress entries keyed by NPC number, rebuilt on each progress response. It is
        /// set to null whenever either war ends and recreated by the next response, so every reader
        /// checks it for null first.
        /// </summary>
        Dictionary<int, ProgressNpcInfo> m_DicResWarProgressInfo = new Dictionary<int, ProgressNpcInfo>();

        #region 攔截白色中央神獸
        string strChaoBattleNameLabelPrefabPath = "Resources/Effect/Common/ChaoBattleNameLabel.prefab";
        bool bShowChaoBattleNameLabel = true;
        /// <summary>
        /// Name labels are shown only while the caller's count is below this threshold. With the
        /// default 255, a count of 254 is shown and 255 removes the label.
        /// </summary>
        int iChaoBattleHideResNum = 255;
        uint uiChaoBattleDungeonID = 41;
        #endregion


        public CSResAllWarState allWarState { get { return m_kResAllWarState; } }

        //小戰役狀態
        EnmCountryWarState m_enmCurCountryWarState;
        //盟國大戰役狀態
        EnmCountryWarState m_enmCurAllyCountryWarState;

        public EnmCountryWarState CurCountryWarState { get { return m_enmCurCountryWarState; } }

        /// <summary>
        /// War start in server seconds, the same clock as GetServerSecond. Zero means no known
        /// start: both timer methods skip arming when it is 0, and SetCountryWarEnd resets it to 0.
        /// </summary>
        double dCountryWarStartTime;
        public double CountryWarStartTime
        {
            get { return dCountryWarStartTime; }
            set { dCountryWarStartTime = value; }
        }
        /// <summary>
        /// Set to the start plus the configured duration (config key 2) and shown as the countdown
        /// target on the button while the war runs.
        /// </summary>
        double dCountryWarEndTime;
        public double CountryWarEndTime
        {
            get { return dCountryWarEndTime; }
            set { dCountryWarEndTime = value; }
        }

        /// <summary>
        /// Ally-war counterpart of the own-war start time, with the same zero-means-unset rule.
        /// </summary>
        double dAllyCountryWarStartTime;
        public double AllyCountryWarStartTime
        {
            get { return dAllyCountryWarStartTime; }
            set { dAllyCountryWarStartTime = value; }
        }

        /// <summary>
        /// Ally-war end time, computed the same way as the own-war end time.
        /// </summary>
        double dAllyCountryWarEndTime;
        public double AllyCountryWarEndTime
        {
            get { return dAllyCountryWarEndTime; }
            set { dAllyCountryWarEndTime = value; }
        }

        /// <summary>
        /// The central monster's actor, captured when the NPC named in the last monster-state
        /// notification is built. A byte-attribute handler is registered on it so its state changes
        /// reach SetMonsterState.
        /// </summary>
        NPCActor CenterMonster = null;

        //引导
        bool m_bGuiding = false;
        /// <summary>
        /// Path currently being followed while guiding. It is refreshed from the auto-path system
        /// on each path start and scene change, and Update peeks its next point to aim the guide
        /// arrow.
        /// </summary>
        AutoFindPathInfo m_kPathInfo = null;

        /// <summary>
        /// String table and rows from the honor binary file. Both stay null until the asynchronous
        /// load succeeds.
        /// </summary>
        BinStringTable m_kResWarHonorTable = null;
        List<ResWarHonor> m_kResWarHonorList = null;

        /// <summary>
        /// Minimum hero level for requesting a chariot, read from config key 1 during Initialize.
        /// It is 0 until then, which lets any level pass.
        /// </summary>
        int iChariotLevel = 0;
        /// <summary>
        /// Current bet identifiers for the own and ally wars. Zero means no active bet, and
        /// ReqBettingInfo then sends nothing.
        /// </summary>
        ulong m_ullBetID = 0;
        ulong m_ullAllyBetID = 0;

        //出征出战结算界面相关key
        public TaskUI_Stable m_kTaskUIStableCom = null;

        EnmCountryWarAttendStatus eAttendStatus;

        /// <summary>
        /// Bounds of a rectangle in world x/z used by IsInTransferPointShowRect. A point is inside
        /// when x is strictly between the upper-left and bottom-right x and z is strictly between
        /// the bottom-right and upper-left z. With the defaults, (300, 300) is inside and (247,
        /// 300) is not.
        /// </summary>
        public float fTransferShowRectUpperLeftPosX = 247;
        public float fTransferShowRectUpperLeftPosZ = 430;
        public float fTransferShowRectBottomRightPosX = 448;
        public float fTransferShowRectBottomRightPosZ = 251;

        public EnmCountryWarAttendStatus AttendStatus { get { return eAttendStatus; } }

        public bool ShowChaoBattleNameLabel
        {
            get { return bShowChaoBattleNameLabel; }
            set { bShowChaoBattleNameLabel = value; }
        }

        public int ChaoBattleHideResNum
        {
            get { return iChaoBattleHideResNum; }
            set { iChaoBattleHideResNum = value; }
        }

        public uint ChaoBattleDungeonID
        {
            get { return uiChaoBattleDungeonID; }
            set { uiChaoBattleDungeonID = value; }
        }

        /// <summary>
        /// Must run once before any war message arrives. The network handlers are registered one by
        /// one, while local events use a remove-then-add pattern so a second Initialize does not
        /// subscribe twice.
        /// </summary>
        public void Initialize()
        {
            // Fifteen server codes are bound here, and UnInitialize unbinds the same fifteen with
            // the same delegates. A handler added here needs a matching removal there.
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_INFO, OnResWarBattleInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_FAMILY_INFO, OnResWarBattleFamilyInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_LAUCH_WAR, OnResLauchWar, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_COUNTRY_STATE_INFO, OnResWarBattleCountryStateInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_ACHIEVE_INFO, OnResWarBattleAchieveInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_LEAVE_WAR_BATTLE_INFO, OnResWarBattleLeaveWarInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_RESULT, OnNotifyWarResult, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_STATE, OnNotifyWarStatus, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_COUNTDOWN, OnNotifyWarCountDown, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_MONSTER_STATE, OnNotifyMonsterState, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_PROGRESS_INFO, OnResWarProgressInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_CUR_BATTLE_INFO, OnResCurBattleInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_BET_INFO, OnNotifyWarBetInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_ALL_WAR_STATE, OnResAllWarState, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_GET_WAR_HISTORY, OnResGetWarHistroy, eYlmConnectorType.GameSvr);

            //注册进入场景的时间，显示国战按钮进入国战流程
            GameState.Instance.EndGameStateChangeEvent.RegisterHandler(OnEndGameStateChange);

            // Removing before adding keeps a single subscription even if Initialize is called
            // again.
            IAutoFindPathSys aautoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (aautoFindPathSys != null)
            {
                aautoFindPathSys.eventOnAutoFindPath -= _AutoFindPathStateChange;
                aautoFindPathSys.eventOnAutoFindPath += _AutoFindPathStateChange;
            }

            // Routes each all-war-state response into GetAllWarState, which runs the per-war state
            // machine.
            OnGetAllWarState -= GetAllWarState;
            OnGetAllWarState += GetAllWarState;

            // Ties state changes to timer and hook handling. Without this link, declare and begin
            // would update fields but arm no countdowns.
            OnCountryWarStateEvent -= OnCountryWarStateChange;
            OnCountryWarStateEvent += OnCountryWarStateChange;

            // Alliance updates make OnAllianceChange re-evaluate which ally war, if any, applies.
            ICountrySys countrysys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrysys != null)
            {
                countrysys.GetCountryInfoCallBack -= OnAllianceChange;
                countrysys.GetCountryInfoCallBack += OnAllianceChange;
            }

            // The level hook is attached only if the hero exists at this moment. If the hero is
            // created later, OnHeroLevelChange never fires for it.
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                PlayerActor heroActor = actorMgr.GetHeroPlayer();
                if (heroActor != null)
                {
                    heroActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroLevelChange);
                }
            }

            OnCountryWarMonsterStateChange += OnMonsterStateChange;

            // The load is asynchronous. GetResWarHonor and GetCompressedBinString need
            // OnResWarHonorLoaded to have run successfully first.
            BinFileLoader.LoadBinFileData<ResWarHonor>("BinFile/war/c_war_honor.bytes", this.OnResWarHonorLoaded);

            //载具开关

            if (DataConfCenter.Instance != null)
            {
                // Config key 1 is read once here. Later config changes do not reach the chariot
                // level check.
                iChariotLevel = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 1);
            }
        }

        /// <summary>
        /// Reverses Initialize. The hero lookup must find the same hero actor for its level handler
        /// to be removed.
        /// </summary>
        public void UnInitialize()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_INFO, OnResWarBattleInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_FAMILY_INFO, OnResWarBattleFamilyInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_LAUCH_WAR, OnResLauchWar, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_COUNTRY_STATE_INFO, OnResWarBattleCountryStateInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_ACHIEVE_INFO, OnResWarBattleAchieveInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_BATTLE_LEAVE_WAR_BATTLE_INFO, OnResWarBattleLeaveWarInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_RESULT, OnNotifyWarResult, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_STATE, OnNotifyWarStatus, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_COUNTDOWN, OnNotifyWarCountDown, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_MONSTER_STATE, OnNotifyMonsterState, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_WAR_PROGRESS_INFO, OnResWarProgressInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_CUR_BATTLE_INFO, OnResCurBattleInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_NOTIFY_WAR_BET_INFO, OnNotifyWarBetInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_ALL_WAR_STATE, OnResAllWarState, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)ENUM_CODE.CODE_CLI_RES_GET_WAR_HISTORY, OnResGetWarHistroy, eYlmConnectorType.GameSvr);

            GameState.Instance.EndGameStateChangeEvent.UnregisterHandler(OnEndGameStateChange);

            IAutoFindPathSys aautoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (aautoFindPathSys != null)
            {
                aautoFindPathSys.eventOnAutoFindPath -= _AutoFindPathStateChange;
            }

            OnGetAllWarState -= GetAllWarState;

            OnCountryWarStateEvent -= OnCountryWarStateChange;

            ICountrySys countrysys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrysys != null)
            {
                countrysys.GetCountryInfoCallBack -= OnAllianceChange;
            }

            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                PlayerActor heroActor = actorMgr.GetHeroPlayer() as PlayerActor;
                if (heroActor != null)
                {
                    heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroLevelChange);
                }
            }

            OnCountryWarMonsterStateChange -= OnMonsterStateChange;
        }

        /// <summary>
        /// Unregistering first replaces the country-war filter instead of stacking a second one.
        /// This runs on every war begin.
        /// </summary>
        void RegisterReqChariotTalkItem()
        {
            NPCDialog.UnregisterTalkItemFilterCallback(TalkItemFilterType.CountryWar);

            NPCDialog.RegisterTalkItemFilterCallback(TalkItemFilterType.CountryWar, _IfShowTalkItem);
        }

        /// <summary>
        /// Both talk events route to OnReqChariot, which decides attack or defence by the NPC
        /// number rather than by the event.
        /// </summary>
        void RegisterReqChariotFunction()
        {
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.CountryWarReqAttackChariot);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.CountryWarReqAttackChariot, OnReqChariot);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.CountryWarReqDefenceChariot);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.CountryWarReqDefenceChariot, OnReqChariot);
        }

        void UnRegisterReqChariotTalkItem()
        {
        }

        void UnRegisterReqChariotFunction()
        {
        }

        /// <summary>
        /// Dialog filter. Talk items other than the two chariot events always return true. For a
        /// chariot item it returns true only when the hero is not already in a chariot, meets the
        /// chariot level, and holds the matching side in the war map. Example: an attacker at level
        /// 50 with chariot level 40, not in a chariot, sees the attack item but not the defence
        /// item.
        /// </summary>
        bool _IfShowTalkItem(ClientNpcTalkTreeType talkItem)
        {
            bool ret = false;
            switch (talkItem.uiEvent1)
            {
                case (uint)eTalkEventType.CountryWarReqAttackChariot:
                {
                    ret = true;
                }
                    break;
                case (uint)eTalkEventType.CountryWarReqDefenceChariot:
                {
                    ret = true;
                }
                    break;
            }

            if (ret)
            {
                // The hero actor is looked up without a null check here.
                SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

                int iLevel = actor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                int iCountryID = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                EnmWarIdentity enmWarIdentity = EnmWarIdentity.None;

                // Identity is only resolved inside a war map. Elsewhere it stays None, so both
                // chariot items are hidden.
                if (InCountryWarMap())
                {
                    enmWarIdentity = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.MyCountryWar);
                }
                else if (InAllyCountryWarMap())
                {
                    enmWarIdentity = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.AllyCountryWar);
                }

                switch (talkItem.uiEvent1)
                {
                    case (uint)eTalkEventType.CountryWarReqAttackChariot:
                        // Attack covers both the own-war attacker and the attacking ally side.
                        bool bShowReqAttackChariot = !InChariotState() && iLevel >= iChariotLevel && (enmWarIdentity == EnmWarIdentity.Attack || enmWarIdentity == EnmWarIdentity.AttackAlly);
                        return bShowReqAttackChariot;
                    case (uint)eTalkEventType.CountryWarReqDefenceChariot:
                        bool bShowReqDefenceChariot = !InChariotState() && iLevel >= iChariotLevel && (enmWarIdentity == EnmWarIdentity.Defence || enmWarIdentity == EnmWarIdentity.DefenceAlly);
                        return bShowReqDefenceChariot;
                }
            }
            // Reached for every talk item that is not one of the two chariot events.
            return true;
        }

        /// <summary>
        /// Re-runs the war-state processing when the hero's level crosses the attend level upward,
        /// so buttons and timers appear without a new server message. With attend level 30: 29 to
        /// 30 fires, 30 to 31 does not, and 0 to 35 does not, because an old value of 0 is skipped.
        /// </summary>
        void OnHeroLevelChange(int iType, int iOld, int iNew)
        {
            if (iType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL)
            {
                int attendLevel = GetCountryWarAttendLevel();

                if (iNew >= attendLevel && iOld != 0 && iOld < attendLevel)
                {
                    if (OnGetAllWarState != null
                        && m_kResAllWarState != null)
                    {
                        // Re-raising the event with the cached list runs GetAllWarState and any
                        // other subscribers exactly as a fresh response would.
                        OnGetAllWarState(m_kResAllWarState);
                    }
                }
            }
        }

        /// <summary>
        /// Talk action for both chariot events. NPC 50251 grants the request only to attacking
        /// identities and 50252 only to defending ones, and any other NPC never requests. The NPC
        /// dialog is closed afterwards whether or not a request was sent.
        /// </summary>
        public void OnReqChariot(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();


            int iCountryID = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            int iLevel = actor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
            EnmWarIdentity enmWarIdentity = EnmWarIdentity.None;

            if (InCountryWarMap())
            {
                enmWarIdentity = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.MyCountryWar);
            }
            else if (InAllyCountryWarMap())
            {
                enmWarIdentity = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.AllyCountryWar);
            }

            bool bReqChariot = false;
            if (npcActor != null)
            {
                switch (npcActor.npcNO)
                {
                    case 50251:
                        bReqChariot = (enmWarIdentity == EnmWarIdentity.Attack || enmWarIdentity == EnmWarIdentity.AttackAlly);
                        break;
                    case 50252:
                        bReqChariot = (enmWarIdentity == EnmWarIdentity.Defence || enmWarIdentity == EnmWarIdentity.DefenceAlly);
                        break;
                }
            }

            if (!InChariotState() && iLevel >= iChariotLevel && bReqChariot)
            {
                // State value 1 is sent, and OnReqWarChariot forwards it unchanged in the request
                // body.
                OnReqWarChariot(1);
            }

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject go = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (go != null)
                {
                    go.GetComponent<NPCDialog>().CloseDlg();
                }
            }
        }

        /// <summary>
        /// Callback of the honor file load. On an error it logs and leaves the table and list null.
        /// A null data list also leaves them untouched. Otherwise a new list replaces any earlier
        /// one.
        /// </summary>
        void OnResWarHonorLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            m_kResWarHonorTable = binStringTable;
            m_kResWarHonorList = new List<ResWarHonor>();
            foreach (tsf4g_csharp_interface csharpInterface in listLoadedBinData)
            {
                // Rows are cast directly to ResWarHonor, and null rows are skipped.
                ResWarHonor tempResInfo = (ResWarHonor)csharpInterface;

                if (tempResInfo != null)
                {
                    m_kResWarHonorList.Add(tempResInfo);
                }
            }
        }

        /// <summary>
        /// Runs after every game-state change. Both snapshots are cleared first because they
        /// describe the previous scene, so the next responses are treated as first arrivals.
        /// </summary>
        void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            m_kCSResWarProgressInfo = null;
            m_kCSResCurBattleInfo = null;

            //FuncList
            FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
            if (funclistUI != null)
            {
                // While the snatch-book guide is open, the method returns here. The war buttons,
                // timer re-arming and guide refresh below are all skipped for this change.
                if (SnatchBookUI.m_SnatchBookGuideOpen)
                {
                    funclistUI.HideFunclist();
                    return;
                }

                funclistUI.ShowCountryWarCmdBtn();

                // The funclist is hidden while the hero is attending either war in its map and
                // shown otherwise.
                if (InAttendingCountryWar())
                {
                    funclistUI.HideFunclist();
                }
                else if (InAttendingAllyCountryWar())
                {
                    funclistUI.HideFunclist();
                }
                else
                {
                    funclistUI.ShowFunclist();
                }
            }

            // Both buttons are republished because being inside or outside a war map changes what
            // each button shows.
            ShowCountryWarBtn(EnmCountryWarType.MyCountryWar);
            ShowCountryWarBtn(EnmCountryWarType.AllyCountryWar);

            // Begin timers are re-armed because the timer label depends on whether the hero is now
            // attending in a war map.
            if (m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN)
            {
                RegisterCountryWarTimer(m_enmCurCountryWarState, EnmCountryWarType.MyCountryWar);
            }

            if (m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN)
            {
                RegisterCountryWarTimer(m_enmCurAllyCountryWarState, EnmCountryWarType.AllyCountryWar);
            }

            // A scene change can invalidate the path, so the destination is re-fetched and guiding
            // stops when none remains.
            if (m_bGuiding)
            {
                IAutoFindPathSys autoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                autoFindPathSys.GetDstInfo(out m_kPathInfo, null);
                if (m_kPathInfo == null)
                {
                    m_bGuiding = false;
                }
            }
        }

        /// <summary>
        /// Auto-path callback. A stop always ends guiding. A start only refreshes the path when
        /// guiding is already on, because guiding is switched on only by AutoNPCFindPath.
        /// </summary>
        void _AutoFindPathStateChange(SceneActor actor, bool bIsFind)
        {
            if (!bIsFind)
            {
                m_bGuiding = false;
                m_kPathInfo = null;
            }
            else
            {
                if (m_bGuiding)
                {
                    IAutoFindPathSys autoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                    autoFindPathSys.GetDstInfo(out m_kPathInfo, null);
                    if (m_kPathInfo == null)
                    {
                        m_bGuiding = false;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the all-war list into the two war states. An entry involving the hero's country
        /// sets the own war, and otherwise an entry involving the first ally's country sets the
        /// ally war. Each gets start and start + duration as its times. A war whose start has
        /// already passed begins; otherwise it is declared. Example: start 1000, duration 3600,
        /// server time 1200 gives begin with end 4600. If several entries match the same war, the
        /// last one processed wins.
        /// </summary>
        void GetAllWarState(CSResAllWarState kCSResAllWarState)
        {
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            CountryRelation countryRelation = (GameKernel.Get(EServiceType.CountrySys) as ICountrySys).GetCountryRelation();

            if (countryRelation != null && kCSResAllWarState != null && actor != null)
            {
                byte iCountryID = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

                // Stays 0 when the hero has no ally.
                byte iAllyCountryID = 0;

                List<AllyInfo> AlliesCountry = countryRelation.GetCountryAllies((ENMCountryID)iCountryID);
                if (AlliesCountry != null && AlliesCountry.Count > 0)
                {
                    iAllyCountryID = (byte)AlliesCountry[0].m_AllyCountryId;
                }

                bool bIn = false;
                bool bAllyIn = false;

                for (int i = 0; i < kCSResAllWarState.iCnt; i++)
                {
                    sbyte bAttack = kCSResAllWarState.stSimpleWarInfo[i].bAttack;
                    sbyte bDefence = kCSResAllWarState.stSimpleWarInfo[i].bDefence;

                    // Server seconds are truncated to int for the comparison with the stored start
                    // time.
                    int localSec = (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);

                    if (bAttack == iCountryID || bDefence == iCountryID)
                    {
                        bIn = true;
                        //小戰役
                        int iTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);
                        SetWarTime(EnmCountryWarType.MyCountryWar, kCSResAllWarState.stSimpleWarInfo[i].iStartTime, kCSResAllWarState.stSimpleWarInfo[i].iStartTime + iTime);
                        if (localSec > CountryWarStartTime)
                        {
                            SetCountryWarBegin(EnmCountryWarType.MyCountryWar);
                        }
                        else
                        {
                            SetCountryWarDeclare(EnmCountryWarType.MyCountryWar);
                        }
                    }
                    else if (bAttack == iAllyCountryID || bDefence == iAllyCountryID)
                    {
                        bAllyIn = true;
                        //盟國大戰
                        int iTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);
                        SetWarTime(EnmCountryWarType.AllyCountryWar, kCSResAllWarState.stSimpleWarInfo[i].iStartTime, kCSResAllWarState.stSimpleWarInfo[i].iStartTime + iTime);
                        if (localSec > AllyCountryWarStartTime)
                        {
                            SetCountryWarBegin(EnmCountryWarType.AllyCountryWar);
                        }
                        else
                        {
                            SetCountryWarDeclare(EnmCountryWarType.AllyCountryWar);
                        }
                    }
                }

                // A war still in declare or begin whose country no longer appears in the list is
                // ended, which clears its timers and times.
                if (m_enmCurCountryWarState == EnmCountryWarState.WAR_DECLARE || m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN)
                {
                    if (!bIn)
                    {
                        SetCountryWarEnd(EnmCountryWarType.MyCountryWar);
                    }
                }

                if (m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_DECLARE || m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN)
                {
                    if (!bAllyIn)
                    {
                        SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                    }
                }
            }
        }

        /// <summary>
        /// Publishes one war's button. Inside that war's map it publishes an initial, non-clickable
        /// status with zero times but the country names filled in. Outside the map it publishes the
        /// stored state through the four-argument overload.
        /// </summary>
        void ShowCountryWarBtn(EnmCountryWarType eType)
        {
            if (eType == EnmCountryWarType.MyCountryWar)
            {
                if (InCountryWarMap())
                {
                    //进入国战地图
                    string strAttCountryName = null;
                    string strDefCountryName = null;

                    // A null result leaves both names null in the published status.
                    CountryWarInfo attackCountryInfo = GetCountryWarInfo();//國戰
                    if (attackCountryInfo != null)
                    {
                        strAttCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmAttackCountryID);
                        strDefCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmDefCountryID);
                    }

                    OnCountryWarBtnStatus(eWarBattleType.eCountryWar, EnmCountryWarState.WAR_INIT, 0, 0, null, null, strAttCountryName, strDefCountryName);
                    return;
                }
                else
                {
                    OnCountryWarBtnStatus(EnmCountryWarType.MyCountryWar, m_enmCurCountryWarState);
                }
            }
            else if (eType == EnmCountryWarType.AllyCountryWar)
            {
                if (InAllyCountryWarMap())
                {
                    //进入国战地图
                    string strAttCountryName = null;
                    string strDefCountryName = null;

                    CountryWarInfo attackCountryInfo = GetAllyCountryWarInfo();    //盟國戰
                    if (attackCountryInfo != null)
                    {
                        strAttCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmAttackCountryID);
                        strDefCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmDefCountryID);
                    }

                    OnCountryWarBtnStatus(eWarBattleType.eAllyCountryWar, EnmCountryWarState.WAR_INIT, 0, 0, null, null, strAttCountryName, strDefCountryName);
                    return;
                }
                else
                {
                    OnCountryWarBtnStatus(EnmCountryWarType.AllyCountryWar, m_enmCurAllyCountryWarState);
                }
            }
        }

        #region 定時器

        /// <summary>
        /// Arms timers for one war and state, after first removing the timer of that same state.
        /// Declare arms a countdown to the start. Begin arms a war countdown with a visible label
        /// if the hero is attending in the map, or without one if the hero is only eligible. When
        /// neither holds, no timer is armed, and other states do nothing.
        /// </summary>
        public void RegisterCountryWarTimer(EnmCountryWarState eState, EnmCountryWarType eType)
        {
            UnRegisterCountryWarTimer(eState, eType);

            switch (eState)
            {
                case EnmCountryWarState.WAR_DECLARE:
                    RegisterCountryWarDeclareTimer(eType);
                    break;
                case EnmCountryWarState.WAR_BEGIN:
                    bool bInAttendingCountryWar;
                    if (eType == EnmCountryWarType.MyCountryWar)
                    {
                        bInAttendingCountryWar = InAttendingCountryWar();
                    }
                    else
                    {
                        bInAttendingCountryWar = InAttendingAllyCountryWar();
                    }

                    // Eligibility here means meeting the attend level while the war's state is
                    // begin. Being inside the war map is not required.
                    bool bCanAttend = bInCountryWarAndCanAttend(eType);
                    if (bInAttendingCountryWar)
                    {
                        RegisterCountryWarTimer(true, eType);
                    }
                    else if (bCanAttend)
                    {
                        RegisterCountryWarTimer(false, eType);
                    }
                    break;
            }
        }

        /// <summary>
        /// Arms the in-war countdown for the remaining time: duration − (now − start). Example:
        /// start 1000, now 1600, duration 3600 gives 3000 seconds. Nothing is armed when the start
        /// is 0 or the war is already over. The timer has no callback, so its expiry does not end
        /// the war here; the server's state messages do.
        /// </summary>
        void RegisterCountryWarTimer(bool bShowTimerUI, EnmCountryWarType eType)
        {
            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            double dStartTime;
            if (eType == EnmCountryWarType.MyCountryWar)
            {
                dStartTime = CountryWarStartTime;
            }
            else
            {
                dStartTime = AllyCountryWarStartTime;
            }

            if (dStartTime != 0 && timerMgr != null)
            {
                //计时
                double currTime = NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                
                // Elapsed time since the start, narrowed to float.
                float startTime = (float)(currTime - dStartTime);
                
                float totalTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);

                float tiao = totalTime - startTime;
                if (tiao > 0)
                {
                    if (eType == EnmCountryWarType.MyCountryWar)
                    {
                        // The old war timer is removed so the new remaining time replaces it
                        // instead of running beside it.
                        timerMgr.UnRegisterTimer(EnmTimerID.CountryWar);
                        if (bShowTimerUI)
                        {
                            // Passing true plus a label makes the timer show on screen. The other
                            // overload registers it without this label.
                            timerMgr.RegistCountDownTimer(EnmTimerID.CountryWar, null, EnmCountryWarType.MyCountryWar, tiao, true, "國戰");
                        }
                        else
                        {
                            timerMgr.RegistCountDownTimer(EnmTimerID.CountryWar, null, EnmCountryWarType.MyCountryWar, tiao);
                        }
                    }
                    else
                    {
                        timerMgr.UnRegisterTimer(EnmTimerID.AllyCountryWar);
                        if (bShowTimerUI)
                        {
                            timerMgr.RegistCountDownTimer(EnmTimerID.AllyCountryWar, null, EnmCountryWarType.AllyCountryWar, tiao, true, "盟國戰");
                        }
                        else
                        {
                            timerMgr.RegistCountDownTimer(EnmTimerID.AllyCountryWar, null, EnmCountryWarType.AllyCountryWar, tiao);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Arms the countdown from declare to begin for start − now seconds. When it expires, the
        /// timer manager calls SetCountryWarBegin with the war type as its parameter. Example:
        /// start 5000 and now 4400 give 600 seconds. Nothing is armed once the start has passed.
        /// </summary>
        void RegisterCountryWarDeclareTimer(EnmCountryWarType eType)
        {
            UnRegisterCountryWarTimer(EnmCountryWarState.WAR_DECLARE, eType);

            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            
            double dStartTime;
            if (eType == EnmCountryWarType.MyCountryWar)
            {
                dStartTime = CountryWarStartTime;
            }
            else
            {
                dStartTime = AllyCountryWarStartTime;
            }

            if (dStartTime != 0 && timerMgr != null)
            {
                //计时
                double currTime = NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);

                float tiao = (float)(dStartTime - currTime);

                if (dStartTime != 0 && tiao > 0)
                {
                    if (eType == EnmCountryWarType.MyCountryWar)
                    {
                        timerMgr.RegistCountDownTimer(EnmTimerID.CountryWarDeclare, SetCountryWarBegin, EnmCountryWarType.MyCountryWar, tiao, false);
                    }
                    else
                    {
                        timerMgr.RegistCountDownTimer(EnmTimerID.AllyCountryWarDeclare, SetCountryWarBegin, EnmCountryWarType.AllyCountryWar, tiao, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes both the declare and the in-war timer of one war. Unknown war types do nothing.
        /// </summary>
        void UnRegisterCountryWarTimer(EnmCountryWarType eType)
        {
            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;

            if (timerMgr != null)
            {
                switch (eType)
                {
                    case EnmCountryWarType.MyCountryWar:
                        timerMgr.UnRegisterTimer(EnmTimerID.CountryWarDeclare);
                        timerMgr.UnRegisterTimer(EnmTimerID.CountryWar);
                        break;
                    case EnmCountryWarType.AllyCountryWar:
                        timerMgr.UnRegisterTimer(EnmTimerID.AllyCountryWarDeclare);
                        timerMgr.UnRegisterTimer(EnmTimerID.AllyCountryWar);
                        break;
                }
            }
        }

        /// <summary>
        /// Removes only the timer that matches the given state. Other states, such as end, remove
        /// nothing.
        /// </summary>
        void UnRegisterCountryWarTimer(EnmCountryWarState eState, EnmCountryWarType eType)
        {
            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;

            if (timerMgr != null)
            {
                switch (eType)
                {
                    case EnmCountryWarType.MyCountryWar:
                        switch (eState)
                        {
                            case EnmCountryWarState.WAR_DECLARE:
                                timerMgr.UnRegisterTimer(EnmTimerID.CountryWarDeclare);
                                break;
                            case EnmCountryWarState.WAR_BEGIN:
                                timerMgr.UnRegisterTimer(EnmTimerID.CountryWar);
                                break;
                        }
                        break;
                    case EnmCountryWarType.AllyCountryWar:
                        switch (eState)
                        {
                            case EnmCountryWarState.WAR_DECLARE:
                                timerMgr.UnRegisterTimer(EnmTimerID.AllyCountryWarDeclare);
                                break;
                            case EnmCountryWarState.WAR_BEGIN:
                                timerMgr.UnRegisterTimer(EnmTimerID.AllyCountryWar);
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The state is stored before the event is raised, so subscribers that query the state
        /// already see declare.
        /// </summary>
        void SetCountryWarDeclare(EnmCountryWarType eType)
        {
            SetCountryWarStatus(eType, EnmCountryWarState.WAR_DECLARE);

            if (OnCountryWarStateEvent != null)
            {
                OnCountryWarStateEvent(EnmCountryWarState.WAR_DECLARE, eType, Singleton<GameState>.Instance.GetCurGameState());
            }

            OnCountryWarBtnStatus(eType, EnmCountryWarState.WAR_DECLARE);
        }

        /// <summary>
        /// Takes object because it doubles as the declare-timer callback, which passes the boxed
        /// war type. The popup is shown before the state is stored because ShowWarBeginNotifyUI
        /// only shows it when the state is not yet begin, so repeated begin signals do not pop it
        /// up again.
        /// </summary>
        void SetCountryWarBegin(object para)
        {
            EnmCountryWarType eType = (EnmCountryWarType)para;

            ShowWarBeginNotifyUI(eType);

            SetCountryWarStatus(eType, EnmCountryWarState.WAR_BEGIN);

            if (OnCountryWarStateEvent != null)
            {
                OnCountryWarStateEvent(EnmCountryWarState.WAR_BEGIN, eType, Singleton<GameState>.Instance.GetCurGameState());
            }

            OnCountryWarBtnStatus(eType, EnmCountryWarState.WAR_BEGIN);
        }

        /// <summary>
        /// Ends one war. The previous state is captured first so the end event is raised only on an
        /// actual transition into end, while the times are always zeroed and the button always
        /// republished. A second end in a row updates the button but raises no event.
        /// </summary>
        void SetCountryWarEnd(object para)
        {
            EnmCountryWarType eType = (EnmCountryWarType)para;

            EnmCountryWarState eState = EnmCountryWarState.WAR_INIT;

            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    eState = m_enmCurCountryWarState;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    eState = m_enmCurAllyCountryWarState;
                    break;
            }

            SetCountryWarStatus(eType, EnmCountryWarState.WAR_END);
            SetWarTime(eType, 0, 0);

            if (eState != EnmCountryWarState.WAR_END && OnCountryWarStateEvent != null)
            {
                OnCountryWarStateEvent(EnmCountryWarState.WAR_END, eType, Singleton<GameState>.Instance.GetCurGameState());
            }

            OnCountryWarBtnStatus(eType, EnmCountryWarState.WAR_END);
        }

        /// <summary>
        /// Subscriber of OnCountryWarStateEvent that maps each state to its setup or teardown. The
        /// game-state argument is not used.
        /// </summary>
        void OnCountryWarStateChange(EnmCountryWarState eState, EnmCountryWarType eType, ENMGameState eGameState)
        {
            switch (eState)
            {
                case EnmCountryWarState.WAR_DECLARE:
                    OnCountryWarDeclare(eType);
                    break;
                case EnmCountryWarState.WAR_BEGIN:
                    OnCountryWarBegin(eType);
                    break;
                case EnmCountryWarState.WAR_END:
                    OnCountryWarEnd(eType);
                    break;
            }
        }

        /// <summary>
        /// Sets up a running war: chariot dialog hooks, the NPC-build hook that captures the
        /// central monster, and a fresh war countdown. Both of the war's timers are cleared before
        /// arming, so a leftover declare timer cannot fire a second begin.
        /// </summary>
        void OnCountryWarBegin(EnmCountryWarType eType)
        {
            RegisterReqChariotTalkItem();

            RegisterReqChariotFunction();

            INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
            if (npcManager != null)
            {
                npcManager.m_OnNpcBuildEvent -= _OnNpcBuild;
                npcManager.m_OnNpcBuildEvent += _OnNpcBuild;
            }

            UnRegisterCountryWarTimer(eType);
            RegisterCountryWarTimer(EnmCountryWarState.WAR_BEGIN, eType);
        }

        /// <summary>
        /// Shows the war-begin popup, but only for the own war, only when the hero meets the attend
        /// level, and only while the state is not yet begin. Country data comes from the last
        /// own-war notification, or else from the all-war list, where the last matching entry wins.
        /// An open popup is updated in place; otherwise one is loaded and filled in
        /// OnWarBeginNotifyUILoaded. When neither source exists, no popup is loaded.
        /// </summary>
        void ShowWarBeginNotifyUI(EnmCountryWarType eType)
        {
            IUISys uiManager = GameKernel.Get<IUISys>(EServiceType.UISys);

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    int iLevel = heroActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
                    int attendLevel = GetCountryWarAttendLevel();

                    if (iLevel >= attendLevel)
                    {
                        if (eType == EnmCountryWarType.MyCountryWar && m_enmCurCountryWarState != EnmCountryWarState.WAR_BEGIN && uiManager != null)
                        {
                            GameObject go = uiManager.GetUI(UIID.UIID_WarBeginNotifyUI);
                            if (go != null)
                            {
                                WarBeginNotifyUI warBeginNotifyUI = go.GetComponent<WarBeginNotifyUI>();
                                if (warBeginNotifyUI != null)
                                {
                                    if (m_kCSNotifyWarState != null)
                                    {
                                        warBeginNotifyUI.SetCountryWarInfo(m_kCSNotifyWarState.bAttackCountry, m_kCSNotifyWarState.bTargetCountry);
                                        warBeginNotifyUI.SetTextInfo();
                                    }
                                    else if (m_kResAllWarState != null)
                                    {
                                        int iCountryID = heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                                        for (int i = 0; i < m_kResAllWarState.iCnt; i++)
                                        {
                                            if (m_kResAllWarState.stSimpleWarInfo[i].bAttack == iCountryID || m_kResAllWarState.stSimpleWarInfo[i].bDefence == iCountryID)
                                            {
                                                warBeginNotifyUI.SetCountryWarInfo((byte)m_kResAllWarState.stSimpleWarInfo[i].bAttack, (byte)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                                            }
                                        }
                                        warBeginNotifyUI.SetTextInfo();
                                    }
                                }
                            }
                            else
                            {
                                CountryWarBeginInfo cwInfo = null;

                                if (m_kCSNotifyWarState != null)
                                {
                                    cwInfo = new CountryWarBeginInfo(m_kCSNotifyWarState.bAttackCountry, m_kCSNotifyWarState.bTargetCountry);
                                }
                                else if (m_kResAllWarState != null)
                                {
                                    int iCountryID = heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                                    for (int i = 0; i < m_kResAllWarState.iCnt; i++)
                                    {
                                        if (m_kResAllWarState.stSimpleWarInfo[i].bAttack == iCountryID || m_kResAllWarState.stSimpleWarInfo[i].bDefence == iCountryID)
                                        {
                                            cwInfo = new CountryWarBeginInfo((byte)m_kResAllWarState.stSimpleWarInfo[i].bAttack, (byte)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                                        }
                                    }
                                }
                                if (cwInfo != null)
                                {
                                    // The begin info travels as the load parameter because the
                                    // popup object does not exist until the load completes.
                                    uiManager.ReqLoadUI(UIID.UIID_WarBeginNotifyUI, OnWarBeginNotifyUILoaded, cwInfo);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills a newly loaded popup with the countries captured when the load was requested. A
        /// missing object or parameter is ignored.
        /// </summary>
        void OnWarBeginNotifyUILoaded(object para, GameObject go)
        {
            if (go == null || para == null)
            {
                return;
            }

            CountryWarBeginInfo cwInfo = para as CountryWarBeginInfo;
            WarBeginNotifyUI warBeginNotifyUI = go.GetComponent<WarBeginNotifyUI>();
            if (warBeginNotifyUI != null && cwInfo != null)
            {
                warBeginNotifyUI.SetCountryWarInfo(cwInfo.AttackCountry, cwInfo.DefenceCountry);
                warBeginNotifyUI.SetTextInfo();
            }

        }

        /// <summary>
        /// Replaces any timers of this war with a single declare countdown.
        /// </summary>
        void OnCountryWarDeclare(EnmCountryWarType eType)
        {
            UnRegisterCountryWarTimer(eType);
            RegisterCountryWarTimer(EnmCountryWarState.WAR_DECLARE, eType);
        }

        /// <summary>
        /// Tears down a finished war: dialog hooks, the NPC-build hook, pending commands and both
        /// timers. Only the notification slot of the ended war is cleared, but the progress
        /// dictionary is dropped whichever war ended.
        /// </summary>
        void OnCountryWarEnd(EnmCountryWarType eType)
        {
            UnRegisterReqChariotTalkItem();
            UnRegisterReqChariotFunction();

            INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
            if (npcManager != null)
            {
                npcManager.m_OnNpcBuildEvent -= _OnNpcBuild;
            }

            //关闭自动攻城
            ICmdSys cmdsys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            // The command system is used without a null check here.
            cmdsys.ClearCmdInfo();

            UnRegisterCountryWarTimer(eType);

            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    m_kCSNotifyWarState = null;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    m_kNoMyCSNotifyWarState = null;
                    break;
            }

            m_DicResWarProgressInfo = null;
        }

        /// <summary>
        /// Stores the start and end times of one war. Types other than the two wars are ignored.
        /// </summary>
        void SetWarTime(EnmCountryWarType eType, double dStartTime, double dEndTime)
        {
            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    CountryWarStartTime = dStartTime;
                    CountryWarEndTime = dEndTime;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    AllyCountryWarStartTime = dStartTime;
                    AllyCountryWarEndTime = dEndTime;
                    break;
            }
        }

        /// <summary>
        /// Stores the state of one war. Types other than the two wars are ignored.
        /// </summary>
        void SetCountryWarStatus(EnmCountryWarType eType, EnmCountryWarState eState)
        {
            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    m_enmCurCountryWarState = eState;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    m_enmCurAllyCountryWarState = eState;
                    break;
            }
        }

        /// <summary>
        /// Publishes one war's button from the stored names and times. Declare gives a betting
        /// click handler and begin gives an enter-field handler, each with the war type as click
        /// parameter. An eligible hero gets the real status, and declare is always published as is.
        /// Below the attend level in begin or end, an initial status with only the names is
        /// published. Example: at level 20 with attend level 30 during begin, the button shows just
        /// the two country names.
        /// </summary>
        void OnCountryWarBtnStatus(EnmCountryWarType eType, EnmCountryWarState eState)
        {
            double StartTime = 0;
            double EndTime = 0;
            OnWarBtnClickDelegate OnWarBtnClickFunc = null;
            eWarBattleType eWarType = eWarBattleType.None;
            string strAttCountryName = string.Empty;
            string strDefCountryName = string.Empty;

            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    CountryWarInfo attackCountryInfo = GetCountryWarInfo();//国战
                    if (attackCountryInfo != null)
                    {
                        strAttCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmAttackCountryID);
                        strDefCountryName = CountrySys.GetCountryNameByID(attackCountryInfo.EnmDefCountryID);
                    }

                    StartTime = CountryWarStartTime;
                    EndTime = CountryWarEndTime;
                    eWarType = eWarBattleType.eCountryWar;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    CountryWarInfo allyCountryInfo = GetAllyCountryWarInfo();    //盟國戰
                    if (allyCountryInfo != null)
                    {
                        strAttCountryName = CountrySys.GetCountryNameByID(allyCountryInfo.EnmAttackCountryID);
                        strDefCountryName = CountrySys.GetCountryNameByID(allyCountryInfo.EnmDefCountryID);
                    }

                    StartTime = AllyCountryWarStartTime;
                    EndTime = AllyCountryWarEndTime;
                    eWarType = eWarBattleType.eAllyCountryWar;
                    break;
            }

            switch (eState)
            {
                case EnmCountryWarState.WAR_DECLARE:
                    OnWarBtnClickFunc = ReqBettingInfo;
                    break;
                case EnmCountryWarState.WAR_BEGIN:
                    OnWarBtnClickFunc = ReqEnterWarBattleFiled;
                    break;
            }

            //当前身份是否满足参加国战条件
            if (IsCanAttendCountryWar())
            {
                OnCountryWarBtnStatus(eWarType, eState, StartTime, EndTime, OnWarBtnClickFunc, eType, strAttCountryName, strDefCountryName);
            }
            else if (eState == EnmCountryWarState.WAR_DECLARE)
            {
                OnCountryWarBtnStatus(eWarType, eState, StartTime, EndTime, OnWarBtnClickFunc, eType, strAttCountryName, strDefCountryName);
            }
            else
            {
                OnCountryWarBtnStatus(eWarType, EnmCountryWarState.WAR_INIT, 0, 0, null, null, strAttCountryName, strDefCountryName);
            }
        }

        /// <summary>
        /// Plays an audio cue when one of four monsters changes value, chosen by the hero's
        /// battle-model byte. With byte 1, leaving value 1 plays one cue and leaving value 2 plays
        /// the other. With byte 2, the two cues are swapped. Other bytes, other values and other
        /// monsters stay silent.
        /// </summary>
        void OnMonsterStateChange(EnmCountryWarMonsterNo monsterNo, int old, int now)
        {
            if (monsterNo == EnmCountryWarMonsterNo.Monster_QL ||
                monsterNo == EnmCountryWarMonsterNo.Monster_BH ||
                monsterNo == EnmCountryWarMonsterNo.Monster_ZQ ||
                monsterNo == EnmCountryWarMonsterNo.Monster_XW)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                {
                    SceneActor actor = actorManager.GetHero();
                    if (actor != null)
                    {
                        byte isCountryWarAttacker = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);
                        switch (isCountryWarAttacker)
                        {
                            case 1:
                                if (old == 1
                                    && now != 1)
                                {
                                    Singleton<AudioManager>.Instance.PlayEvent((int)AudioEvent.COUNTRYWAR_GUANFANGWINATMENT_DEFENCE);
                                }
                                else if (old == 2
                                    && now != 2)
                                {
                                    Singleton<AudioManager>.Instance.PlayEvent((int)AudioEvent.COUNTRYWAR_DEFENSEWINATMENT_ATTACK);
                                }
                                break;
                            case 2:
                                if (old == 1
                                    && now != 1)
                                {
                                    Singleton<AudioManager>.Instance.PlayEvent((int)AudioEvent.COUNTRYWAR_DEFENSEWINATMENT_ATTACK);
                                }
                                else if (old == 2
                                    && now != 2)
                                {
                                    Singleton<AudioManager>.Instance.PlayEvent((int)AudioEvent.COUNTRYWAR_GUANFANGWINATMENT_DEFENCE);
                                }
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Linear search for the row matching both the honor id and the level. Returns null when
        /// nothing matches, and needs the honor list to be loaded.
        /// </summary>
        public ResWarHonor GetResWarHonor(byte sHonorID, byte sHonorLevel)
        {
            ResWarHonor resWarHonor = null;

            for (int i = 0; i < m_kResWarHonorList.Count; i++)
            {
                if (m_kResWarHonorList[i].HonorID == sHonorID && m_kResWarHonorList[i].HonorLevel == sHonorLevel)
                {
                    return m_kResWarHonorList[i];
                }
            }

            return resWarHonor;
        }

        public string GetCompressedBinString(int iStringID)
        {
            return m_kResWarHonorTable.GetStringByID(iStringID);
        }

        /// <summary>
        /// Says who holds a monster from the hero's side. In a field with current-battle info, the
        /// first boss with this NPC number decides and the method returns at once. For NPC 10000,
        /// camp 0 counts as enemy for attackers and as mine for defenders, and any other camp the
        /// reverse. For other NPCs, camp 1 is mine for attackers, camp 2 is mine for defenders,
        /// camp 4 is neutral and anything else None. A field lookup that finds no match returns
        /// None without falling back to the map data.
        /// </summary>
        public EnmMonsterOccupyType GetMonsterOccupyTypeByNpcNo(int iNpcNo)
        {
            EnmMonsterOccupyType enmMonsterOccupy = EnmMonsterOccupyType.None;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    EnmWarIdentity ewi = EnmWarIdentity.None;
                    if (InCountryWarMap())
                    {
                        ewi = GetCountryWarIdentityByCountryID(heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), EnmCountryWarType.MyCountryWar);
                    }
                    else if (InAllyCountryWarMap())
                    {
                        ewi = GetCountryWarIdentityByCountryID(heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), EnmCountryWarType.AllyCountryWar);
                    }

                    if (InCountryWarField() || InAllyCountryWarField())
                    {
                        if (m_kCSResCurBattleInfo != null)
                        {
                            for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                            {
                                if (m_kCSResCurBattleInfo.stWarBoss[i].iNpcNO == iNpcNo)
                                {
                                    if (iNpcNo == 10000)
                                    {
                                        if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 0)        //中立
                                        {
                                            if (ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly)
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                            }
                                            else
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                            }

                                        }
                                        else
                                        {
                                            if (ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly)
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                            }
                                            else
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 1)        //攻城方
                                        {
                                            if (ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly)
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                            }
                                            else
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                            }
                                        }
                                        else if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 2)
                                        {
                                            if (ewi == EnmWarIdentity.Defence || ewi == EnmWarIdentity.DefenceAlly)
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                            }
                                            else
                                            {
                                                enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                            }
                                        }
                                        else if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 4)
                                        {
                                            enmMonsterOccupy = EnmMonsterOccupyType.Neutral;
                                        }
                                    }

                                    return enmMonsterOccupy;
                                }
                            }

                            return enmMonsterOccupy;
                        }
                    }

                    // Outside the field branch, only the progress entry for NPC 10000 is
                    // consulted, whatever number was passed in. Its dead flag 0 gives enemy for
                    // attackers and mine for defenders, and any other flag the reverse.
                    if (InCountryWarMap() || InAllyCountryWarMap())
                    {
                        if (m_kCSResWarProgressInfo != null)
                        {
                            for (int i = 0; i < m_kCSResWarProgressInfo.stProgressNpcInfo.Length; i++)
                            {
                                if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iNpcNO == 10000)
                                {
                                    if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iDeadFlag == 0)
                                    {
                                        if (ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly)
                                        {
                                            enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                        }
                                        else
                                        {
                                            enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                        }
                                    }
                                    else
                                    {
                                        if (ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly)
                                        {
                                            enmMonsterOccupy = EnmMonsterOccupyType.MyOccupy;
                                        }
                                        else
                                        {
                                            enmMonsterOccupy = EnmMonsterOccupyType.EnemyOccupy;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return enmMonsterOccupy;
        }

        /// <summary>
        /// Reads the progress dictionary inside either war map. Flag 0 gives Dead, 1 gives Alive,
        /// and any other flag, a missing entry or a cleared dictionary gives None.
        /// </summary>
        public EnmGeneralNPCType GetJiangjunAttackType(int iNpcNo)
        {
            EnmGeneralNPCType enmGeneralNPC = EnmGeneralNPCType.None;

            if (InCountryWarMap() || InAllyCountryWarMap())
            {
                if (m_DicResWarProgressInfo != null && m_DicResWarProgressInfo.ContainsKey(iNpcNo))
                {
                    if (m_DicResWarProgressInfo[iNpcNo].iDeadFlag == 0)
                    {
                        enmGeneralNPC = EnmGeneralNPCType.Dead;
                    }
                    else if (m_DicResWarProgressInfo[iNpcNo].iDeadFlag == 1)
                    {
                        enmGeneralNPC = EnmGeneralNPCType.Alive;
                    }
                }
            }

            return enmGeneralNPC;
        }

        /// <summary>
        /// In the own-war field, the answer comes from the current-battle monster state, 1 Alive
        /// and 0 Dead, and the NPC number is ignored. In the own-war map it comes from the progress
        /// dictionary instead. The ally war's map and field always give None here.
        /// </summary>
        public EnmGeneralNPCType GetMonsterAttackType(int iNpcNo)
        {
            EnmGeneralNPCType enmGeneralNPC = EnmGeneralNPCType.None;

            if (InCountryWarField() && m_kCSResCurBattleInfo != null)
            {
                if (m_kCSResCurBattleInfo.iMonsterState == 1)
                {
                    enmGeneralNPC = EnmGeneralNPCType.Alive;
                }
                else if (m_kCSResCurBattleInfo.iMonsterState == 0)
                {
                    enmGeneralNPC = EnmGeneralNPCType.Dead;
                }
            }
            else if (InCountryWarMap())
            {
                if (m_DicResWarProgressInfo != null && m_DicResWarProgressInfo.ContainsKey(iNpcNo))
                {
                    if (m_DicResWarProgressInfo[iNpcNo].iDeadFlag == 0)
                    {
                        enmGeneralNPC = EnmGeneralNPCType.Dead;
                    }
                    else if (m_DicResWarProgressInfo[iNpcNo].iDeadFlag == 1)
                    {
                        enmGeneralNPC = EnmGeneralNPCType.Alive;
                    }
                }
            }

            return enmGeneralNPC;
        }

        /// <summary>
        /// Resolves the hero's side, preferring the own-war map. Outside both war maps it is None.
        /// The hero is assumed to exist.
        /// </summary>
        public EnmWarIdentity GetHeroCountryWarIdentity()
        {
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            int iCountryID = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

            EnmWarIdentity wi = EnmWarIdentity.None;

            if (InCountryWarMap())
            {
                wi = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.MyCountryWar);
            }
            else if (InAllyCountryWarMap())
            {
                wi = GetCountryWarIdentityByCountryID(iCountryID, EnmCountryWarType.AllyCountryWar);
            }

            return wi;
        }

        /// <summary>
        /// For the own war, compares the given country with the attacker and defender of the hero's
        /// war entry. For the ally war, the country argument is ignored and the ally entry's side
        /// is mapped to the ally identities. With no matching entry the result is None.
        /// </summary>
        public EnmWarIdentity GetCountryWarIdentityByCountryID(int iCountryID, EnmCountryWarType eType)
        {
            EnmWarIdentity wi = EnmWarIdentity.None;

            CountryWarInfo attackCountryInfo = null;
            switch (eType)
            {
                case EnmCountryWarType.MyCountryWar:
                    attackCountryInfo = GetCountryWarInfo();
                    if (attackCountryInfo != null)
                    {
                        if (iCountryID == (int)attackCountryInfo.EnmAttackCountryID)
                        {
                            wi = EnmWarIdentity.Attack;
                        }
                        else if (iCountryID == (int)attackCountryInfo.EnmDefCountryID)
                        {
                            wi = EnmWarIdentity.Defence;
                        }
                    }
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    attackCountryInfo = GetAllyCountryWarInfo();
                    if (attackCountryInfo != null)
                    {
                        if (attackCountryInfo.EnmIdentity == EnmWarIdentity.Attack)
                        {
                            wi = EnmWarIdentity.AttackAlly;
                        }
                        else if (attackCountryInfo.EnmIdentity == EnmWarIdentity.Defence)
                        {
                            wi = EnmWarIdentity.DefenceAlly;
                        }
                    }
                    break;
            }

            return wi;
        }

        /// <summary>
        /// Defaults to invulnerable. It is false only when the monster's guarding NPC is in the
        /// progress dictionary with flag 1. Any other monster type, a missing entry or a cleared
        /// dictionary keeps it true.
        /// </summary>
        public bool IsMonsterWudi(EnmMonsterType eType)
        {
            bool bIsWudi = true;

            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

            if (m_DicResWarProgressInfo != null && actor != null)
            {
                var Dic = m_DicResWarProgressInfo;
                if (Dic != null)
                {
                    switch (eType)
                    {
                        case EnmMonsterType.Monster_Jinjia:
                            if (Dic.ContainsKey(10236) && Dic[10236].iDeadFlag == 1)
                            {
                                bIsWudi = false;
                            }
                            break;
                        case EnmMonsterType.Monster_Zhenguan:
                            if (Dic.ContainsKey(10235) && Dic[10235].iDeadFlag == 1)
                            {
                                bIsWudi = false;
                            }
                            break;
                        case EnmMonsterType.Monster_Zhenbian:
                            if (Dic.ContainsKey(10234) && Dic[10234].iDeadFlag == 1)
                            {
                                bIsWudi = false;
                            }
                            break;
                    }
                }
            }

            return bIsWudi;
        }

        /// <summary>
        /// The field uses the current-battle monster state and the map uses the NPC 10000 progress
        /// entry, each mapping 0 to Wudi and 1 to Activate. Other values, missing data or being
        /// outside both areas give None.
        /// </summary>
        public EnmCenterMonsterStatus GetCenterMonsterStatus()
        {
            EnmCenterMonsterStatus ecm = EnmCenterMonsterStatus.None;

            if (InCountryWarField() || InAllyCountryWarField())
            {
                if (m_kCSResCurBattleInfo != null)
                {
                    if (m_kCSResCurBattleInfo.iMonsterState == 0)
                    {
                        ecm = EnmCenterMonsterStatus.Wudi;
                    }
                    else if (m_kCSResCurBattleInfo.iMonsterState == 1)
                    {
                        ecm = EnmCenterMonsterStatus.Activate;
                    }
                }
            }
            else if (InCountryWarMap() || InAllyCountryWarMap())
            {
                if (m_kCSResWarProgressInfo != null)
                {
                    for (int i = 0; i < m_kCSResWarProgressInfo.stProgressNpcInfo.Length; i++)
                    {
                        if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iNpcNO == 10000)
                        {
                            if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iDeadFlag == 0)
                            {
                                ecm = EnmCenterMonsterStatus.Wudi;
                            }
                            else if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iDeadFlag == 1)
                            {
                                ecm = EnmCenterMonsterStatus.Activate;
                            }
                        }
                    }
                }
            }

            return ecm;
        }

        /// <summary>
        /// True only in a field whose current-battle monster state is 0. Outside the field it is
        /// always false, unlike GetCenterMonsterStatus, which also reads the map data.
        /// </summary>
        public bool IsCenterMonsterWudi()
        {
            bool ret = false;

            if (InCountryWarField() || InAllyCountryWarField())
            {
                if (m_kCSResCurBattleInfo != null)
                {
                    if (m_kCSResCurBattleInfo.iMonsterState == 0)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// True while the countdown timer armed by OnNotifyWarCountDown still exists. Update and
        /// the countdown handler remove it once under 3 seconds remain.
        /// </summary>
        public bool IsCenterMonsterActiveCountDown()
        {
            bool ret = false;

            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            if (timerMgr != null && timerMgr.isHaveTimer(EnmTimerID.CountryWarJiechuMonsterWudi))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Counts bosses in one camp, chosen by battle state and whether the central monster is
        /// invulnerable. State 1: invulnerable counts camp 4, otherwise camp 1. State 2:
        /// invulnerable counts camp 2, otherwise camp 4. Example: camps [1,4,4,2] in state 2 with
        /// the monster active gives 2. Other states and missing data give 0.
        /// </summary>
        public int GetSmallMonsterOccupyNum(int battleState)
        {
            int iNum = 0;

            if (m_kCSResCurBattleInfo != null && m_kCSResCurBattleInfo.stWarBoss != null && m_kCSResCurBattleInfo.stWarBoss.Length > 0)
            {
                switch (battleState)
                {
                    case 1:
                        if (IsCenterMonsterWudi())
                        {
                            for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                            {
                                if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 4)
                                {
                                    iNum += 1;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                            {
                                if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 1)
                                {
                                    iNum += 1;
                                }
                            }
                        }

                        break;
                    case 2:
                        if (IsCenterMonsterWudi())
                        {
                            for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                            {
                                if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 2)
                                {
                                    iNum += 1;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                            {
                                if (m_kCSResCurBattleInfo.stWarBoss[i].bCamp == 4)
                                {
                                    iNum += 1;
                                }
                            }
                        }
                        break;
                }
            }

            return iNum;
        }

        /// <summary>
        /// Returns the blood ratio of NPC 10000 from current-battle info, with the last match
        /// winning, or -1 when the info or the boss is missing.
        /// </summary>
        public int GetCenterMonsterHP()
        {
            int iCenterMonsterHP = -1;

            if (m_kCSResCurBattleInfo != null && m_kCSResCurBattleInfo.stWarBoss != null && m_kCSResCurBattleInfo.stWarBoss.Length > 0)
            {
                for (int i = 0; i < m_kCSResCurBattleInfo.stWarBoss.Length; i++)
                {
                    if (m_kCSResCurBattleInfo.stWarBoss[i].iNpcNO == 10000)
                    {
                        iCenterMonsterHP = m_kCSResCurBattleInfo.stWarBoss[i].iBloodRatio;
                    }
                }
            }

            return iCenterMonsterHP;
        }

        /// <summary>
        /// The getters return the cached objects themselves, not copies, and each can be null until
        /// its message arrives.
        /// </summary>
        public CSResWarBattleInfo GetCountryBattleInfo()
        {
            return m_kCSResWarBattleInfo;
        }

        public CSNotifyWarFamilyMemberBattleInfo GetCountryBattleFamilyInfo()
        {
            return m_kCSNotifyWarBattleFamilyInfo;
        }

        public CSResWarAchieveInfo GetCountryWarAchieveInfo()
        {
            return m_kCSResWarAchieveInfo;
        }

        public CSNotifyWarResult GetNotifyWarResult()
        {
            return m_kCSNotifyWarResult;
        }

        public CSResCurBattleInfo GetCurBattleInfo()
        {
            return m_kCSResCurBattleInfo;
        }

        public CSNotifyMonsterState GetMonsterState()
        {
            return m_kCSNotifyMonsterState;
        }

        public CSResWarCountryState GetWarCountryState()
        {
            return m_kCSResWarCountryState;
        }

        /// <summary>
        /// Returns the live dictionary, which is null after any war end until the next progress
        /// response.
        /// </summary>
        public Dictionary<int, ProgressNpcInfo> GetWarProgressInfo()
        {
            return m_DicResWarProgressInfo;
        }

        /// <summary>
        /// Meant to be called repeatedly. It does nothing unless the hero, the UI system and a
        /// player controller exist and the hero is attending either war. It drops the
        /// invulnerability countdown once under 3 seconds remain and shows the start effect then.
        /// It also aims or hides the guide arrow.
        /// </summary>
        public void Update()
        {
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            ICmdSys cmdsys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);

            if (actor != null && uiSys != null)
            {
                PlayerController playerController = actor.GetComponent<PlayerController>();
                if (playerController != null)
                {
                    if (InAttendingCountryWar() || InAttendingAllyCountryWar())//小戰役或盟國大戰
                    {
                        ITimerManager timerManager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                        if (timerManager != null)
                        {
                            if (timerManager.isHaveTimer(EnmTimerID.CountryWarJiechuMonsterWudi))
                            {
                                double iLeftTime = timerManager.GetCurrLeftTime(EnmTimerID.CountryWarJiechuMonsterWudi);
                                // Same 3-second threshold as OnNotifyWarCountDown. Removing the
                                // timer first makes the effect load only once.
                                if (iLeftTime < 3)
                                {
                                    timerManager.UnRegisterTimer(EnmTimerID.CountryWarJiechuMonsterWudi);
                                    uiSys.ReqLoadUI(UIID.UIID_StartEffectUI);
                                }
                            }
                        }

                        bool bAutoFindPath = false;
                        bool realCmdGuiding = false;

                        // A family command counts as valid only when its id and both coordinates
                        // are nonzero. It guides only inside a field. The command system is used
                        // without a null check.
                        if ((InCountryWarField() || InAllyCountryWarField())     //野外
                            && cmdsys.GetMyFamilyCmdInfo().CmdID != 0 && cmdsys.GetMyFamilyCmdInfo().CmdPosX != 0 && cmdsys.GetMyFamilyCmdInfo().CmdPosZ != 0)     //判断野指令是否有效
                        {
                            realCmdGuiding = true;
                        }
                        else if ((InCountryWarMap() && !InCountryWarField()) || (InAllyCountryWarMap() && !InAllyCountryWarField()))     //非野外且有路径引导
                        {
                            if (m_bGuiding)
                            {
                                bAutoFindPath = true;
                            }
                        }

                        if (playerController.m_GuideEffect != null)
                        {
                            bool bShowGuide = true;
                            // When neither guide source applies, the show flag stays true, so the
                            // arrow gets hidden below.
                            Vector3 vLookatPos = new Vector3(0, 0, 0);

                            if (bAutoFindPath)
                            {
                                if (m_kPathInfo != null)
                                {
                                    PathPoint pp = m_kPathInfo.Peek();
                                    if (pp != null)
                                    {
                                        Vector3 vTemp = playerController.m_GuideEffect.position;
                                        // Path and command coordinates are stored ×100, so
                                        // dividing by 100 gives world units: 12000 becomes 120.
                                        // The arrow's own height is kept so it aims level.
                                        vLookatPos = new Vector3(pp.m_PosX / 100f, vTemp.y, pp.m_PosZ / 100f);
                                        bShowGuide = Scene.CheckClose2D(actor.position, vLookatPos, ValueUtl.m_GuideCheckDistance);
                                    }
                                }
                            }
                            else if (realCmdGuiding)
                            {
                                vLookatPos = new Vector3(cmdsys.GetMyFamilyCmdInfo().CmdPosX / 100f, 0, cmdsys.GetMyFamilyCmdInfo().CmdPosZ / 100f);
                                vLookatPos.y = playerController.m_GuideEffect.position.y;

                                bShowGuide = Scene.CheckClose2D(actor.position, vLookatPos, ValueUtl.m_GuideCheckDistance);
                            }

                            // The check returns true when the hero is already close to the target,
                            // so the arrow shows only while the target is still far away.
                            if (!bShowGuide)
                            {
                                playerController.m_GuideEffect.gameObject.SetActive(true);
                                playerController.m_GuideEffect.LookAt(vLookatPos);
                            }
                            else
                            {
                                if (playerController.m_GuideEffect.gameObject.activeInHierarchy)
                                {
                                    playerController.m_GuideEffect.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Exposed Method

        /// <summary>
        /// Builds the button status. Declare maps to ready with the start time, so the button
        /// counts toward the start. Begin maps to fighting with the end time. Anything else maps to
        /// initial with time 0. Times are cast to int seconds. CanWarButtonShow is attached so the
        /// UI can hide the button while the hero is in that war's map.
        /// </summary>
        void OnCountryWarBtnStatus(eWarBattleType eWarType, EnmCountryWarState eState, double StartTime, double EndTime, OnWarBtnClickDelegate callBack, object kPara, string strAttName, string strDefName)
        {
            eWarBattleStatus eStatus = eWarBattleStatus.eNone;

            int iTime = 0;

            switch (eState)
            {
                case EnmCountryWarState.WAR_DECLARE:
                    eStatus = eWarBattleStatus.eFightReady;
                    iTime = (int)StartTime;

                    break;
                case EnmCountryWarState.WAR_BEGIN:
                    eStatus = eWarBattleStatus.eFighting;
                    iTime = (int)EndTime;
                    break;
                default:
                    eStatus = eWarBattleStatus.eInitial;
                    iTime = 0;
                    break;
            }

            if (m_OnWarBtnStatusChanged != null)
            {
                WarBtnStatus knew = new WarBtnStatus();
                knew.m_iWarBattleType = (int)eWarType;
                knew.m_iWarBattleStatus = (int)eStatus;
                knew.m_iTime = iTime;
                knew.m_eGroupShowType = eWarBtnGroupShowType.eShowCountry;
                knew.m_bAttackerName = strAttName;
                knew.m_bDefenserName = strDefName;
                knew.m_OnClickHandler = callBack;
                knew.m_ClickPara = kPara;
                knew.m_OnCanShowHandler = CanWarButtonShow;
                m_OnWarBtnStatusChanged(knew);
            }
        }

        /// <summary>
        /// Click handler for a running war. The parameter must be the boxed war type. The own war
        /// asks for confirmation first, and OK calls EnterWarBattleField. The ally war paths
        /// straight to the border transfer NPC.
        /// </summary>
        void ReqEnterWarBattleFiled(object para = null)
        {
            EnmCountryWarType eWarType = (EnmCountryWarType)para;

            switch (eWarType)
            {
                case EnmCountryWarType.MyCountryWar:
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                    if (uiSys != null)
                    {
                        // The game text manager is used without a null check.
                        string strText = gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_TRANSFER);
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strText, true, EnterWarBattleField, null, null, null, false, false, 0, null, null, false, null, true, 0);
                    }
                    break;

                case EnmCountryWarType.AllyCountryWar:
                    AutoFindPathAllyField();
                    break;
            }
        }

        /// <summary>
        /// Confirmation callback. It sends an enter request with id 0 and the defender's country
        /// from the own-war entry, and nothing when there is no entry.
        /// </summary>
        private void EnterWarBattleField(object para)
        {
            CountryWarInfo countryWarInfo = GetCountryWarInfo();
            if (countryWarInfo != null)
            {
                OnReqEnterWarBattleField(0, (sbyte)countryWarInfo.EnmDefCountryID);
            }
        }

        /// <summary>
        /// Click handler during declare. It asks the gamble manager for the stored bet of that war,
        /// and nothing is sent while the id is 0.
        /// </summary>
        void ReqBettingInfo(object para = null)
        {
            EnmCountryWarType eWarType = (EnmCountryWarType)para;

            ulong ullBetID = 0;

            switch (eWarType)
            {
                case EnmCountryWarType.MyCountryWar:
                    ullBetID = m_ullBetID;
                    break;
                case EnmCountryWarType.AllyCountryWar:
                    ullBetID = m_ullAllyBetID;
                    break;
            }

            if (ullBetID != 0)
            {
                WarGambleMgr.Instance.RequestBettingInfo(ullBetID);
            }
        }

        /// <summary>
        /// Paths to the border transfer NPC, passing the ally war's defending country as the target
        /// country.
        /// </summary>
        void AutoFindPathAllyField()
        {
            CountryWarInfo allyCountryInfo = GetAllyCountryWarInfo();    //盟國戰
            if (allyCountryInfo != null)
            {
                eCountryType iTransferCountryType = (eCountryType)allyCountryInfo.EnmDefCountryID;
                AutoNPCFindPath(ENMTransferNPCID.BIANJINGTRANSFER, iTransferCountryType);
            }
        }
        #endregion

        /// <summary>
        /// NPC-build hook active while a war runs. Only the NPC whose id matches the last monster
        /// notification is captured. Its current battle-model byte is applied at once, so the
        /// invulnerable flag is right even before the first change event.
        /// </summary>
        void _OnNpcBuild(int iNpcID, uint uiNpcNo)
        {
            if (m_kCSNotifyMonsterState != null)
            {
                if (m_kCSNotifyMonsterState.iNpcID == iNpcID)
                {
                    IActorManager realActorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    if (realActorManager != null)
                    {
                        CenterMonster = realActorManager.GetActorByID(iNpcID) as NPCActor;

                        if (CenterMonster != null)
                        {
                            CenterMonster.Attribute.OnModifyByteAttributeEvent.RegisterHandler(_OnMonsterStateByteAttribute);

                            byte bMonsterState = CenterMonster.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);
                            SetMonsterState(bMonsterState);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards only battle-model byte changes to SetMonsterState.
        /// </summary>
        void _OnMonsterStateByteAttribute(int iType, byte bOld, byte bNew)
        {
            if (iType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL)
            {
                SetMonsterState(bNew);
            }
        }

        /// <summary>
        /// Looks up the actor by the notification's NPC id, not the stored CenterMonster. Value 4
        /// sets the invulnerable state flag and any other value removes it.
        /// </summary>
        void SetMonsterState(byte bState)
        {
            IActorManager realActorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (realActorManager != null)
            {
                if (m_kCSNotifyMonsterState != null)
                {
                    NPCActor actor = realActorManager.GetActorByID(m_kCSNotifyMonsterState.iNpcID) as NPCActor;
                    if (actor != null)
                    {
                        ActorStateComponent actorStateComponent = actor.GetActorComponent<ActorStateComponent>();
                        if (actorStateComponent != null)
                        {
                            if (bState == 4)
                            {
                                actorStateComponent.SetState(EnmActorStateFlag.ENM_STATE_ID_WU_DI);
                            }
                            else
                            {
                                actorStateComponent.RemoveState(EnmActorStateFlag.ENM_STATE_ID_WU_DI);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the hero's cross flag lies in the inclusive range from the attack-chariot flag
        /// to the defence-chariot flag, so it relies on the order of those enum values.
        /// </summary>
        public bool InChariotState()
        {
            bool bYes = false;

            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            if (actor != null)
            {
                int iCrossFlag = actor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID);
                if (iCrossFlag >= (int)ENMPLAYERCROSSFLAG.ENM_PLAYER_CROSS_FLAG_PALACE_CHARIOT_ATTACK && iCrossFlag <= (int)ENMPLAYERCROSSFLAG.ENM_PLAYER_CROSS_FLAG_PALACE_CHARIOT_DEFECE)
                {
                    bYes = true;
                }
            }

            return bYes;
        }

        /// <summary>
        /// 参加国战最小等级
        /// </summary>
        /// <returns></returns>
        public int GetCountryWarAttendLevel()
        {
            // Config key 0. It is 0 when the config center is missing, and the callers treat 0
            // differently.
            int attendLevel = 0;

            if (DataConfCenter.Instance != null)
            {
                attendLevel = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 0);
            }

            return attendLevel;
        }

        /// <summary>
        /// True when the hero meets the attend level and the given war is in begin, regardless of
        /// the current map.
        /// </summary>
        public bool bInCountryWarAndCanAttend(EnmCountryWarType eType)
        {
            bool bYes = false;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    int iLevel = heroActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
                    int attendLevel = GetCountryWarAttendLevel();
                    if (iLevel >= attendLevel)
                    {
                        switch (eType)
                        {
                            case EnmCountryWarType.MyCountryWar:
                                bYes = (m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN);
                                break;
                            case EnmCountryWarType.AllyCountryWar:
                                bYes = (m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN);
                                break;
                        }
                    }
                }
            }

            return bYes;
        }

        public bool InCountryWar()
        {
            return (m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN);
        }

        public bool InAllyCountryWar()
        {
            return (m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN);
        }

        /// <summary>
        /// True only while the own war is in begin and the hero has an own-war entry. In the
        /// defender's country it covers scenes 9, 10 and 8, or any scene in dungeon 2. In the
        /// attacker's country it covers only scene 9. The dungeon is queried only when the scene is
        /// none of those three.
        /// </summary>
        public bool InCountryWarMap()
        {
            bool bYes = false;

            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            IDungeonManager dungeonManager = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;

            if (sceneManager != null)
            {
                int sceneId = sceneManager.GetCurrentSceneID();
                int sceneCountryId = sceneManager.GetSceneCountryID();

                CountryWarInfo attackCountryInfo = GetCountryWarInfo();   //当前玩家在国战中身份
                if (m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN && attackCountryInfo != null)
                {
                    if (sceneCountryId == (int)attackCountryInfo.EnmDefCountryID)
                    {
                        if (sceneId == 9 || sceneId == 10 || sceneId == 8 || dungeonManager.GetDungeonID() == 2)
                        {
                            bYes = true;
                        }
                    }
                    else if (sceneCountryId == (int)attackCountryInfo.EnmAttackCountryID)
                    {
                        if (sceneId == 9)
                        {
                            bYes = true;
                        }
                    }
                }
            }

            return bYes;
        }

        //当前身份是否满足参加国战条件
        bool IsCanAttendCountryWar()
        {
            bool bIsOk = true;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    int iNeedLevel = GetCountryWarAttendLevel();
                    int level = heroActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                    if (iNeedLevel != 0 && level < iNeedLevel)
                    {
                        bIsOk = false;
                    }
                }
            }

            return bIsOk;
        }

        //符合參戰條件并且是国战地图且是 我方参战状态
        public bool InAttendingCountryWar()
        {
            bool bYes = false;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    int iNeedLevel = GetCountryWarAttendLevel();
                    int level = heroActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                    if (iNeedLevel != 0 && level >= iNeedLevel)
                    {
                        bYes = InCountryWarMap();
                    }
                }
            }

            return bYes;
        }

        /// <summary>
        /// Ally-war counterpart, with the same level rule, gated on the ally-war map.
        /// </summary>
        public bool InAttendingAllyCountryWar()
        {
            bool bYes = false;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    int iNeedLevel = GetCountryWarAttendLevel();
                    int level = heroActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                    if (iNeedLevel != 0 && level >= iNeedLevel)
                    {
                        bYes = InAllyCountryWarMap();
                    }
                }
            }

            return bYes;
        }

        /// <summary>
        /// Same scene rules as InCountryWarMap, using the ally war's state and entry. This version
        /// also returns false when the dungeon manager is missing.
        /// </summary>
        public bool InAllyCountryWarMap()
        {
            bool bYes = false;

            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            IDungeonManager dungeonManager = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;

            if (sceneManager != null && dungeonManager != null)
            {
                int sceneId = sceneManager.GetCurrentSceneID();
                int sceneCountryId = sceneManager.GetSceneCountryID();

                CountryWarInfo attackCountryInfo = GetAllyCountryWarInfo();   //当前玩家在国战中身份
                if (m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN && attackCountryInfo != null)
                {
                    if (sceneCountryId == (int)attackCountryInfo.EnmDefCountryID)
                    {
                        if (sceneId == 9 || sceneId == 10 || sceneId == 8 || dungeonManager.GetDungeonID() == 2)
                        {
                            bYes = true;
                        }
                    }
                    else if (sceneCountryId == (int)attackCountryInfo.EnmAttackCountryID)
                    {
                        if (sceneId == 9)
                        {
                            bYes = true;
                        }
                    }
                }
            }

            return bYes;
        }

        /// <summary>
        /// True while the own war is in begin, the hero is in dungeon 2, and the scene belongs to
        /// the defender's country. It is a subset of InCountryWarMap.
        /// </summary>
        public bool InCountryWarField()
        {
            bool bYes = false;

            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            IDungeonManager dungeonManager = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;

            if (sceneManager != null && dungeonManager != null)
            {
                int sceneCountryId = sceneManager.GetSceneCountryID();

                CountryWarInfo attackCountryInfo = GetCountryWarInfo();   //当前玩家在国战中身份
                if (attackCountryInfo != null)
                {
                    bYes = m_enmCurCountryWarState == EnmCountryWarState.WAR_BEGIN && dungeonManager.GetDungeonID() == 2 && sceneCountryId == (int)attackCountryInfo.EnmDefCountryID;
                }
            }

            return bYes;
        }

        /// <summary>
        /// Ally-war counterpart of InCountryWarField.
        /// </summary>
        public bool InAllyCountryWarField()
        {
            bool bYes = false;

            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            IDungeonManager dungeonManager = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;

            if (sceneManager != null && dungeonManager != null)
            {
                int sceneCountryId = sceneManager.GetSceneCountryID();

                CountryWarInfo attackCountryInfo = GetAllyCountryWarInfo();   //当前玩家在国战中身份
                if (attackCountryInfo != null)
                {
                    bYes = m_enmCurAllyCountryWarState == EnmCountryWarState.WAR_BEGIN && dungeonManager.GetDungeonID() == 2 && sceneCountryId == (int)attackCountryInfo.EnmDefCountryID;
                }
            }

            return bYes;
        }

        /// <summary>
        /// Guides the hero to the next objective while attending outside the field, and only when
        /// all three NPCs 10234, 10235 and 10236 are in the progress dictionary. Checks run in
        /// order: flag 0 on 10236 sends the hero to the field, otherwise flag 1 on 10234, then flag
        /// 1 on 10235, picks that general, and otherwise the 10236 general. Example: 10234=0,
        /// 10235=1, 10236=1 targets YPGSHOUJIANG.
        /// </summary>
        public void AutoNPCFindPath()
        {
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            if (m_DicResWarProgressInfo != null && actor != null)
            {
                if ((InAttendingCountryWar() && !InCountryWarField()) || (InAttendingAllyCountryWar() && !InAllyCountryWarField()))
                {
                    Dictionary<int, ProgressNpcInfo> Dic = m_DicResWarProgressInfo;
                    if (Dic != null && Dic.ContainsKey(10234) && Dic.ContainsKey(10235) && Dic.ContainsKey(10236))
                    {
                        if (Dic[10236].iDeadFlag == 0)
                        {
                            ReqEnterWarBattleField();
                        }
                        else if (Dic[10234].iDeadFlag == 1)
                        {
                            ShowAutoNPCFindPathGameText(EnmMonsterType.Monster_Zhenbian);
                            AutoNPCFindPath(ENMTransferNPCID.BIANJINGSHOUJIANG);
                        }
                        else if (Dic[10235].iDeadFlag == 1)
                        {
                            ShowAutoNPCFindPathGameText(EnmMonsterType.Monster_Zhenguan);
                            AutoNPCFindPath(ENMTransferNPCID.YPGSHOUJIANG);
                        }
                        else
                        {
                            ShowAutoNPCFindPathGameText(EnmMonsterType.Monster_Jinjia);
                            AutoNPCFindPath(ENMTransferNPCID.WCJWSHOUJIANG);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True only when the hero is attending either war, is in scene 8, and stands inside the
        /// rectangle set by the four public bounds.
        /// </summary>
        public bool IsInTransferPointShowRect()
        {
            bool bScanleInCheXiOld = false;

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            if (actorManager != null && sceneManager != null)
            {
                int sceneId = sceneManager.GetCurrentSceneID();
                if (InAttendingCountryWar() || InAttendingAllyCountryWar())
                {
                    SceneActor heroActor = actorManager.GetHero();
                    if (heroActor != null)
                    {
                        float millX, millZ;

                        millX = heroActor.position.x;
                        millZ = heroActor.position.z;

                        if (sceneId == 8 && millX > fTransferShowRectUpperLeftPosX && millX < fTransferShowRectBottomRightPosX && millZ < fTransferShowRectUpperLeftPosZ && millZ > fTransferShowRectBottomRightPosZ)
                        {
                            bScanleInCheXiOld = true;
                        }
                    }
                }
            }

            return bScanleInCheXiOld;
        }

        /// <summary>
        /// Picks the teleporter to path to. Hero world coordinates are scaled ×100 to match the
        /// teleporter config. Inside the rectangle, the nearer of teleporters 3 and 4 is chosen.
        /// Elsewhere in scene 8 of the defender's country, the nearer of 2 and 1 is chosen;
        /// everywhere else it is teleporter 2. Squared distances are compared, which orders the
        /// same as real distances, and a tie goes to the second option. Example: hero at (250, 300)
        /// becomes (25000, 30000).
        /// </summary>
        public void ReqEnterWarBattleField()
        {
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;

            if (sceneManager != null && actorManager != null)
            {
                SceneTeleporterManager sceneTeleporterManager = sceneManager.GetSceneTeleporterManager();
                SceneActor heroActor = actorManager.GetHero();
                if (sceneTeleporterManager != null && heroActor != null)
                {
                    double x = heroActor.position.x * 100;
                    double z = heroActor.position.z * 100;

                    if (IsInTransferPointShowRect())
                    {
                        MapDynTransConf dynInfoNorth = sceneTeleporterManager.GetMapTransConfByID(3);
                        MapDynTransConf dynInfoSouth = sceneTeleporterManager.GetMapTransConfByID(4);

                        if (dynInfoNorth != null && dynInfoSouth != null)
                        {
                            double northDist = System.Math.Pow(x - dynInfoNorth.iPosX, 2) + System.Math.Pow(z - dynInfoNorth.iPosZ, 2);
                            double southDist = System.Math.Pow(x - dynInfoSouth.iPosX, 2) + System.Math.Pow(z - dynInfoSouth.iPosZ, 2);

                            if (northDist < southDist)
                            {
                                AutoFindPathTransferPoint(EnmMonsterType.Monster_Transfer_WCNC_NORTH);
                            }
                            else
                            {
                                AutoFindPathTransferPoint(EnmMonsterType.Monster_Transfer_WCNC_SOUTH);
                            }
                        }
                    }
                    else
                    {
                        //内城国战传送寻路
                        MapDynTransConf dynInfoLeft = sceneTeleporterManager.GetMapTransConfByID(1);
                        MapDynTransConf dynInfoRight = sceneTeleporterManager.GetMapTransConfByID(2);

                        if (dynInfoRight != null && dynInfoLeft != null)
                        {
                            double rightDist = System.Math.Pow(x - dynInfoRight.iPosX, 2) + System.Math.Pow(z - dynInfoRight.iPosZ, 2);
                            double leftDist = System.Math.Pow(x - dynInfoLeft.iPosX, 2) + System.Math.Pow(z - dynInfoLeft.iPosZ, 2);
                            int sceneId = sceneManager.GetCurrentSceneID();
                            int sceneCountryId = sceneManager.GetSceneCountryID();
                            CountryWarInfo attackCountryInfo = null;

                            if (InAttendingCountryWar())
                            {
                                attackCountryInfo = GetCountryWarInfo();
                            }
                            else if (InAttendingAllyCountryWar())
                            {
                                attackCountryInfo = GetAllyCountryWarInfo();
                            }

                            // When the hero is attending neither war, there is no entry and
                            // nothing is pathed.
                            if (attackCountryInfo != null)
                            {
                                if (sceneId == 8 && sceneCountryId == (int)attackCountryInfo.EnmDefCountryID)
                                {
                                    if (rightDist < leftDist)
                                    {
                                        AutoFindPathTransferPoint(EnmMonsterType.Monster_Transfer_QL);
                                    }
                                    else
                                    {
                                        AutoFindPathTransferPoint(EnmMonsterType.Monster_Transfer_XW);
                                    }
                                }
                                else
                                {
                                    AutoFindPathTransferPoint(EnmMonsterType.Monster_Transfer_QL);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a transfer type to a teleporter id and its hint text. The hint is shown even when
        /// no path can be started. The path's target country is the defender of whichever war map
        /// the hero is in, or 0 outside both.
        /// </summary>
        public void AutoFindPathTransferPoint(EnmMonsterType eType)
        {
            ISceneMgr sceneManager = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            if (sceneManager != null)
            {
                SceneTeleporterManager sceneTeleporterManager = sceneManager.GetSceneTeleporterManager();
                if (sceneTeleporterManager != null)
                {
                    MapDynTransConf dynInfo = null;

                    ENMGameTextID ENMText = ENMGameTextID.TEXTID_INVALID;

                    switch (eType)
                    {
                        case EnmMonsterType.Monster_Transfer_XW:
                            ENMText = ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH_TRANSFERXW;
                            dynInfo = sceneTeleporterManager.GetMapTransConfByID(1);    //玄武
                            break;
                        case EnmMonsterType.Monster_Transfer_QL:
                            ENMText = ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH_TRANSFERQL;
                            dynInfo = sceneTeleporterManager.GetMapTransConfByID(2);    //青龍
                            break;
                        case EnmMonsterType.Monster_Transfer_WCNC_NORTH:
                            ENMText = ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH_TRANSFERNORTH;
                            dynInfo = sceneTeleporterManager.GetMapTransConfByID(3);    //北
                            break;
                        case EnmMonsterType.Monster_Transfer_WCNC_SOUTH:
                            ENMText = ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH_TRANSFERSOUTH;
                            dynInfo = sceneTeleporterManager.GetMapTransConfByID(4);    //南
                            break;
                    }

                    IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                    if (gameTextManager != null && ENMText != ENMGameTextID.TEXTID_INVALID)
                    {
                        gameTextManager.ShowGameText(ENMText);
                    }

                    IAutoFindPathSys autoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                    IWorldMapSys worldMap = GameKernel.Get(EServiceType.WorldMapSys) as IWorldMapSys;
                    if (autoFindPathSys != null && worldMap != null && dynInfo != null)
                    {
                        if (dynInfo != null)
                        {
                            int iCountryID = 0;
                            if (InCountryWarMap())
                            {
                                CountryWarInfo attackCountryInfo = GetCountryWarInfo();
                                if (attackCountryInfo != null)
                                {
                                    iCountryID = (int)attackCountryInfo.EnmDefCountryID;
                                }
                            }
                            else if (InAllyCountryWarMap())
                            {
                                CountryWarInfo attackCountryInfo = GetAllyCountryWarInfo();
                                if (attackCountryInfo != null)
                                {
                                    iCountryID = (int)attackCountryInfo.EnmDefCountryID;
                                }
                            }

                            autoFindPathSys.AutoFindPath(dynInfo.iPosX, dynInfo.iPosZ, dynInfo.iMapID, (eCountryType)iCountryID, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a path hint with two text arguments, a place and a monster, chosen by type. A type
        /// with no case sends two empty strings.
        /// </summary>
        public void ShowAutoNPCFindPathGameText(EnmMonsterType eMonsterType)
        {
            IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (gameTextManager != null)
            {
                string strCityName = string.Empty;
                string strMonsterName = string.Empty;

                switch (eMonsterType)
                {
                    case EnmMonsterType.Monster_QL:
                        strCityName = "王城內城";
                        strMonsterName = "青龍";
                        break;
                    case EnmMonsterType.Monster_BH:
                        strCityName = "王城內城";
                        strMonsterName = "白虎";
                        break;
                    case EnmMonsterType.Monster_ZQ:
                        strCityName = "王城內城";
                        strMonsterName = "朱雀";
                        break;
                    case EnmMonsterType.Monster_XW:
                        strCityName = "王城內城";
                        strMonsterName = "玄武";
                        break;
                    case EnmMonsterType.Monster_Center:
                        strCityName = "王城內城";
                        strMonsterName = "中央神獸";
                        break;
                    case EnmMonsterType.Monster_Jinjia:
                        strCityName = "王城";
                        strMonsterName = "金甲將軍";
                        break;
                    case EnmMonsterType.Monster_Zhenguan:
                        strCityName = "陽平關";
                        strMonsterName = "鎮關將軍";
                        break;
                    case EnmMonsterType.Monster_Zhenbian:
                        strCityName = "邊境";
                        strMonsterName = "鎮邊將軍";
                        break;
                }

                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH, new string[] { strCityName, strMonsterName });
            }

        }

        /// <summary>
        /// Starts auto-pathing to an NPC. The border transfer NPC uses the first entry of the NPC
        /// distribution and the caller's country. Other NPCs use the first monster distribution
        /// entry, and only while the hero is attending a war, with the country replaced by that
        /// war's defender. Targeting a general turns guiding on, so Update starts drawing the
        /// arrow.
        /// </summary>
        public void AutoNPCFindPath(ENMTransferNPCID enmNpcID, eCountryType countryType = eCountryType.None)
        {
            Dictionary<uint, List<ClientMonstorDistrubuteInfo>> npcInfo;
            List<ClientMonstorDistrubuteInfo> mapMonsterInfos;

            ITaskSystem taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            if (taskSystem != null && actor != null)
            {
                CountryWarInfo attackCountryInfo = null;
                if (InAttendingCountryWar())
                {
                    attackCountryInfo = GetCountryWarInfo();
                }
                else if (InAttendingAllyCountryWar())
                {
                    attackCountryInfo = GetAllyCountryWarInfo();
                }

                if (enmNpcID == ENMTransferNPCID.BIANJINGTRANSFER)
                {
                    INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                    List<ClientNpcDistributionInfo> tempList = npcMgr.GetNpcDistributionInfos((uint)enmNpcID);
                    if (tempList != null && tempList.Count > 0)
                    {
                        ClientNpcDistributionInfo tempInfo = tempList[0];

                        IAutoFindPathSys autoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                        // The auto-path system is used without a null check. Only the first
                        // distribution entry is considered.
                        autoFindPathSys.AutoFindPath(tempInfo.iBirthPosX, tempInfo.iBirthPosZ, tempInfo.iMapID, countryType, null, null, null, 0.0f, 4, 5);
                    }
                }
                else
                {
                    npcInfo = taskSystem.GetMonsDistributeInfo();

                    if (npcInfo.TryGetValue((uint)enmNpcID, out mapMonsterInfos))
                    {
                        if (attackCountryInfo != null)
                        {
                            countryType = (eCountryType)attackCountryInfo.EnmDefCountryID;
                            if (enmNpcID == ENMTransferNPCID.BIANJINGSHOUJIANG || enmNpcID == ENMTransferNPCID.BIANJINGSHOUJIANG_WUDI || enmNpcID == ENMTransferNPCID.YPGSHOUJIANG || enmNpcID == ENMTransferNPCID.YPGSHOUJIANG_WUDI || enmNpcID == ENMTransferNPCID.WCJWSHOUJIANG || enmNpcID == ENMTransferNPCID.WCJWSHOUJIANG_WUDI)
                            {
                                m_bGuiding = true;
                            }
                            IAutoFindPathSys autoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                            autoFindPathSys.AutoFindPathAndCombat(mapMonsterInfos[0].x, mapMonsterInfos[0].z, mapMonsterInfos[0].MapID, countryType, null, new List<uint> { (uint)enmNpcID }, 0.0f, 4, 5);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the first list entry where the hero's country is the attacker (Attack) or the
        /// defender (Defence), with the ally flag false and no ally country. Returns null with no
        /// hero, no list or no match, so callers must null-check.
        /// </summary>
        public CountryWarInfo GetCountryWarInfo()
        {
            CountryWarInfo info = null;

            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

            if (actor == null)
            {
                return null;
            }

            byte iCountryId = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

            if (m_kResAllWarState != null)
            {
                for (int i = 0; i < m_kResAllWarState.iCnt; i++)
                {
                    if (m_kResAllWarState.stSimpleWarInfo[i].bAttack == iCountryId)
                    {
                        info = new CountryWarInfo();
                        info.Initiate(m_kResAllWarState.stSimpleWarInfo[i].iStartTime, false,
                            EnmWarIdentity.Attack, ENMCountryID.ENM_CID_INVALID,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bAttack,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                        break;
                    }
                    else if (m_kResAllWarState.stSimpleWarInfo[i].bDefence == iCountryId)
                    {
                        info = new CountryWarInfo();
                        info.Initiate(m_kResAllWarState.stSimpleWarInfo[i].iStartTime, false,
                            EnmWarIdentity.Defence, ENMCountryID.ENM_CID_INVALID,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bAttack,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                        break;
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Same search for the hero's first ally only. The identity reflects the ally's side, the
        /// ally flag is true and the ally country is recorded. The hero and the country relation
        /// are used without null checks. With no ally the result is null.
        /// </summary>
        public CountryWarInfo GetAllyCountryWarInfo()
        {
            CountryWarInfo info = null;

            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            byte iCountryId = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            CountryRelation countryRelation = (GameKernel.Get(EServiceType.CountrySys) as ICountrySys).GetCountryRelation();
            List<AllyInfo> AlliesCountry = countryRelation.GetCountryAllies((ENMCountryID)iCountryId);

            if (m_kResAllWarState != null && AlliesCountry != null && AlliesCountry.Count > 0)
            {
                for (int i = 0; i < m_kResAllWarState.iCnt; i++)
                {
                    if (m_kResAllWarState.stSimpleWarInfo[i].bAttack == (byte)AlliesCountry[0].m_AllyCountryId)
                    {
                        info = new CountryWarInfo();
                        info.Initiate(m_kResAllWarState.stSimpleWarInfo[i].iStartTime, true, EnmWarIdentity.Attack, AlliesCountry[0].m_AllyCountryId,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bAttack,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                        break;
                    }
                    else if (m_kResAllWarState.stSimpleWarInfo[i].bDefence == (byte)AlliesCountry[0].m_AllyCountryId)
                    {
                        info = new CountryWarInfo();
                        info.Initiate(m_kResAllWarState.stSimpleWarInfo[i].iStartTime, true, EnmWarIdentity.Defence, AlliesCountry[0].m_AllyCountryId,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bAttack,
                            (ENMCountryID)m_kResAllWarState.stSimpleWarInfo[i].bDefence);
                        break;
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Returns the task UI component, or null when that UI is not open.
        /// </summary>
        public static TaskUI_Stable GetTaskStableUI()
        {
            GameObject ui = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_TaskUI);
            if (ui != null)
            {
                return ui.GetComponent<TaskUI_Stable>();
            }

            return null;
        }


        /// <summary>
        /// The reply is handled by OnResAllWarState. OnSrvReConnected also sends this after a
        /// game-server reconnect.
        /// </summary>
        public void ReqAllWarState()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_ALL_WAR_STATE, 0);

            msg.stBody.stCSReqAllWarState.iReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void ReqGetWarHistroy()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_GET_WAR_HISTORY, 0);

            msg.stBody.stCSReqGetWarHistory.iReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Reply is handled by OnResWarBattleCountryStateInfo, and OnResLauchWar also sends it
        /// after a successful launch.
        /// </summary>
        public void ReqWarCountryStateInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_BATTLE_COUNTRY_STATE_INFO, 0);

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void ReqWarBattleInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_BATTLE_INFO, 0);

            msg.stBody.stCSReqWarBattleInfo.Reverse = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Sends the battle type and target country as given. The outcome comes back through
        /// OnResLauchWar.
        /// </summary>
        public void ReqLauchWar(byte bBattleType, byte bTargetCountry)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_LAUCH_WAR, 0);

            msg.stBody.stCSReqLaunchWar.bBattleType = bBattleType;
            msg.stBody.stCSReqLaunchWar.bTargetCountry = bTargetCountry;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void ReqApplyTripod()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_APPLY_TRIPOD, 0);

            msg.stBody.stCSReqApplyTripod.bReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Also sent by EnterWarBattleField with id 0.
        /// </summary>
        public void OnReqEnterWarBattleField(uint iID, sbyte bCountryID)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_ENTER_WAR_BATTLE, 0);

            msg.stBody.stCSReqEnterWarBattle.iID = iID;
            msg.stBody.stCSReqEnterWarBattle.bCountryID = bCountryID;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// The int field id is sent as uint.
        /// </summary>
        public void OnReqSetMainBattleFiled(int iFiled)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_SET_MAIN_BATTLE_FIELD, 0);

            msg.stBody.stCSReqSetMainBattleField.uBattleFieldID = (uint)iFiled;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void OnReqWarBattleAchieveInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_BATTLE_ACHIEVE_INFO, 0);

            msg.stBody.stCSReqWarAchieveInfo.bReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// The reserve byte carries the defender country of the last war result, or 0 when no
        /// result has arrived.
        /// </summary>
        public void OnReqGetWarBattleReward()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_BATTLE_GET_REWARD, 0);


            if (m_kCSNotifyWarResult == null)
            {
                msg.stBody.stCSReqWarAward.bReserve = 0;
            }
            else
            {
                msg.stBody.stCSReqWarAward.bReserve = (sbyte)m_kCSNotifyWarResult.bDefCountry;
            }

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void OnReqCurBattleInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_CUR_BATTLE_INFO, 0);

            msg.stBody.stCSReqCurBattleInfo.iReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void OnReqWarBattleProgressInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_BATTLE_PROGRESS_INFO, 0);

            msg.stBody.stCSReqWarProgressInfo.iReserve = 0;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

        }

        /// <summary>
        /// OnReqChariot sends state 1 here.
        /// </summary>
        public void OnReqWarChariot(sbyte iState)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)ENUM_CODE.CODE_CLI_REQ_WAR_CHARIOT, 0);

            msg.stBody.stCSReqWarChariot.iState = iState;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

        }


        /// <summary>
        /// Replaces the list, then raises OnGetAllWarState, which runs GetAllWarState first among
        /// its subscribers.
        /// </summary>
        void OnResAllWarState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }

            if (msg != null)
            {
                m_kResAllWarState = msg.stBody.CSResAllWarState;
                if (OnGetAllWarState != null)
                {
                    OnGetAllWarState(m_kResAllWarState);
                }
            }
        }

        void OnResGetWarHistroy(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }

            if (msg != null)
            {
                m_kResGetWarHistory = msg.stBody.stCSResGetWarHistory;
                if (OnGetWarHistroy != null)
                {
                    OnGetWarHistroy(m_kResGetWarHistory);
                }
            }
        }

        /// <summary>
        /// Stores the battle info, then asks the UI system to load the battle info window.
        /// </summary>
        void OnResWarBattleInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }
            if (msg == null)
            {
                return;
            }

            CSResWarBattleInfo tempInfo = msg.stBody.stCSResWarBattleInfo;
            m_kCSResWarBattleInfo = tempInfo;

            IUISys uiManager = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiManager != null)
            {
                uiManager.ReqLoadUI(UIID.UIID_WarBattleInfoUI);
            }
        }

        /// <summary>
        /// Refreshes the country window in place when it is open, and otherwise loads it.
        /// </summary>
        void OnResWarBattleCountryStateInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }
            if (msg == null)
            {
                return;
            }

            CSResWarCountryState tempInfo = msg.stBody.stCSResWarCountryState;
            m_kCSResWarCountryState = tempInfo;

            IUISys uiManager = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiManager != null)
            {
                CountryUI countryUI = uiManager.GetUI<CountryUI>(UIID.UIID_CountryUI);
                if (countryUI != null)
                {
                    countryUI.RefreshUI(m_kCSResWarCountryState);
                }
                else
                {
                    uiManager.ReqLoadUI(UIID.UIID_CountryUI);
                }
            }
        }

        void OnResWarBattleFamilyInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }
            if (msg == null)
            {
                return;
            }

            CSNotifyWarFamilyMemberBattleInfo tempInfo = msg.stBody.stCSNotifyWarFamilyMemberBattleInfo;

            m_kCSNotifyWarBattleFamilyInfo = tempInfo;
        }

        /// <summary>
        /// Result 0 triggers a fresh country-state request so the window reflects the new war. Any
        /// other result shows an OK box.
        /// </summary>
        void OnResLauchWar(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSResLaunchWar stResLaunchWar = msg.stBody.stCSResLaunchWar;
            if (stResLaunchWar == null)
            {
                return;
            }

            if (stResLaunchWar.iResult == 0)
            {
                ReqWarCountryStateInfo();
            }
            else
            {
                IUISys uiManager = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiManager != null)
                {
                    uiManager.NotifyMessage(ENMMessageBoxType.OK, "發起國戰失敗!!", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0);
                }
            }
        }

        /// <summary>
        /// Stores the achievement info and switches the task UI to its country-war tab.
        /// </summary>
        void OnResWarBattleAchieveInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSResWarAchieveInfo tempInfo = msg.stBody.stCSResWarAchieveInfo;
            if (tempInfo == null)
            {
                return;
            }
            m_kCSResWarAchieveInfo = tempInfo;

            TaskUI_Stable taskUI = GetTaskStableUI();
            if (taskUI != null)
            {
                taskUI.ShowLeftToggle(TaskUI_Stable.eLeftToggle.CountryWar);
                taskUI.UpdateCountryWarAchievePanel();
            }
        }

        /// <summary>
        /// Switches the task UI back to its task tab. The message content is only null-checked.
        /// </summary>
        void OnResWarBattleLeaveWarInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSNotifyLeaveWarBattle stResLeaveBattle = msg.stBody.stCSNotifyLeaveWarBattle;
            if (stResLeaveBattle == null)
            {
                return;
            }

            TaskUI_Stable taskUI = GetTaskStableUI();
            if (taskUI != null)
            {
                taskUI.ShowLeftToggle(TaskUI_Stable.eLeftToggle.Task);
                taskUI.UpdateCountryWarAchievePanel();
            }
        }

        /// <summary>
        /// Stores the result. The result window gets the own-war entry when the hero's country
        /// fought, and the ally entry otherwise. It is skipped when no entry is found, for example
        /// once the list no longer holds that war. The result event is raised in every case.
        /// </summary>
        void OnNotifyWarResult(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSNotifyWarResult tempInfo = msg.stBody.stCSNotifyWarResult;
            if (tempInfo == null)
            {
                return;
            }

            m_kCSNotifyWarResult = tempInfo;

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor heroActor = actorManager.GetHero();
            //弹出通知
            if (heroActor != null && m_kCSNotifyWarResult != null && uiSys != null)
            {
                int iCountryId = heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                CountryWarInfo info = null;
                
                if (m_kCSNotifyWarResult.bAttCountry == iCountryId || m_kCSNotifyWarResult.bDefCountry == iCountryId)
                {
                    info = GetCountryWarInfo();
                }
                else
                {
                    info = GetAllyCountryWarInfo();
                }

                if (info != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_CountryWarResultUI, OnCountryWarResultUILoaded, info);
                }
            }

            if (m_WarResultEvent != null)
            {
                EnmWarResult enmResult = GetWarResult();
                m_WarResultEvent(enmResult);
            }
        }

        /// <summary>
        /// Fills the result window's time span as start and start + war time from the info captured
        /// at request time.
        /// </summary>
        void OnCountryWarResultUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                CountryWarRewardAccount countryWarRewardAccount = go.GetComponent<CountryWarRewardAccount>();
                CountryWarInfo info = para as CountryWarInfo;
                countryWarRewardAccount.iWarBeginTime = info.StartTime;
                countryWarRewardAccount.iWarEndTime = info.StartTime + info.WarTime;
            }
        }

        /// <summary>
        /// Routes a state notification. One involving the hero's country is cloned into the own
        /// slot. One involving the first ally is cloned into the ally slot. State 1 begins and
        /// state 2 ends that war, and any other state is only stored. With no ally at all, the
        /// notification is still kept in the ally slot for OnAllianceChange. Times are not updated
        /// here.
        /// </summary>
        void OnNotifyWarStatus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            if (msg == null)
                return;

            if (msg.stBody.stCSNotifyWarState == null)
                return;

            CSNotifyWarState kCSNotifyWarState = msg.stBody.stCSNotifyWarState;

            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            int iCountryId = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

            int iAllyCountryID = 0;

            if (kCSNotifyWarState.bAttackCountry == iCountryId || kCSNotifyWarState.bTargetCountry == iCountryId)
            {
                // Cloned rather than referenced, so the stored copy stays fixed after the message
                // object is reused.
                SysUtl.Clone(ref kCSNotifyWarState, CSNotifyWarState.CURRVERSION, ref m_kCSNotifyWarState);
                if (kCSNotifyWarState.iState == 1)
                {
                        SetCountryWarBegin(EnmCountryWarType.MyCountryWar);
                }
                else if (kCSNotifyWarState.iState == 2)
                {
                        SetCountryWarEnd(EnmCountryWarType.MyCountryWar);
                }
            }
            else
            {
                CountryRelation countryRelation = (GameKernel.Get(EServiceType.CountrySys) as ICountrySys).GetCountryRelation();    //国家关系
                if (countryRelation != null)
                {
                    List<AllyInfo> AlliesCountry = countryRelation.GetCountryAllies((ENMCountryID)iCountryId);

                    if (AlliesCountry != null && AlliesCountry.Count > 0)
                    {
                        iAllyCountryID = (int)AlliesCountry[0].m_AllyCountryId;

                        if (kCSNotifyWarState.bAttackCountry == iAllyCountryID || kCSNotifyWarState.bTargetCountry == iAllyCountryID)
                        {
                            SysUtl.Clone(ref kCSNotifyWarState, CSNotifyWarState.CURRVERSION, ref m_kNoMyCSNotifyWarState);
                            if (kCSNotifyWarState.iState == 1)
                            {
                                        SetCountryWarBegin(EnmCountryWarType.AllyCountryWar);
                            }
                            else if (kCSNotifyWarState.iState == 2)
                            {
                                        SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                            }
                        }
                    }
                    else
                    {
                        SysUtl.Clone(ref kCSNotifyWarState, CSNotifyWarState.CURRVERSION, ref m_kNoMyCSNotifyWarState);
                    }
                }
            }
        }

        /// <summary>
        /// Decides win or loss from the last result. The hero's side is attacker when its country
        /// is the attacker or the attacker's ally, and defender for the defender or the defender's
        /// ally. A winner on the same side gives Win and on the other side Lose. Example: hero 3,
        /// attacker 3, defender 5, winner 5 gives Lose. No result, no hero, or a winner outside the
        /// four gives None.
        /// </summary>
        public EnmWarResult GetWarResult()
        {
            EnmWarResult enmResult = EnmWarResult.None;

            if (m_kCSNotifyWarResult != null)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                {
                    SceneActor hero = actorManager.GetHero();

                    if (hero != null)
                    {
                        int iCountryId = hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

                        if (m_kCSNotifyWarResult.bAttCountry == iCountryId || m_kCSNotifyWarResult.bAttAllyCountry  == iCountryId)
                        {
                            if (m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bAttCountry || m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bAttAllyCountry)
                            {
                                enmResult = EnmWarResult.Win;
                            }
                            else if (m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bDefCountry || m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bDefAllyCountry)
                            {
                                enmResult = EnmWarResult.Lose;
                            }
                        }
                        else if (m_kCSNotifyWarResult.bDefCountry == iCountryId || m_kCSNotifyWarResult.bDefAllyCountry == iCountryId)
                        {
                            if (m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bAttCountry || m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bAttAllyCountry)
                            {
                                enmResult = EnmWarResult.Lose;
                            }
                            else if (m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bDefCountry || m_kCSNotifyWarResult.bWinCountry == m_kCSNotifyWarResult.bDefAllyCountry)
                            {
                                enmResult = EnmWarResult.Win;
                            }
                        }
                    }
                }
            }

            return enmResult;
        }

        /// <summary>
        /// Re-evaluates the ally war after an alliance change. A stored notification that matches
        /// the new ally begins the war on state 1, ends it on state 2 (the times are set and then
        /// zeroed by the end), and ends it on any other state. A stored notification that does not
        /// match is dropped and the war ends. With no stored notification, the first list entry
        /// involving the ally declares or begins it as GetAllWarState does. With no list, or no
        /// ally, the ally war ends.
        /// </summary>
        void OnAllianceChange()
        {
            // The hero and the country relation are used without null checks.
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            int iCountryId = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            CountryRelation countryRelation = (GameKernel.Get(EServiceType.CountrySys) as ICountrySys).GetCountryRelation();
            List<AllyInfo> AlliesCountry = countryRelation.GetCountryAllies((ENMCountryID)iCountryId);

            if (AlliesCountry != null && AlliesCountry.Count > 0)
            {
                int iAllyCountryID = (int)AlliesCountry[0].m_AllyCountryId;

                    if (m_kNoMyCSNotifyWarState != null)
                    {
                        if (m_kNoMyCSNotifyWarState.bAttackCountry == iAllyCountryID || m_kNoMyCSNotifyWarState.bTargetCountry == iAllyCountryID)
                        {
                            if (m_kNoMyCSNotifyWarState.iState == 1)
                            {
                                int iTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);
                                SetWarTime(EnmCountryWarType.AllyCountryWar, m_kNoMyCSNotifyWarState.iStartTime, m_kNoMyCSNotifyWarState.iStartTime + iTime);
                                    SetCountryWarBegin(EnmCountryWarType.AllyCountryWar);
                            }
                            else if (m_kNoMyCSNotifyWarState.iState == 2)
                            {
                                int iTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);
                                SetWarTime(EnmCountryWarType.AllyCountryWar, m_kNoMyCSNotifyWarState.iStartTime, m_kNoMyCSNotifyWarState.iStartTime + iTime);
                                    SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                            }
                            else
                            {
                                    SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                            }
                        }
                        else
                        {
                            m_kNoMyCSNotifyWarState = null;
                                SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                        }
                    }
                    else if (m_kResAllWarState != null)
                    {
                        byte iAllyCountryId = (byte)AlliesCountry[0].m_AllyCountryId;
                        for (int i = 0; i < m_kResAllWarState.iCnt; i++)
                        {
                            sbyte bAttack = m_kResAllWarState.stSimpleWarInfo[i].bAttack;
                            sbyte bDefence = m_kResAllWarState.stSimpleWarInfo[i].bDefence;
                            if (bAttack == iAllyCountryId || bDefence == iAllyCountryId)
                            {
                                int iTime = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 2);
                                SetWarTime(EnmCountryWarType.AllyCountryWar, m_kResAllWarState.stSimpleWarInfo[i].iStartTime, m_kResAllWarState.stSimpleWarInfo[i].iStartTime + iTime);

                                int localSec = (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                                if (localSec > AllyCountryWarStartTime)
                                {
                                    SetCountryWarBegin(EnmCountryWarType.AllyCountryWar);
                                }
                                else
                                {
                                    SetCountryWarDeclare(EnmCountryWarType.AllyCountryWar);
                                }

                                break;
                            }
                        }
                    }
                    else
                    {
                        SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
                    }
            }
            else
            {
                m_kNoMyCSNotifyWarState = null;
                SetCountryWarEnd(EnmCountryWarType.AllyCountryWar);
            }
        }

        /// <summary>
        /// Handles a progress response in four steps. First, for every NPC present in both the old
        /// snapshot and the response, a changed dead flag raises a monster-state event with old and
        /// new flags. Second, the snapshot is created or merged. Third, dictionary entries are
        /// rebuilt from the first bCnt response rows. Finally, the guide window is refreshed, or
        /// loaded when the funclist exists.
        /// </summary>
        void OnResWarProgressInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSResWarProgressInfo kCSResWarProgressInfo = msg.stBody.stCSResWarProgressInfo;

            if (kCSResWarProgressInfo == null)
            {
                return;
            }

            if (m_kCSResWarProgressInfo != null && kCSResWarProgressInfo != null)
            {
                for (int i = 0; i < m_kCSResWarProgressInfo.stProgressNpcInfo.Length; i++)
                {
                    for (int j = 0; j < kCSResWarProgressInfo.stProgressNpcInfo.Length; j++)
                    {
                        if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iNpcNO == kCSResWarProgressInfo.stProgressNpcInfo[j].iNpcNO)
                        {
                            if (m_kCSResWarProgressInfo.stProgressNpcInfo[i].iDeadFlag != kCSResWarProgressInfo.stProgressNpcInfo[j].iDeadFlag)
                            {
                                if (OnCountryWarMonsterStateChange != null)
                                {
                                    OnCountryWarMonsterStateChange((EnmCountryWarMonsterNo)m_kCSResWarProgressInfo.stProgressNpcInfo[i].iNpcNO, m_kCSResWarProgressInfo.stProgressNpcInfo[i].iDeadFlag, kCSResWarProgressInfo.stProgressNpcInfo[j].iDeadFlag);
                                }
                            }
                        }
                    }
                }
            }

            // A first response is kept as the snapshot only when its count is not 1. A one-row
            // first response updates the dictionary but leaves the snapshot empty, so the next
            // response is cloned in full.
            if (m_kCSResWarProgressInfo == null)
            {
                if (kCSResWarProgressInfo.bCnt != 1)
                {
                    SysUtl.Clone(ref kCSResWarProgressInfo, CSResWarProgressInfo.CURRVERSION, ref m_kCSResWarProgressInfo);
                }
            }
            else
            {
                // Later responses always overwrite the country fields. The count is adopted only
                // if the stored one is 0. Flags and blood ratios change only for NPCs already in
                // the snapshot, so a new NPC appears in the dictionary but never in the snapshot.
                m_kCSResWarProgressInfo.iAttackCountry = kCSResWarProgressInfo.iAttackCountry;
                m_kCSResWarProgressInfo.iAttackAlly = kCSResWarProgressInfo.iAttackAlly;
                m_kCSResWarProgressInfo.iDefenceCountry = kCSResWarProgressInfo.iDefenceCountry;
                m_kCSResWarProgressInfo.iDefenceAlly = kCSResWarProgressInfo.iDefenceAlly;

                if (m_kCSResWarProgressInfo.bCnt == 0)
                {
                    m_kCSResWarProgressInfo.bCnt = kCSResWarProgressInfo.bCnt;
                }

                for (int j = 0; j < kCSResWarProgressInfo.bCnt; j++)
                {
                    for (int i = 0; i < m_kCSResWarProgressInfo.stProgressNpcInfo.Length; i++)
                    {
                        ProgressNpcInfo progressNpcInfo = m_kCSResWarProgressInfo.stProgressNpcInfo[i];

                        if (progressNpcInfo != null && progressNpcInfo.iNpcNO == kCSResWarProgressInfo.stProgressNpcInfo[j].iNpcNO)
                        {
                            progressNpcInfo.iDeadFlag = kCSResWarProgressInfo.stProgressNpcInfo[j].iDeadFlag;
                            progressNpcInfo.iBloodRatio = kCSResWarProgressInfo.stProgressNpcInfo[j].iBloodRatio;
                        }

                        
                    }
                }
            }

            for (int i = 0; i < kCSResWarProgressInfo.bCnt; i++)
            {
                if (m_DicResWarProgressInfo == null)
                {
                    m_DicResWarProgressInfo = new Dictionary<int, ProgressNpcInfo>();
                }

                // New objects are stored, so later changes to the response rows do not alter the
                // dictionary.
                ProgressNpcInfo progressNpcInfo = new ProgressNpcInfo();

                ProgressNpcInfo data = kCSResWarProgressInfo.stProgressNpcInfo[i];

                progressNpcInfo.iNpcNO = data.iNpcNO;
                progressNpcInfo.iDeadFlag = data.iDeadFlag;
                progressNpcInfo.iBloodRatio = data.iBloodRatio;

                if (m_DicResWarProgressInfo.ContainsKey(data.iNpcNO))
                {
                    m_DicResWarProgressInfo[data.iNpcNO] = progressNpcInfo;
                }
                else
                {
                    m_DicResWarProgressInfo.Add(data.iNpcNO, progressNpcInfo);
                }


            }

            IUISys uiManager = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiManager != null)
            {
                GameObject guideObj = uiManager.GetUI(UIID.UIID_WarBattleGuide);
                if (guideObj != null)
                {
                    WarBattleGuide warBattleGuide = guideObj.GetComponent<WarBattleGuide>();
                    if (warBattleGuide != null)
                    {
                        warBattleGuide.UpdateWarBattleGuideInfo();
                    }
                }
                else
                {
                    GameObject go = uiManager.GetUI(UIID.UIID_FuncListUI);
                    if (go != null)
                    {
                        uiManager.ReqLoadUI(UIID.UIID_WarBattleGuide, _OnCountryWarLoaded);
                    }
                }
            }
            
        }

        /// <summary>
        /// Load callback for the guide window. It marks the window as country war and attaches it
        /// to the funclist. The loaded object is used without a null check.
        /// </summary>
        void _OnCountryWarLoaded(object obj, GameObject go)
        {
            WarBattleGuide warBattleGuide = go.GetComponent<WarBattleGuide>();
            if (warBattleGuide != null)
            {
                warBattleGuide.m_eWarType = eWarGambleType.CountryWar;
            }

            FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
            if (funclistUI != null)
            {
                funclistUI.AttachToFuncList(go);
            }
        }


        /// <summary>
        /// Stores the monster notification that _OnNpcBuild and SetMonsterState use to find the
        /// central monster, then refreshes the guide window's central-monster display if it is
        /// open.
        /// </summary>
        void OnNotifyMonsterState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSNotifyMonsterState kCSNotifyMonsterState = msg.stBody.stCSNotifyMonsterState;
            if ( kCSNotifyMonsterState == null )
            {
                return;
            }

            m_kCSNotifyMonsterState = kCSNotifyMonsterState;

            IUISys uiManager = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiManager != null)
            {
                GameObject guideObj = uiManager.GetUI(UIID.UIID_WarBattleGuide);
                if (guideObj != null)
                {
                    WarBattleGuide warBattleGuide = guideObj.GetComponent<WarBattleGuide>();
                    if (warBattleGuide != null)
                    {
                        warBattleGuide.UpdateCenterMonsterState();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a current-battle response. The first one after a clear raises a central-monster
        /// event with old value -1. Later ones raise an event when the monster state changes, and
        /// one for each boss whose camp changed, matched by NPC number. The snapshot is then
        /// replaced by a clone. After that come UI refreshes, and inside a field a guide load and
        /// an achievement panel update.
        /// </summary>
        void OnResCurBattleInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSResCurBattleInfo kCSResCurBattleInfo = msg.stBody.stCSResCurBattleInfo;
			if ( kCSResCurBattleInfo == null )
			{
				return;
			}

            if (m_kCSResCurBattleInfo == null && kCSResCurBattleInfo != null)
            {
                if (OnCountryWarMonsterStateChange != null)
                {
                    OnCountryWarMonsterStateChange(EnmCountryWarMonsterNo.Monster_Center, -1, (int)kCSResCurBattleInfo.iMonsterState);
                }
            }

            if (m_kCSResCurBattleInfo != null && kCSResCurBattleInfo != null)
            {
                if (m_kCSResCurBattleInfo.iMonsterState != kCSResCurBattleInfo.iMonsterState)
                {
                    if (OnCountryWarMonsterStateChange != null)
                    {
                        if (OnCountryWarMonsterStateChange != null)
                        {
                            OnCountryWarMonsterStateChange(EnmCountryWarMonsterNo.Monster_Center, m_kCSResCurBattleInfo.iMonsterState, kCSResCurBattleInfo.iMonsterState);
                        }
                    }

                }

                for (int i = 0; i < kCSResCurBattleInfo.stWarBoss.Length; i++)
                {
                    for (int j = 0; j < m_kCSResCurBattleInfo.stWarBoss.Length; j++)
                    {
                        if (kCSResCurBattleInfo.stWarBoss[i].iNpcNO == m_kCSResCurBattleInfo.stWarBoss[j].iNpcNO)
                        {
                            if (kCSResCurBattleInfo.stWarBoss[i].bCamp != m_kCSResCurBattleInfo.stWarBoss[j].bCamp)
                            {
                                if (OnCountryWarMonsterStateChange != null)
                                {
                                    OnCountryWarMonsterStateChange((EnmCountryWarMonsterNo)kCSResCurBattleInfo.stWarBoss[i].iNpcNO, m_kCSResCurBattleInfo.stWarBoss[j].bCamp, kCSResCurBattleInfo.stWarBoss[i].bCamp);
                                }
                            }
                        }
                    }
                }
            }

            if (kCSResCurBattleInfo != null)
            {
                // Cloning happens after the diffing because the diff needs the previous snapshot.
                SysUtl.Clone(ref kCSResCurBattleInfo, CSResCurBattleInfo.CURRVERSION, ref m_kCSResCurBattleInfo);
            }

            IUISys uiManager = GameKernel.Get<IUISys>(EServiceType.UISys);

            GameObject uiObj = null;
            if (uiManager != null)
            {
                uiObj = uiManager.GetUI(UIID.UIID_WarBattleGuide);
                if (uiObj != null)
                {
                    WarBattleGuide warBattleGuide = uiObj.GetComponent<WarBattleGuide>();
                    if (warBattleGuide != null)
                    {
                        warBattleGuide.UpdateWarBattleGuideInfo();
                    }
                }
            }

			//更新战功列表
			if ( m_kTaskUIStableCom != null )
			{
				m_kTaskUIStableCom.UpdateCountryWarAchievePanel();
			}

            if (uiManager != null)
            {
                // Inside a field the guide window is refreshed again or loaded if missing, so when
                // it is open it gets two refreshes per response.
                if (InCountryWarField() || InAllyCountryWarField())
                {
                    uiObj = uiManager.GetUI(UIID.UIID_WarBattleGuide);
                    if (uiObj != null)
                    {
                        WarBattleGuide warBattleGuide = uiObj.GetComponent<WarBattleGuide>();
                        if (warBattleGuide != null)
                        {
                            warBattleGuide.UpdateWarBattleGuideInfo();
                        }
                    }
                    else
                    {
                        uiObj = uiManager.GetUI(UIID.UIID_FuncListUI);
                        if (uiObj != null)
                        {
                            uiManager.ReqLoadUI(UIID.UIID_WarBattleGuide, _OnCountryWarLoaded);
                        }
                    }

                    uiObj = uiManager.GetUI(UIID.UIID_TaskUI);
                    if (uiObj != null && uiObj.GetComponent<TaskUI_Stable>() )
                    {
                        uiObj.GetComponent<TaskUI_Stable>().UpdateCountryWarAchievePanel();
                    }
                }
            }
        }

        /// <summary>
        /// Tracks bet ids. Flag 1 registers the id with the gamble manager and stores it, and flag
        /// 0 removes and clears it. Other flags are ignored. The own war is matched first, and only
        /// when it does not match is the first ally checked. Both use the country-war gamble type.
        /// </summary>
        void OnNotifyWarBetInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }

            CSNotifyWarBetInfo kCSNotifyWarBetInfo = msg.stBody.stCSNotifyWarBetInfo;

            if (kCSNotifyWarBetInfo == null)
            {
                return;
            }

            // The hero and the country relation are used without null checks.
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            byte iCountryId = actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            CountryRelation countryRelation = (GameKernel.Get(EServiceType.CountrySys) as ICountrySys).GetCountryRelation();
            List<AllyInfo> AlliesCountry = countryRelation.GetCountryAllies((ENMCountryID)iCountryId);
            
            if (iCountryId == kCSNotifyWarBetInfo.bAttackCountry || iCountryId == kCSNotifyWarBetInfo.bDefenceCountry)
            {
                if (kCSNotifyWarBetInfo.bFlag == 1)
                {
                    WarGambleMgr.Instance.AddWarGambleID2Dic(eWarGambleType.CountryWar, kCSNotifyWarBetInfo.ullBetID);
                    m_ullBetID = kCSNotifyWarBetInfo.ullBetID;
                }
                else if (kCSNotifyWarBetInfo.bFlag == 0)
                {
                    WarGambleMgr.Instance.DelWarGambleID(eWarGambleType.CountryWar, kCSNotifyWarBetInfo.ullBetID);
                    m_ullBetID = 0;
                }
            }
            else if (AlliesCountry != null && AlliesCountry.Count > 0)
            {
                if ((byte)AlliesCountry[0].m_AllyCountryId == kCSNotifyWarBetInfo.bAttackCountry || (byte)AlliesCountry[0].m_AllyCountryId == kCSNotifyWarBetInfo.bDefenceCountry)
                {
                    if (kCSNotifyWarBetInfo.bFlag == 1)
                    {
                        WarGambleMgr.Instance.AddWarGambleID2Dic(eWarGambleType.CountryWar, kCSNotifyWarBetInfo.ullBetID);
                        m_ullAllyBetID = kCSNotifyWarBetInfo.ullBetID;
                    }
                    else if (kCSNotifyWarBetInfo.bFlag == 0)
                    {
                        WarGambleMgr.Instance.DelWarGambleID(eWarGambleType.CountryWar, kCSNotifyWarBetInfo.ullBetID);
                        m_ullAllyBetID = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the countdown until the central monster loses invulnerability. Under 3 seconds,
        /// the start effect loads at once and the timer is dropped. Otherwise the timer is replaced
        /// with the given seconds and a hint shows them as custom string 1. Example: 10 seconds
        /// arms a 10-second timer, and Update loads the effect once under 3 remain.
        /// </summary>
        void OnNotifyWarCountDown(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            { return; }
            if (msg == null)
            {
                return;
            }

            CSNotifyWarCountDown kCSNotifyWarCountDown = msg.stBody.stCSNotifyWarCountDown;
            if (kCSNotifyWarCountDown == null)
            {
                return;
            }

            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;

            if (timerMgr != null)
            {
                if (kCSNotifyWarCountDown.iTime < 3)
                {
                    IUISys uiManager = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiManager != null)
                        uiManager.ReqLoadUI(UIID.UIID_StartEffectUI);

                    timerMgr.UnRegisterTimer(EnmTimerID.CountryWarJiechuMonsterWudi);
                }
                else
                {
                    timerMgr.UnRegisterTimer(EnmTimerID.CountryWarJiechuMonsterWudi);

                    timerMgr.RegistCountDownTimer(EnmTimerID.CountryWarJiechuMonsterWudi, null, null, kCSNotifyWarCountDown.iTime);

                    IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                    if (gameTextManager != null)
                    {
                        gameTextManager.SetCustomStringData(1, kCSNotifyWarCountDown.iTime.ToString());
                        gameTextManager.ShowGameText(ENMGameTextID.TEXTID_COUNTRYWAR_SHENSHOUJIECHUWUDI);
                    }
                }

                // Checked after the timer handling, so the begin event fires with the 29-second
                // timer already armed.
                if (kCSNotifyWarCountDown.iTime == 29 && OnCountryWarCenterMonsterActiveCountDownBegin != null)
                {
                    OnCountryWarCenterMonsterActiveCountDownBegin();
                }
            }
        }

        /// <summary>
        /// Only game-server reconnects matter. Re-requesting the war list re-runs the state
        /// machine, which also ends wars the server no longer lists.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (type != eYlmConnectorType.GameSvr)
            {
                return;
            }

            ReqAllWarState();
        }

        /// <summary>
        /// Visibility callback attached to every button status. Type 1 is hidden inside the own-war
        /// map and type 2 inside the ally-war map, and other types are always shown.
        /// </summary>
        public bool CanWarButtonShow(int iType)
        {
            bool bCanShow = true;
            switch (iType)
            {
                case 1:
                    bCanShow = !InCountryWarMap();
                    break;
                case 2:
                    bCanShow = !InAllyCountryWarMap();
                    break;
            }
            return bCanShow;
        }

        #region 攔截白色中央神獸
        /// <summary>
        /// When labels are enabled and the count is below the threshold, a new effect is created on
        /// each call and registered as the actor's label, showing the count. The hero's label goes
        /// on the UI layer and others on the default layer. Otherwise the label of this type is
        /// removed from the actor.
        /// </summary>
        public void ShowOrHideChaoBattleName(int iCount, SceneActor actor, bool bIsHero)
        {
            EffectObject effectObj = null;
            NameLabelType type = NameLabelType.CHAOBATTLE_NAME;

            if (bShowChaoBattleNameLabel && iCount < iChaoBattleHideResNum)
            {
                effectObj = CreateEffect(actor);
                NamelabelData label = new NamelabelData();
                label.labelType = type;
                label.sourceType = NameLabelSourceType.EFFECT;
                label.Para = effectObj;
                UINameLabelManager.GetInstance().SetLabelName(actor.serialID, label);

                if (effectObj != null && effectObj.m_GameObject != null)
                {
                    EffectTextHelper effectTextHelper = effectObj.m_GameObject.GetComponent<EffectTextHelper>();
                    if (effectTextHelper != null)
                    {
                        effectTextHelper.SetText(iCount.ToString(), bIsHero);
                    }

                    effectObj.m_GameObject.SetActive(true);

                    //当设置自己，那么应该表现在UI层级，否则显示在默认层级
                    if (bIsHero)
                    {
                        Scene.SetGameObjectLayer(effectObj.m_GameObject, LayerDef.UI);
                    }
                    else
                    {
                        Scene.SetGameObjectLayer(effectObj.m_GameObject, LayerDef.Default);
                    }
                }
            }
            else
            {
                UINameLabelManager.GetInstance().RemoveNameLabel(actor.serialID, type);
            }
        }


        /// <summary>
        /// Builds a world-space, auto-playing effect bound to the root dummy and not destroyed
        /// manually. Returns null when the path is empty or no effect manager exists, and
        /// ShowOrHideChaoBattleName then registers a label without an effect object.
        /// </summary>
        private EffectObject CreateEffect(SceneActor actor)
        {
            string effectpath = strChaoBattleNameLabelPrefabPath;

            if (string.IsNullOrEmpty(effectpath) == false)
            {
                EffectDesc _ED = new EffectDesc();
                _ED.m_EffectPrefabPath = effectpath;
                _ED.m_eBindPos = eDummyPoint.DM_ROOT;
                _ED.m_bInWorldSpace = true;
                _ED.m_bManuallyDestroy = false;
                _ED.m_bAutoPlay = true;

                IEffectManager effectManager = GameKernel.Get(EServiceType.EffectManager) as IEffectManager;
                if (effectManager != null)
                {
                    return effectManager.CreateEffect(_ED, null);
                }
                return null;
            }
            
            return null;
        }
        #endregion
    }
}
