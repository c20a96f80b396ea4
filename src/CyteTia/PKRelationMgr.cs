/*
 * Decides on the client whether two scene actors may attack each other and which players and
 * monster NPCs to hide, and keeps the hide mode in step with frame rate and war events. Initialize
 * subscribes handlers to FPS changes, the end of map changes, and country, emperor and city war
 * start and end; those handlers share and update m_warType, m_bInWarMap and m_hideMode.
 * SetCharactorHideMode stores a mode, may show a hint, then runs CheckHide over scene players and
 * monster NPCs, and CheckHide asks IsAttackable about each one relative to the hero. IsAttackable
 * applies assist-to-master resolution, transform bans, battle models, level protection, PK-mode
 * rules and table-driven NPC rules in a fixed order, and hands PK modes in the
 * m_PKModeLuaSplitterStart..End range to Lua. OnPKModeChange reacts to a PK-mode attribute change
 * by re-running hiding and refreshing the head UI.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using UnityEngine;
using bralevan;

namespace CyteTia
{
    /// <summary>
    /// 屏蔽模式管理器
    /// </summary>
    public class PKRelationMgr : Singleton<PKRelationMgr>,
        IInitializeable, IPKRelationMgr
    {
        /// <summary>
        /// Reported by GetServiceState; Initialize sets it to Initialized and UnInitialize sets it
        /// to Shutdown, and nothing else in this class reads it.
        /// </summary>
        eServiceState m_eServiceState = eServiceState.None;
        #region 功能开启等级
        /// <summary>
        /// 新手保护等级
        /// </summary>
        public const int NEWPLAYER_PROTECT_LEVEL = 39;
        #endregion
        /// <summary>
        /// 变态转换屏蔽PK时用，只针对某些持续时间比较久的变态(比如冲锋陷阵)
        /// </summary>
        public Dictionary<uint, object> m_TransformForbidPKRes = null;
        /// <summary>
        /// 是否强制可以PK
        /// </summary>
        static public bool m_bForcePK = false;
        /// <summary>
        /// 是否要弹PK模式设置改变的提示
        /// </summary>
        static public bool m_bPopTips = true;
        /// <summary>
        /// Value of Time.realtimeSinceStartup at the last optimization-distance update in
        /// _OnFPSChangedEvent; starting at 0 means the first FPS event more than 3 seconds after
        /// start-up triggers an update.
        /// </summary>
        private float m_fLastAutoSetHideTime = 0f;
        /// <summary>
        /// Whether the hero was inside the active war's map at the last sample; _OnMapChangedEnd
        /// compares a fresh sample against it to detect entering or leaving that map.
        /// </summary>
        private bool m_bInWarMap = false;
        /// <summary>
        /// The mode CheckHide switches on; it starts as HideNoneAuto and is rewritten by
        /// SetCharactorHideMode, ChangeToAuto and the FPS handler.
        /// </summary>
        private eCharactorHideMode m_hideMode = eCharactorHideMode.HideNoneAuto;
        /// <summary>
        /// Minimum seconds between two optimization-distance updates; the check is a strict
        /// greater-than, so an event exactly 3 seconds after the last update is skipped.
        /// </summary>
        private float m_fAutoSetHideIntervalTime = 3f;
        /// <summary>
        /// The first OnPKModeChange call that reaches the head UI label update clears this flag and
        /// returns before any change hint, so only later PK-mode changes pop a text.
        /// </summary>
        private bool m_bFristChange = true;

        /// <summary>
        /// Which war, if any, currently drives automatic hide-mode switching; only one is tracked,
        /// so a start event for one war overwrites the type set by another.
        /// </summary>
        private enum eWarType
        {
            None = 0,
            CountryWar = 1,
            EmperorWar = 2,
            CityWar = 3,
        }
        /// <summary>
        /// Set by the three war-start handlers and reset to None by the end handlers; while None,
        /// _OnMapChangedEnd, ChangeToAutoInWarMap and the VeryLow-FPS escalation all do nothing.
        /// </summary>
        private eWarType m_warType = eWarType.None;
        // 以下分割用的pk范围是为在策划表项做分割用
        public int m_PKModeLuaSplitterStart = 20;
        /// <summary>
        /// Exclusive upper bound of the Lua PK-mode range, checked with &lt; in every range test in
        /// this class.
        /// </summary>
        public int m_PKModeLuaSplitterEnd = 30;

        public uint uiServiceLevel { get; set; }

        #region IInitializeable
        /// <summary>
        /// Every registration is guarded by a null check, so a service that is missing at this
        /// moment simply leaves its handler unregistered, and nothing here retries later.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
            if (null != Singleton<PerformanceDetector>.Instance)
            {
                if (null != Singleton<PerformanceDetector>.Instance.m_FPSDetector)
                {
                    Singleton<PerformanceDetector>.Instance.m_FPSDetector.m_OnFPSChangedEvent.RegisterHandler(_OnFPSChangedEvent);
                }
            }
            if (null != Singleton<SceneMgr>.Instance)
            {
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.RegisterHandler(_OnMapChangedEnd);
            }
            ICountrySys iCountrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (null != iCountrySys)
            {
                CountryWar countryWar = iCountrySys.GetCountryWar();
                if (null != countryWar)
                {
                    // Removing before adding keeps a repeated Initialize from subscribing the
                    // country-war handler twice; the emperor and city war events below are added
                    // with += only.
                    countryWar.OnCountryWarStateEvent -= _OnCountryWarStateChange;
                    countryWar.OnCountryWarStateEvent += _OnCountryWarStateChange;
                }
            }

            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            if (null != emperorSys)
            {
                emperorSys.m_OnEmperorBattleStart += _OnEmperorBattleStart;
                emperorSys.m_OnEmperorBattleEnd += _OnEmperorBattleEnd;
            }

            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if(null != cityWarMgr)
            {
                cityWarMgr.onCityWarStart += OnCityWarStart;
                cityWarMgr.onCityWarEnd += _OnCityWarEnd;
            }
        }

        /// <summary>
        /// Removes only the FPS and map-change handlers; the country, emperor and city war handlers
        /// added by Initialize stay subscribed.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            if (null != Singleton<PerformanceDetector>.Instance)
            {
                if (null != Singleton<PerformanceDetector>.Instance.m_FPSDetector)
                {
                    Singleton<PerformanceDetector>.Instance.m_FPSDetector.m_OnFPSChangedEvent.UnregisterHandler(_OnFPSChangedEvent);
                }
            }
            if (null != Singleton<SceneMgr>.Instance)
            {
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.UnregisterHandler(_OnMapChangedEnd);
            }
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        /// <summary>
        /// Maps an integer 0 to 4 onto a hide mode; any other value keeps the HideNone default. For
        /// example mode 4 with m_bPopTips false becomes HideAllianceAndCar applied without a hint
        /// text, while the same call with m_bPopTips true shows the HideAllianceAndCar text. The
        /// content argument is not read.
        /// </summary>
        public void SetCharactorHideModeForDelete(int mode, string content)
        {
            eCharactorHideMode tMode = eCharactorHideMode.HideNone;
            switch (mode)
            {
                case 0:
                    tMode = eCharactorHideMode.HideNone;
                    break;
                case 1:
                    tMode = eCharactorHideMode.HideNoneAuto;
                    break;                
                case 2:
                    tMode = eCharactorHideMode.HideAlliance;
                    break;
                case 3:
                    tMode = eCharactorHideMode.HideCar;
                    break;
                case 4:
                    tMode = eCharactorHideMode.HideAllianceAndCar;
                    break;
            }
           
            // With m_bPopTips true the call uses the default arguments, which show the hint;
            // otherwise the hint is suppressed.
            if (m_bPopTips)
            {
                SetCharactorHideMode(tMode);
            }
            else
            {
                 SetCharactorHideMode(tMode,false,false);
            }
        }

        /// <summary>
        /// 设置角色隐藏模式
        /// </summary>
        public void SetCharactorHideMode(eCharactorHideMode mode, bool bShow = false, bool bPopupHint = true)
        {
            // The mode is stored before the actor loops below because CheckHide reads m_hideMode,
            // so each actor is judged against the new mode.
            m_hideMode = mode;

            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            // The hint text is shown only when both services resolve; uiSys is tested for null
            // here but not otherwise used, and the switch has no case that reads bShow.
            if (null != gameTextManager && null != uiSys)
            {
                switch (mode)
                {
                    case eCharactorHideMode.HideNone:
                        {
                            if (bPopupHint)
                            {
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_NONE_TEXT);
                            }
                        }
                        break;
                    case eCharactorHideMode.HideNoneAuto:
                        {
                            if (bPopupHint)
                            {
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_NONE_AUTO_TEXT);
                            }
                        }
                        break;
                    case eCharactorHideMode.HideAlliance:
                        {
                            if (bPopupHint)
                            {
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_ALLIANCE_TEXT);
                            }
                        }
                        break;
                    case eCharactorHideMode.HideCar:
                        {
                            if (bPopupHint)
                            {
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_CAR_TEXT);
                            }
                        }
                        break;
                    case eCharactorHideMode.HideAllianceAndCar:
                        {
                            if (bPopupHint)
                            {
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_ALLIANCE_CAR_TEXT);
                            }
                        }
                        break;
                }
            }

            // Walks all scene players, then all NPCs, and destroys only the GameObject of each
            // actor CheckHide marks hidden; this method creates nothing, so actors that become
            // visible again under the new mode are not rebuilt here.
            IActorManager iActorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != iActorManager)
            {
                List<SceneActor> playerActorList = iActorManager.GetSceneActorByType(eActorType.ePlayer);
                if (null != playerActorList)
                {
                    for (int i = 0; i < playerActorList.Count; ++i )
                    {
                        // The `as` cast passes a PlayerActor to CheckHide, which takes the base
                        // SceneActor and reads only base members plus the hero lookup.
                        PlayerActor actorTmp = playerActorList[i] as PlayerActor;
                        if (CheckHide(actorTmp))
                        {
                            iActorManager.DestroyOnlyGameObject(actorTmp);
                        }
                    }
                }

                List<SceneActor> npcActorList = iActorManager.GetSceneActorByType(eActorType.eNPC);
                if (null != npcActorList)
                {
                    for (int i = 0; i < npcActorList.Count; i++)
                    {
                        NPCActor actorTmp = npcActorList[i] as NPCActor;
                        // Only monster NPCs are considered for hiding; ordinary NPCs of other
                        // types are skipped before CheckHide is called.
                        if (actorTmp.npcType != ENpcType.NpcType_Monster)
                        {
                            continue;
                        }
                        if (CheckHide(actorTmp))
                        {
                            iActorManager.DestroyOnlyGameObject(actorTmp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Downgrades the stored mode when the frame rate drops: HideNone becomes HideNoneAuto on
        /// any level other than High, and HideNoneAuto becomes HideAllianceAndCar only while a war
        /// is active and the level is VeryLow. Other modes are left as they are. Only m_hideMode
        /// changes here; SetCharactorHideMode is not called, so existing actors are re-judged only
        /// when something else runs CheckHide.
        /// </summary>
        private void _OnFPSChangedEvent(eFPSType eType)
        {
            switch (m_hideMode)
            {
                case eCharactorHideMode.HideNone:
                    if (eType != eFPSType.High)
                    {
                        m_hideMode = eCharactorHideMode.HideNoneAuto;
                        IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        if (null != gameTextManager)
                        {
                            gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_NONE_TO_AUTO);
                        }
                    }
                    break;
                case eCharactorHideMode.HideNoneAuto:
                    // The escalation needs both conditions; with m_warType None, even a VeryLow
                    // reading leaves HideNoneAuto in place.
                    if (m_warType != eWarType.None && eType == eFPSType.VeryLow)
                    {
                        m_hideMode = eCharactorHideMode.HideAllianceAndCar;
                        IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        if (null != gameTextManager)
                        {
                            // Both downgrade paths show the same text ID.
                            gameTextManager.ShowGameText(ENMGameTextID.TEXTID_HIDE_NONE_TO_AUTO);
                        }
                    }
                    break;
            }
            // Throttles the actor manager update: with the last update at 10.0 s, an event at 12.5
            // s gives 2.5, which is not above 3, so it is skipped; an event at 13.1 s passes and
            // moves the stamp to 13.1. The mode changes above happen on every event regardless of
            // this throttle.
            float tickTime = Time.realtimeSinceStartup;
            if (tickTime - m_fLastAutoSetHideTime > m_fAutoSetHideIntervalTime)
            {
                IActorManager iActorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                iActorManager.SetOptimizationDistanceWhenFPSChange(eType);
                m_fLastAutoSetHideTime = tickTime;
            }
        }

        /// <summary>
        /// Re-samples whether the hero is inside the active war's map after each map change; when a
        /// war is active and the sample differs from the stored one, in either direction, the mode
        /// resets to auto. The game-state and scene-ID parameters are not consulted.
        /// </summary>
        protected void _OnMapChangedEnd(ENMGameState oldState, ENMGameState newState, int preSceneId, int currSceneId)
        {
            bool bInWarMap = false;
            switch (m_warType)
            {
                case eWarType.CountryWar:
                    bInWarMap = IsInCountryWarMap();
                    break;
                case eWarType.EmperorWar:
                    bInWarMap = IsInEmperorBattleWarMap();
                    break;
                case eWarType.CityWar:
                    bInWarMap = IsInCityWarMap();
                    break;
            }
            // With no active war the stored flag is left untouched, which is consistent with the
            // end handlers resetting it to false.
            if (m_warType != eWarType.None)
            {
                if (m_bInWarMap != bInWarMap)
                {
                    ChangeToAuto();
                }
                m_bInWarMap = bInWarMap;
            }
        }

        /// <summary>
        /// WAR_BEGIN records the war, samples the map and switches to auto if the hero is already
        /// inside; WAR_END runs ChangeToAutoInWarMap while the old war state is still set, so a
        /// hero inside the war map at the end also resets to auto, and only then clears the state.
        /// Swapping those end steps would make the reset never fire.
        /// </summary>
        protected void _OnCountryWarStateChange(EnmCountryWarState eState, EnmCountryWarType eType, ENMGameState eGameState)
        {
            switch (eState)
            {
                case EnmCountryWarState.WAR_DECLARE:
                    break;
                case EnmCountryWarState.WAR_BEGIN:
                    m_warType = eWarType.CountryWar;
                    m_bInWarMap = IsInCountryWarMap();
                    ChangeToAutoInWarMap();
                    break;
                case EnmCountryWarState.WAR_END:
                    ChangeToAutoInWarMap();
                    m_warType = eWarType.None;
                    m_bInWarMap = false;
                    break;
                default:
                    break;
            }
        }

        private bool IsInCountryWarMap()
        {
            ICountrySys iCountrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if(null != iCountrySys)
            {
                CountryWar countryWar = iCountrySys.GetCountryWar();
                if(null != countryWar)
                {
                    // Being in either this side's own country-war map or an allied country's war
                    // map counts as being in the war map.
                    return countryWar.InCountryWarMap() || countryWar.InAllyCountryWarMap();
                }
            }
            return false;
        }

        /// <summary>
        /// Same begin pattern as the country war: record the type, sample the map, then switch to
        /// auto if already inside.
        /// </summary>
        protected void _OnEmperorBattleStart()
        {
            m_warType = eWarType.EmperorWar;
            m_bInWarMap = IsInEmperorBattleWarMap();
            ChangeToAutoInWarMap();
        }

        /// <summary>
        /// ChangeToAutoInWarMap must run before the fields are cleared, because it tests m_warType
        /// and m_bInWarMap.
        /// </summary>
        protected void _OnEmperorBattleEnd()
        {
            ChangeToAutoInWarMap();
            m_warType = eWarType.None;
            m_bInWarMap = false;
        }

        private bool IsInEmperorBattleWarMap()
        {
            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            // Returns false when the emperor service is missing rather than failing.
            return null != emperorSys && emperorSys.isInEmperorWar;
        }

        /// <summary>
        /// Same begin pattern as the other wars; the city-war type argument is not used.
        /// </summary>
        protected void OnCityWarStart(ENMCityWarType type)
        {
            m_warType = eWarType.CityWar;
            m_bInWarMap = IsInCityWarMap();
            ChangeToAutoInWarMap();
        }

        /// <summary>
        /// Order matters as in the other end handlers: the auto switch reads the war state before
        /// it is cleared.
        /// </summary>
        protected void _OnCityWarEnd(ENMCityWarType type)
        {
            ChangeToAutoInWarMap();
            m_warType = eWarType.None;
            m_bInWarMap = false;
        }

        private bool IsInCityWarMap()
        {
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if(null != cityWarMgr)
            {
                // Both flags are needed: the war must be running and the hero must be in its map.
                return cityWarMgr.bIsInCityWar && cityWarMgr.isInCityWarMap;
            }
            return false;
        }

        private void ChangeToAutoInWarMap()
        {
            // Both conditions must hold, so a war that starts while the hero is elsewhere does not
            // change the mode until _OnMapChangedEnd sees the hero enter.
            if (m_warType != eWarType.None && m_bInWarMap)
            {
                ChangeToAuto();
            }
        }

        private void ChangeToAuto()
        {
            // The field is set before the call so CheckHide sees HideNoneAuto even if the called
            // code runs hiding immediately.
            m_hideMode = eCharactorHideMode.HideNoneAuto;

            HideMode.SetCharaModeByClick(m_hideMode);
        }

        /// <summary>
        /// Returns whether the actor should be hidden for the hero under the current mode. The
        /// invisibility flag is cleared first so it reflects only this evaluation; the hero itself
        /// and every actor when no hero exists stay visible. After the mode-specific decision,
        /// three overrides run in order: the actor manager may veto hiding, players in combat are
        /// never hidden, and an actor with m_bHide set is always hidden. The forced-hide step comes
        /// last, so it wins over both vetoes.
        /// </summary>
        public bool CheckHide(SceneActor actor)
        {
            actor.m_IsInvisiableByHideType = false;
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor heroActor = actorManager.GetHero();
            if (null == heroActor)
            {
                return false;
            }
            if (actor.serialID == heroActor.serialID)
            {
                return false;
            }
            bool bHide = false;
            switch (m_hideMode)
            {
                case eCharactorHideMode.HideNone:                   
                    break;                
                #region MyRegion
                // Hides players the hero cannot attack, leaving attackable players visible; NPCs
                // are never hidden by this mode.
                case eCharactorHideMode.HideAlliance:
                    if (actor.type == eActorType.ePlayer)
                    {
                        bool cannotAttack;
                        if (!IsAttackable(heroActor, actor))
                        {
                            cannotAttack=true;
                        }
                        else
                        {
                            cannotAttack=false;
                        }
                        bHide = cannotAttack;
                    }
                    break;
                // Only silver-car monsters the hero cannot attack are candidates; among those, a
                // car whose owner value equals the hero's team ID stays visible. For example hero
                // team 7 with car owner 7 stays visible, owner 9 is hidden. Attackable cars are
                // always shown.
                case eCharactorHideMode.HideCar:
                    if (actor.type == eActorType.eNPC)
                    {
                        NPCActor car = actor as NPCActor;
                        if (car.npcType == ENpcType.NpcType_Monster && car.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car)
                        {
                            if (!IsAttackable(heroActor, car))
                            {
                                bHide = true;
                                ulong heroTeamID = heroActor.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_TEAM_ID);
                                ulong carTeamID = car.Attribute.GetUlongAttribute((int)actor_creator.key.NPC_OWENR_VERID);
                                if (heroTeamID != carTeamID)
                                {
                                    bHide = true;
                                }
                                else
                                {
                                    bHide = false;
                                }
                            }
                        }
                    }
                    break;                
                #endregion
                // Combines the two previous modes: silver cars follow the same team-owner rule,
                // and any player the hero cannot attack is hidden.
                case eCharactorHideMode.HideAllianceAndCar:
                    if (actor.type == eActorType.eNPC)
                    {
                        NPCActor car = actor as NPCActor;
                        if (car.npcType == ENpcType.NpcType_Monster && car.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car)
                        {
                            if (!IsAttackable(heroActor, car))
                            {
                                bHide = true;
                                ulong heroTeamID = heroActor.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_TEAM_ID);
                                ulong carTeamID = car.Attribute.GetUlongAttribute((int)actor_creator.key.NPC_OWENR_VERID);
                                if (heroTeamID != carTeamID)
                                {
                                    bHide = true;
                                }
                                else
                                {
                                    bHide = false;
                                }
                            }
                        }
                    }
                    else if (actor.type == eActorType.ePlayer)
                    {
                        if (!IsAttackable(heroActor, actor))
                        {
                            bHide = true;
                        }
                    }
                    break;
                // Hides monster NPCs that carry a nonzero owner value unless that value equals the
                // hero's team ID. For example owner 0 stays visible, owner 12 with hero team 12
                // stays visible, and owner 12 with hero team 5 is hidden. Players are never hidden
                // in this mode.
                case eCharactorHideMode.HideNoneAuto:
                    if (actor.type == eActorType.eNPC)
                    {                       
                        NPCActor monster = actor as NPCActor;
                        if (monster.npcType == ENpcType.NpcType_Monster)
                        {

                            if (CheckSpecialConditionForHide(monster))
                            {
                                // Leaving the switch here keeps bHide false, so a monster owned by
                                // the hero's team is shown before the owner-value test runs.
                                break;
                            }
                            if (monster.Attribute.GetUlongAttribute((int)actor_creator.key.NPC_OWENR_VERID) > 0)
                            {
                                bHide = true;
                            }
                        }
                    }
                    break;
            }

            // The actor manager has the final say on whether an actor may be hidden at all; a veto
            // turns a hide decision back into visible.
            if (bHide && !actorManager.CheckCanHide(actor))
            {
                bHide = false;
            }
            // 正在攻击或被攻击的玩家不隐藏
            if (bHide && actor.type == eActorType.ePlayer)
            {
                // Either flag keeps a player visible so an ongoing fight stays on screen; NPCs are
                // not exempted by this rule.
                if (actor.bShowLev_IsActtacker_Acttacking || actor.bShowLev_IsActtacker_Acttacked)
                {
                    bHide = false;
                }
            }

            // 设置为隐藏的就按隐藏处理
            if (actor.m_bHide)
            {
                bHide = true;
            }

            if (bHide)
            {
                // Only set on the hide path; the reset at the top of the method supplies false for
                // the visible path.
                actor.m_IsInvisiableByHideType = true;
            }
            return bHide;
        }

        public eCharactorHideMode GetCharactorHideMode()
        {
            return m_hideMode;
        }

        /// <summary>
        /// Sends the requested PK mode as a single byte under CS_REQ_SWITCH_PK_MODEL; the local PK
        /// mode is not changed here, and OnPKModeChange is what applies a PK-mode attribute change
        /// to the hero.
        /// </summary>
        public void SendReqSwitchPKMode(net.ENMPKModel pkMode)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SWITCH_PK_MODEL, 0);
            pkg.stBody.stReqSwitchPKModel.bPKModel = (byte)pkMode;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        /// <summary>
        /// Reacts only to the PK-mode attribute; other attribute types and oldValue are ignored. It
        /// writes the new mode onto the hero, re-runs hiding silently because attackability depends
        /// on PK mode, refreshes the head UI label and selectability, and then shows a change hint.
        /// Each step after the hero update is nested, so without the head UI object, its component
        /// or its label the hint is never shown.
        /// </summary>
        public void OnPKModeChange(int type, byte oldValue, byte newValue)
        {
            if (type == (int)actor_creator.key.PRO_ROLE_PK_MODEL)
            {
                PlayerActor heroPlayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
                if (null != heroPlayer)
                {
                    heroPlayer.PKMode = (net.ENMPKModel)(newValue);
                    // Re-applies the current mode without a hint so that players and cars whose
                    // attackability changed with the new PK mode are re-judged.
                    PKRelationMgr.Instance.SetCharactorHideMode(GetCharactorHideMode(), false,false);

                    GameObject uiGameObj = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_HeadUI);
                    if (null != uiGameObj)
                    {
                        HeadUI headUi = uiGameObj.GetComponent<HeadUI>();
                        if (null != headUi && null != headUi.m_textPKMode)
                        {
                            string pkModeName = GetPKModeName(heroPlayer.PKMode);
                            headUi.m_textPKMode.text = pkModeName;
                            headUi.bCanSelectPKMode = CheckCanSelectPKMode(heroPlayer.PKMode);
                            // Returning here skips the hint after the label and selectability have
                            // already been updated, so the UI still reflects the first value.
                            if (m_bFristChange)
                            {
                                m_bFristChange = false;
                                return;
                            }
                            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                            if (null != gameTextManager)
                            {
                                // This mode shows its own text, and only when the savage-assault
                                // service exists and reports the hero not in KuaFu state;
                                // otherwise no text is shown.
                                if (heroPlayer.PKMode == net.ENMPKModel.ENM_PK_MODEL_NANMAN)
                                {
                                    ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
                                    if (null != savageAssaultSys && !savageAssaultSys.IsInKuaFuState(heroPlayer))
                                    {
                                        gameTextManager.ShowGameText((ENMGameTextID)200210);
                                    }
                                }
                                else
                                {
                                    ENMGameTextID textId = ENMGameTextID.TEXTID_INVALID;
                                    // Lua-range modes ask Lua for the text ID; if the Lua manager
                                    // is missing, or a mode is outside both the range and the
                                    // switch, textId stays TEXTID_INVALID and is still passed to
                                    // ShowGameText.
                                    if (((int)heroPlayer.PKMode) >= m_PKModeLuaSplitterStart && ((int)heroPlayer.PKMode) < m_PKModeLuaSplitterEnd)
                                    {
                                        if (null != LuaScriptMgr.Instance)
                                        {
                                            // The Lua function returns a number that comes back as
                                            // a double and is truncated to int before being used
                                            // as a text ID.
                                            int id = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string, int>( 
                                            "CalrinorCallSysFunc", true, 
                                            "CalrinorPKRelationSystem", "GetTextID", 
                                            (int)heroPlayer.PKMode);
                                            textId = (ENMGameTextID)id;
                                        }
                                    }
                                    else
                                    {
                                        switch (heroPlayer.PKMode)
                                        {
                                            case net.ENMPKModel.ENM_PK_MODEL_PEACE:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_PEACE;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_COUNTRY:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_COUNTRY;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_ALLY:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_ALLIANCE;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_FAMILY:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_FAMILY;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_TEAM:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_TEAM;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_ALL:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_ALL;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_EVIL:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_EVIL;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_NANMAN:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_NANMAN;
                                                break;
                                            case net.ENMPKModel.ENM_PK_MODEL_BATTLE:
                                                textId = ENMGameTextID.TEXTID_PKMODE_CHANGE_BATTLE;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    gameTextManager.ShowGameText(textId);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查某一混战模式是否当前可以选择
        /// </summary>
        public bool CheckCanSelectPKMode(net.ENMPKModel pkMode)
        {
            // Starts from true, so any mode outside the Lua range that the switch does not name is
            // selectable. In the Lua range Lua decides, and a missing Lua manager leaves true.
            // BATTLE is never selectable, and NANMAN is blocked while the savage-assault service
            // reports KuaFu state for a null actor.
            bool bCanSelect = true;
            if (((int)pkMode) >= m_PKModeLuaSplitterStart && ((int)pkMode) < m_PKModeLuaSplitterEnd)
            {
                if (null != LuaScriptMgr.Instance)
                {
                    bCanSelect = LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int>(
                    "CalrinorCallSysFunc", true,
                    "CalrinorPKRelationSystem", "CheckCanSelectPKMode",
                    (int)pkMode);
                }
            }
            else
            {
                switch (pkMode)
                {
                    case net.ENMPKModel.ENM_PK_MODEL_BATTLE:
                        bCanSelect = false;
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_NANMAN:
                        //在跨服战期间限制切换
                        ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
                        if (null != savageAssaultSys && savageAssaultSys.IsInKuaFuState(null))
                        {
                            bCanSelect = false;
                        }
                        else
                        {
                            bCanSelect = true;
                        }
                        break;
                }
            }
            return bCanSelect;
        }

        public string GetPKModeName(net.ENMPKModel mode)
        {
            // Returns the empty string when the text manager is missing, when a Lua-range mode
            // cannot be resolved because Lua is unavailable, or when the mode is not named in the
            // switch.
            string sPkModeName = string.Empty;
            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (null == gameTextManager)
            {
                return sPkModeName;
            }
            if (((int)mode) >= m_PKModeLuaSplitterStart && ((int)mode) < m_PKModeLuaSplitterEnd)
            {
                if (null != LuaScriptMgr.Instance)
                {
                    sPkModeName = LuaScriptMgr.Instance.InvokeFunc<string, string, string, int>(
                    "CalrinorCallSysFunc", true,
                    "CalrinorPKRelationSystem", "GetPKModeName",
                    (int)mode);
                }
            }
            else
            {
                // Each case fills the name through GetGameText's out parameter, which overwrites
                // the empty default.
                switch (mode)
                {
                    case net.ENMPKModel.ENM_PK_MODEL_ALL:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_ALL, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_ALLY:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_ALLIANCE, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_COUNTRY:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_COUNTRY, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_EVIL:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_EVIL, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_FAMILY:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_FAMILY, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_PEACE:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_PEACE, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_TEAM:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_TEAM, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_BATTLE:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_BATTLE, out sPkModeName);
                        break;
                    case net.ENMPKModel.ENM_PK_MODEL_NANMAN:
                        gameTextManager.GetGameText(ENMGameTextID.TEXTID_PKMODE_NANMAN, out sPkModeName);
                        break;
                    default:
                        break;
                }
            }
            return sPkModeName;
        }

        /// <summary>
        /// 判断两个actor是否可相互攻击
        /// </summary>
        public bool IsAttackable(SceneActor SrcActor, SceneActor targetActor)
        {
            // The checks run in a fixed order and several return early, which also skips the
            // PK-declare check at the end: null actors, self, own conjured monsters, non-virtual
            // NPC sources, transform bans and both-sides battle models all return before it.
            // Player pairs then pass through level protection and PK-mode rules; NPC pairs use the
            // NPC_BE_ATTACKED flag and table-driven country, family and world rules.
            bool bAttackable = false;
            if (null == SrcActor || null == targetActor)
            { 
                return false;
            }
            // Assist actors are replaced by their masters so summons inherit their owner's
            // relationships; after this an assist tested against its own master is treated as self
            // and refused below.
            if (SrcActor.m_bIsAssist)
            {
               SrcActor = SrcActor.GetMaster();
            }
            if (targetActor.m_bIsAssist)
            {
                targetActor = targetActor.GetMaster();
            }
            if (SrcActor.serialID == targetActor.serialID)
            {
                return false;
            }
            // A source may never attack a conjure-subtype monster it conjured itself.
            if (targetActor.IsActorConjureNpc( SrcActor ) && targetActor.type == eActorType.eNPC )
            {
                NPCActor TmpNpc = targetActor as NPCActor;
                if (TmpNpc!=null && TmpNpc.npcType == ENpcType.NpcType_Monster && TmpNpc.npcSubType == ENpcMonsterSubType.NpcSubType_Conjure)
                {
                    return false;
                }
            }
            // A non-virtual NPC may attack any player immediately, before every other rule, so the
            // NPC-to-player branch further down is reached only for virtual NPC sources.
            if( SrcActor.type == eActorType.eNPC
             && targetActor.type == eActorType.ePlayer )
            {
                if (!SrcActor.IsVirutalActor())
                {
                    return true;
                }
            }

          #region 是否在变态转换屏蔽表里
            if( SrcActor.type == eActorType.ePlayer
             && targetActor.type == eActorType.ePlayer )
            {
                // Each side's transform ID drives the ban lookup below; it is only consulted when
                // both actors are players.
                int SrcPlayerTransID = SrcActor.Attribute.GetIntAttribute(actor_creator.packet.PRO_BASE_TRANSFORMID);
                int targetPlayerTransID = targetActor.Attribute.GetIntAttribute(actor_creator.packet.PRO_BASE_TRANSFORMID);
                object forbidResObj = null;
                // The ban is one-directional: it looks up the source's transform ID and scans for
                // the target's. For example a source with transform 5 whose entry lists 8 and 9
                // cannot attack a target transformed as 9, while the reverse depends on the entry
                // for 9.
                if(m_TransformForbidPKRes != null 
                    && m_TransformForbidPKRes.TryGetValue((uint)SrcPlayerTransID, out forbidResObj) 
                    && forbidResObj != null)
                {
                     ClientTransformForbidPKRes ForbidTransRes = (ClientTransformForbidPKRes)forbidResObj;
                     if (ForbidTransRes != null)
                     {
                         for (int i = 0; i < ForbidTransRes.ForbidPKTransCount; i++)
                         {
                             if (targetPlayerTransID == (int)ForbidTransRes.ForbidPKTransID[i])
			                 {
				                  return false;
			                 }
                         }
                     
                     }
                }
            }
          #endregion
            // 攻城战和国战，不能互杀
            net.ENMBattleModel srcBattleModel = (net.ENMBattleModel)SrcActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_BATTLE_MODEL);
            net.ENMBattleModel targetBattleModel = (net.ENMBattleModel)targetActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_BATTLE_MODEL);
            // When both sides have a nonzero battle model, IsEnemyInBattle decides outright, so PK
            // mode, level protection and table rules never apply to that pair.
            if (srcBattleModel > 0 && targetBattleModel > 0)
            {                
                bAttackable = IsEnemyInBattle(SrcActor,targetActor);
                return bAttackable;
            }
            // Player-versus-player path; target and source are cast to PlayerActor for their
            // attributes.
            if (targetActor.type == eActorType.ePlayer
             && SrcActor.type == eActorType.ePlayer)
            {
                PlayerActor targetPlayer = targetActor as PlayerActor;
                PlayerActor srcPlayer = SrcActor as PlayerActor;
                int target_level = targetPlayer.Attribute.GetIntAttribute((int)actor_creator.key.PRO_ROLE_LEVEL);
                int src_level = srcPlayer.Attribute.GetIntAttribute((int)actor_creator.key.PRO_ROLE_LEVEL);

                // Returns the still-false bAttackable, so a protected pair can fight only when
                // m_bForcePK is set.
                if (target_level <= NEWPLAYER_PROTECT_LEVEL ||
                    src_level <= NEWPLAYER_PROTECT_LEVEL)
                {
                    if (!m_bForcePK)
                    {
                        return bAttackable;
                    }
                }

                // PK-mode rules are evaluated only when the hero or a virtual actor is the source;
                // any other player source falls to the else branch and is reported able to attack.
                if (SrcActor.m_bIsHero
                    || SrcActor.IsVirutalActor())
                {
                    // The mode is read from the attribute store rather than the PKMode property,
                    // so it reflects the attribute value even if OnPKModeChange has not run yet.
                    net.ENMPKModel pkMode = (net.ENMPKModel)srcPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_PK_MODEL);

                    byte srcConj = SrcActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_IS_NONE_CONJURE);
                    byte targetConj = targetActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_IS_NONE_CONJURE);
                    // Any nonzero byte counts as set.
                    bool isSrcConj = (srcConj != 0);
                    bool isTargetConj = (targetConj != 0);
                    /* 蛮族模式下不屏蔽 */
                    if (pkMode != net.ENMPKModel.ENM_PK_MODEL_NANMAN)
                    {
                        // Outside NANMAN mode, a source with the flag clear against a target with
                        // the flag set is decided here: attackable in every mode but PEACE. For
                        // example COUNTRY mode with source 0 and target 1 returns true without
                        // comparing countries.
                        if (!isSrcConj && isTargetConj)
                        {
                            if (pkMode != net.ENMPKModel.ENM_PK_MODEL_PEACE )
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    // In the Lua range the result comes from Lua; if the Lua manager is missing,
                    // bAttackable stays false.
                    if (((int)pkMode) >= m_PKModeLuaSplitterStart && ((int)pkMode) < m_PKModeLuaSplitterEnd)
                    {
                        if (null != LuaScriptMgr.Instance)
                        {
                            bAttackable = LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int, SceneActor, SceneActor>(
                            "CalrinorCallSysFunc", true,
                            "CalrinorPKRelationSystem", "IsAttackable",
                            (int)pkMode, SrcActor, targetActor);
                        }
                    }
                    else
                    {
                        switch (pkMode)
                        {
                            // 和平模式不能攻击
                            case net.ENMPKModel.ENM_PK_MODEL_PEACE:
                                bAttackable = false;
                                break;
                            // 国家模式
                            case net.ENMPKModel.ENM_PK_MODEL_COUNTRY:
                                net.ENMCountryID srcCountryIDByte = (net.ENMCountryID)srcPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                                net.ENMCountryID targetCountryIDByte = (net.ENMCountryID)targetPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                                // Attackable exactly when the two power IDs differ.
                                bAttackable = srcCountryIDByte != targetCountryIDByte ? true : false;
                                break;
                            // 家族模式
                            case net.ENMPKModel.ENM_PK_MODEL_FAMILY:
                                ulong srcFamilyID = srcPlayer.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_FAMILY_ID);
                                ulong targetfamilyID = targetPlayer.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_FAMILY_ID);
                                // Only a shared nonzero family ID protects; two players who both
                                // have family ID 0 can attack each other.
                                bAttackable = (targetfamilyID == srcFamilyID && targetfamilyID != 0) ? false : true;
                                break;
                            // 队伍模式
                            case net.ENMPKModel.ENM_PK_MODEL_TEAM:
                                // The target's team-ID attribute is compared against each member's
                                // role ID in the hero's team list; a match stops the loop with
                                // false. For example a list holding roles 3 and 8 protects a
                                // target whose value is 8. An empty or null list makes every
                                // target attackable.
                                List<net.TeamMemberInfo> myTeamList = TeamSys.Instance.GetMyTeam();
                                if (null != myTeamList && myTeamList.Count > 0)
                                {
                                    ulong ullTargetPlayerID = targetPlayer.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_TEAM_ID);

                                    for (int i = 0; i < myTeamList.Count; ++i)
                                    {
                                        if (ullTargetPlayerID == myTeamList[i].ullRoleID)
                                        {
                                            bAttackable = false;
                                            break;
                                        }
                                        else
                                        {
                                            bAttackable = true;
                                        }
                                    }
                                }
                                else
                                {
                                    bAttackable = true;
                                }
                                break;
                            // 全体模式
                            case net.ENMPKModel.ENM_PK_MODEL_ALL:
                                bAttackable = true;
                                break;
                            // 善恶模式
                            case net.ENMPKModel.ENM_PK_MODEL_EVIL:
                                int RYWGState = targetPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_RYWGSTATE);
                                // Attackable only when the target's state byte is 2 or more; 0 and
                                // 1 protect.
                                bAttackable = RYWGState > 1 ? true : false;
                                break;
                            case net.ENMPKModel.ENM_PK_MODEL_NANMAN:
                                // Attackable exactly when the two flags differ: a set and a clear
                                // flag can fight, while two set flags or two clear flags cannot.
                                if (isSrcConj)
                                {
                                    if (isTargetConj)
                                    {
                                        // Src Conj IS Target Conj Mask
                                        bAttackable = false;
                                    }
                                    else
                                    {
                                        // Src Conj Is Target Not Conj Attackable
                                        bAttackable = true; 
                                    }

                                }
                                else
                                {
                                    // Src Not Conj
                                    if (isTargetConj)
                                    {
                                        // Src Not Conj Target Is Conj Attackable
                                        bAttackable = true;

                                    }
                                    else
                                    {
                                        // Src Not Conj Is Target Not Conj Mask
                                        bAttackable = false;
                                    }
                                }
                                break;
                            // 同盟模式
                            case net.ENMPKModel.ENM_PK_MODEL_ALLY:
                            // BATTLE shares the ALLY rule. Because || binds tighter than ?:, the
                            // test reads (allied or same country) ? false : true, so only foreign
                            // non-allied players are attackable. When the country relation is
                            // unavailable, bAttackable stays false.
                            case net.ENMPKModel.ENM_PK_MODEL_BATTLE:
                                net.ENMCountryID srcCountryID = (net.ENMCountryID)srcPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                                net.ENMCountryID targetCountryID = (net.ENMCountryID)targetPlayer.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                                CountryRelation countryRelation = Singleton<CountrySys>.Instance.GetCountryRelation();
                                if (null != countryRelation)
                                {
                                    bAttackable = countryRelation.IsAlliance(srcCountryID, targetCountryID) ||
                                                  srcCountryID == targetCountryID ? false : true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Reached when the source player is neither the hero nor a virtual actor.
                    bAttackable = true;
                }
            }
            else 
            {
                // NPC PLAYER
                if (targetActor.type == eActorType.eNPC
                   && SrcActor.type == eActorType.ePlayer)
                {
                    // Player-attacks-NPC path: the NPC's NPC_BE_ATTACKED value overrides
                    // everything with its two force flags; otherwise the table's NpcType decides,
                    // and types other than NPC and Monster leave false.
                    NPCActor targetNpc = targetActor as NPCActor;
                    PlayerActor player = SrcActor as PlayerActor;
                    int attackable = targetNpc.Attribute.GetIntAttribute((int)actor_creator.key.NPC_BE_ATTACKED);
                    BeAttackedInfo be_attacked_info = (BeAttackedInfo)attackable;
                    switch (be_attacked_info)
                    {
                        // 优先屏蔽模块设定NPC 无论所有模式都可以攻击
                        case BeAttackedInfo.ENM_FORCE_CAN_BE_ATTACKED_FLAG:
                            {
                                return true;
                            }
                        //优先屏蔽模块设定NPC不论是什么模式都不可以被攻击
                        case BeAttackedInfo.ENM_FORCE_CAN_NOT_BE_ATTACKED_FLAG:
                            {
                                return false;
                            }
                        default:
                            {
                                // 优先策划配置表设置 是否可以攻击这个NPC
                                switch ((ENpcType)targetNpc.m_PropertyInfo.NpcType)
                                {
                                    case ENpcType.NpcType_NPC:
                                        bAttackable = false;
                                        break;                                    
                                    case ENpcType.NpcType_Monster:
                                        // The same table rules used for NPCs attacking players are
                                        // applied here in the player-attacks-NPC direction, with
                                        // the NPC as the first argument.
                                        bool countryAttackable = CheckNPCAndPlayerCountryAttackable(targetNpc, player);
                                        bool familyAttackable = CheckNPCAndPlayerFamilyAttackable(targetNpc, player);                                     
                                        bool worldAttackable = CheckNPCAndPlayerWorldAttackable(targetNpc, player);                                        
                                        // Any difference in battle model counts, for example 0
                                        // against 1, because both-nonzero pairs were already
                                        // handled by IsEnemyInBattle above.
                                        bool countryWarAttackable = (srcBattleModel != targetBattleModel) ? true : false;                                        
                                        bAttackable = (countryAttackable || familyAttackable || worldAttackable || countryWarAttackable);
                                        break;
                                }                                
                                break;
                            }
                    }   
                }
                // NPC NPC
                else if (targetActor.type == eActorType.eNPC
                      && SrcActor.type == eActorType.eNPC)
                {
                    // Two NPCs are enemies when their table PartyID values differ; if either has
                    // no property info, that comparison is skipped and only the battle-model
                    // difference below can make them attackable.
                    NPCActor tSrcMonster = SrcActor as NPCActor;
                    NPCActor targetMonster = targetActor as NPCActor;
                    if (tSrcMonster.m_PropertyInfo != null && targetMonster.m_PropertyInfo != null)
                    {
                        bAttackable = (targetMonster.m_PropertyInfo.PartyID != tSrcMonster.m_PropertyInfo.PartyID) ? true : false; 
                    }
                    bool countryWarAttackable = (srcBattleModel != targetBattleModel) ? true : false;
                    if (countryWarAttackable)
                    {
                        bAttackable = true;
                    }
                }
                // NPC攻击PLAYER
                else if (targetActor.type == eActorType.ePlayer
                      && SrcActor.type == eActorType.eNPC)
                {
                    // Reached only for virtual NPC sources, since non-virtual ones returned true
                    // earlier. The force flags are read from the source NPC; without one, a plain
                    // NPC cannot attack, and a monster uses the country and family table rules
                    // plus battle-model difference, with no world rule here.
                    NPCActor SrcNpc = SrcActor as NPCActor;
                    PlayerActor targetPlayer = targetActor as PlayerActor;
                    int attackable = SrcNpc.Attribute.GetIntAttribute((int)actor_creator.key.NPC_BE_ATTACKED);
                    BeAttackedInfo be_attacked_info = (BeAttackedInfo)attackable;
                    switch (be_attacked_info)
                    {
                        // 优先屏蔽模块设定NPC 无论所有模式都可以攻击
                        case BeAttackedInfo.ENM_FORCE_CAN_BE_ATTACKED_FLAG:
                            {
                                return true;
                            }
                        //优先屏蔽模块设定NPC不论是什么模式都不可以被攻击
                        case BeAttackedInfo.ENM_FORCE_CAN_NOT_BE_ATTACKED_FLAG:
                            {
                                return false;
                            }
                    }
                    switch ((ENpcType)SrcNpc.m_PropertyInfo.NpcType)
                    {
                        case ENpcType.NpcType_NPC:                           
                            {                                
                                bAttackable = false;
                            }
                            break;
                        case ENpcType.NpcType_Monster:
                            bool countryAttackable = CheckNPCAndPlayerCountryAttackable(SrcNpc, targetPlayer);
                            bool familyAttackable = CheckNPCAndPlayerFamilyAttackable(SrcNpc, targetPlayer);
                            bool countryWarAttackable = (srcBattleModel != targetBattleModel) ? true : false;
                            bAttackable = (countryAttackable || familyAttackable || countryWarAttackable);                            
                            break;
                    }                    
                }
            }
            // A target whose PK-declare byte is 1 cannot be attacked by any result that reaches
            // this point.
            if (targetActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_PK_DECLARE_MODEL) == 1)
			{
                bAttackable = false;
			}
			return bAttackable;
        }

        /// <summary>
        /// Both sides must have a battle model other than NONE. A DEFENCE target can be hit by
        /// ATTACK or NEUTRAL, an ATTACK target by DEFENCE or NEUTRAL, a NEUTRAL target by any
        /// source, and a PEACE target by none. For example ATTACK against DEFENCE gives true,
        /// DEFENCE against DEFENCE false; values outside these cases give false.
        /// </summary>
        public bool IsEnemyInBattle(SceneActor actor ,SceneActor targetActor)
        {
            bool bAttackable = false;
            net.ENMBattleModel srcBattleModel = (net.ENMBattleModel)actor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_BATTLE_MODEL);
            net.ENMBattleModel targetBattleModel = (net.ENMBattleModel)targetActor.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_BATTLE_MODEL);
            if (srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_NONE || targetBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_NONE)
            {
                return bAttackable;
            }
            switch (targetBattleModel)
            {
                case net.ENMBattleModel.ENM_BATTLE_MODEL_DEFENCE:
                    {
                        if (srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_DEFENCE ||
                            srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_PEACE)
                        {
                            bAttackable = false;
                        }
                        else if (srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_ATTACK ||
                                 srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_NEUTRAL)
                        {
                            bAttackable = true;
                        }
                    }
                    break;
                case net.ENMBattleModel.ENM_BATTLE_MODEL_ATTACK:
                    {
                        if (srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_DEFENCE ||
                            srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_NEUTRAL)
                        {
                            bAttackable = true;
                        }
                        else if (srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_ATTACK ||
                                 srcBattleModel == net.ENMBattleModel.ENM_BATTLE_MODEL_PEACE)
                        {
                            bAttackable = false;
                        }
                    }
                    break;
                case net.ENMBattleModel.ENM_BATTLE_MODEL_NEUTRAL:
                    {
                        bAttackable = true;
                    }
                    break;
                case net.ENMBattleModel.ENM_BATTLE_MODEL_PEACE:
                    {
                        bAttackable = false;
                    }
                    break;
            }
            return bAttackable;
        }
        /// <summary>
        /// 检查是否是特殊情况（怪物归属于主角队伍）
        /// </summary>
        /// <param name="monster"></param>
        /// <returns></returns>
        private bool CheckSpecialConditionForHide(NPCActor monster)
        {
            // True when the hero's team ID equals the monster's owner value, including when both
            // are 0; CheckHide uses this to keep such monsters visible before its owner-value
            // test.
            bool isSpecial = false;
            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (null != hero)
            {
                ulong playerTeamID = hero.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_TEAM_ID);
                ulong monsterTeamID = monster.Attribute.GetUlongAttribute((int)actor_creator.key.NPC_OWENR_VERID);
                if (playerTeamID == monsterTeamID)
                {
                    isSpecial = true;
                }
            }
            return isSpecial;
        }

        /// <summary>
        /// 从表里检查NPC是否可以攻击玩家
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="player"></param>
        /// <returns></returns>
        private bool CheckNPCAndPlayerCountryAttackable(NPCActor npc, PlayerActor player)
        {
            // A player with a nonzero PRO_ROLE_IS_NONE_CONJURE byte is never attackable by this
            // rule. Otherwise the NPC's AttackPlayerCountry setting compares the player's power ID
            // with the NPC's: ALL always matches, ENEMY needs different and non-allied, FRIENDS
            // needs allied, LOCAL needs equal, OTHER needs different. For example ENEMY with
            // player 1 and NPC 2, not allied, gives true. ZSG and SKIP give false.
            bool bAttackable = false;
            if (null == npc || null == player)
            {
                return bAttackable;
            }

            if (null != player.Attribute)
            {
                if (0 != player.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_IS_NONE_CONJURE))
                {
                    return bAttackable;
                }
            }

            ClientNpcPropertyInfo res = npc.m_PropertyInfo;
            if (null != res)
            {
                net.ENMCountryID srcCountryID = (net.ENMCountryID)player.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                net.ENMCountryID targetCountryID = (net.ENMCountryID)npc.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_POWER_ID);
                // Every relation-based case also requires this to be non-null, even LOCAL and
                // OTHER, which never call into it.
                CountryRelation cr = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
                switch ((AttackCountryInfo)res.AttackPlayerCountry)
                {
                    case AttackCountryInfo.ENM_ATTACK_ALL_COUNTRY_PLAYER:
                        bAttackable = true;
                        break;
                    case AttackCountryInfo.ENM_ATTACK_ENEMY_COUNTRY_PLAYER:
                        if (null != cr &&
                            targetCountryID != srcCountryID &&
                            !cr.IsAlliance(srcCountryID, targetCountryID))
                        {
                            bAttackable = true;
                        }
                        break;
                    case AttackCountryInfo.ENM_ATTACK_FRIENDS_COUNTRY_PLAYER:
                        if (null != cr &&
                            cr.IsAlliance(srcCountryID, targetCountryID))
                        {
                            bAttackable = true;
                        }
                        break;
                    case AttackCountryInfo.ENM_ATTACK_LOCAL_COUNTRY_PLAYER:
                        if (null != cr && srcCountryID == targetCountryID)
                        {
                            bAttackable = true;
                        }
                        break;
                    case AttackCountryInfo.ENM_ATTACK_OTHER_COUNTRY_PLAYER:
                        if (null != cr && srcCountryID != targetCountryID)
                        {
                            bAttackable = true;
                        }
                        break;
                    case AttackCountryInfo.ENM_ATTACK_ZSG_ENEMY_COUNTRY_PLAYER:
                          break;
                    case AttackCountryInfo.ENM_SKIP_CHECK_ATTACK_COUNTRY:
                    default:
                          break;
                }
            }
            return bAttackable;
        }

        /// <summary>
        /// 从表里检查NPC是否可以攻击玩家
        /// </summary>
        private bool CheckNPCAndPlayerFamilyAttackable(NPCActor npc, PlayerActor player)
        {
            // Only the NPC's AttackPlayerFamily setting matters. ALL always matches. OTHER is
            // false only when both family IDs are equal and nonzero, so NPC 5 against player 5
            // gives false while 5 against 6, or either side being 0, gives true. SKIP and unknown
            // values give false.
            bool bAttackable = false;
            if (null == npc || null == player)
            {
                return bAttackable;
            }
            ClientNpcPropertyInfo res = npc.m_PropertyInfo;
            if (null == res)
            {
                return bAttackable;
            }
            switch ((AttackFamilyInfo)res.AttackPlayerFamily)
            {
                case AttackFamilyInfo.ENM_ATTACK_ALL_FAMILY_PLAYER:
                    bAttackable = true;
                    break;
                case AttackFamilyInfo.ENM_ATTACK_OTHER_FAMILY_PLAYER:
                    ulong playerFamilyID = player.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_FAMILY_ID);
                    ulong npcFamilyID = npc.Attribute.GetUlongAttribute((int)actor_creator.key.PRO_ROLE_FAMILY_ID);
                    bAttackable = (npcFamilyID != playerFamilyID || npcFamilyID == 0) || (playerFamilyID == 0);
                    break;
                case AttackFamilyInfo.ENM_SKIP_CHECK_ATTACK_FAMILY:
                default:
                    break;
            }
            return bAttackable;
        }    

        /// <summary>
        /// 从表里检查NPC是否可以攻击玩家
        /// </summary>
        private bool CheckNPCAndPlayerTeamAttackable(NPCActor npc, PlayerActor player)
        {
            // Only the ALL setting makes the player attackable; OTHER and SKIP both leave false.
            bool bAttackable = false;
            if (null == npc || null == player)
            {
                return bAttackable;
            }
            ClientNpcPropertyInfo res = npc.m_PropertyInfo;
            if (null == res)
            {
                return bAttackable;
            }
            switch ((AttackTeamInfo)res.AttackPlayerTeam)
            {
                case AttackTeamInfo.ENM_ATTACK_ALL_TEAM_PLAYER:
                    bAttackable = true;
                    break;
                case AttackTeamInfo.ENM_ATTACK_OTHER_TEAM_PLAYER:
                    break;
                case AttackTeamInfo.ENM_SKIP_CHECK_ATTACK_TEAM:
                default:
                    break;
            }
            return bAttackable;
        }        

        /// <summary>
        /// 从表里检查NPC是否可以攻击玩家
        /// </summary>
        private bool CheckNPCAndPlayerEvilAttackable(NPCActor npc, PlayerActor player)
        {
            // Compares the player's state byte against the table threshold strictly, so state 3
            // with threshold 2 is attackable and state 2 with threshold 2 is not.
            bool bAttackable = false;
            if (null == npc || null == player)
            {
                return bAttackable;
            }
            ClientNpcPropertyInfo res = npc.m_PropertyInfo;
            if (null == res)
            {
                return bAttackable;
            }
            int evilValue = player.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_RYWGSTATE);
            bAttackable = (evilValue > res.AttackPlayerRYWGStatus);
            return bAttackable;
        }

        /// <summary>
        /// 从表里检查NPC是否可以攻击玩家
        /// </summary>
        private bool CheckNPCAndPlayerWorldAttackable(NPCActor npc, PlayerActor player)
        {
            bool bAttackable = false;
            if (null == npc || null == player)
            {
                return bAttackable;
            }
            ClientNpcPropertyInfo res = npc.m_PropertyInfo;
            if (null == res)
            {
                return bAttackable;
            }
            // A player with no attribute store keeps 0 here, so it matches the LOCAL setting and
            // fails the OTHER setting.
            byte playerTempBYTE = 0;
            if (null != player.Attribute)
            {
                playerTempBYTE = player.Attribute.GetByteAttribute((int)actor_creator.key.PRO_ROLE_IS_NONE_CONJURE);
            }
            // The world rule depends only on the player's conjure flag. The all-world setting
            // always matches, the other-world setting needs a nonzero flag, and the local-world
            // setting needs zero.
            switch((AttackWorldInfo)res.AttackPlayerWorld)
            {
                case AttackWorldInfo.ENM_ATTACK_ALL_WORLD_PLAYER:
                    bAttackable = true;
                    break;
                case AttackWorldInfo.ENM_ATTACK_LOCAL_WORLD_PLAYER:
                    bAttackable = (playerTempBYTE == 0);
                    break;
                case AttackWorldInfo.ENM_ATTACK_OTHER_WORLD_PLAYER:
                    bAttackable = (playerTempBYTE != 0);
                    break;
                case AttackWorldInfo.ENM_SKIP_CHECK_ATTACK_WORLD:
                default:
                    break;
            }
            return bAttackable;
        }
    }
}
