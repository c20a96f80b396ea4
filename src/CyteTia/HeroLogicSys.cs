/*
 * Client-side hero service that turns game-server notifications into floating combat text and UI
 * changes, and relays hero attribute changes to subscribers. Initialize attaches network message
 * handlers, NPC talk actions, login, timer and bag callbacks, and UnInitialize detaches them, so
 * the two are meant to be called as a pair in that order. Kill experience for a monster that is
 * still alive is parked in a per-actor dictionary until OnActorDieHandler reports that actor's
 * death, and only then is the popup shown. Every popup helper finds the hero through the actor
 * manager and draws through the CombatPopupGenerator that Initialize looks up. Hero attribute
 * listeners are attached only on role login, and login also passes on to HeroGameData's HeFu panel
 * request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Serves as a kernel service; GetServiceState returns Initialized after Initialize and
    /// Shutdown after UnInitialize, and until Initialize runs it returns the enum's default value.
    /// </summary>
    public class HeroLogicSys : IInitializeable, IUpdateable, IHeroLogicSys
    {
        #region Events

        /// <summary>
        /// Unlike the two events below, this one is built with a system event id;
        /// OnHeroIntAttributeChange raises it with the old and new level as arguments.
        /// </summary>
        private FastEvent<OnHeroLevelUpDelegate> m_OnHeroLevelUpEvent = new FastEvent<OnHeroLevelUpDelegate>(eCSharSysEvent.eOnHeroLevelUpEvent);

        public FastEvent<OnHeroLevelUpDelegate> OnHeroLevelUpEvent
        {
            get { return m_OnHeroLevelUpEvent; }
        }

        /// <summary>
        /// Raised with the old and new byte values whenever the hero's ACTOR_PROP_KUAFU_IN_BATTLE
        /// attribute changes.
        /// </summary>
        private FastEvent<OnHeroEnterOrLeaveKuaFuBattleDelegate> m_OnHeroEnterOrLeaveKuaFuBattleEvent = new FastEvent<OnHeroEnterOrLeaveKuaFuBattleDelegate>();

        public FastEvent<OnHeroEnterOrLeaveKuaFuBattleDelegate> OnHeroEnterOrLeaveKuaFuBattleEvent
        {
            get { return m_OnHeroEnterOrLeaveKuaFuBattleEvent; }
        }

        /// <summary>
        /// Raised with the old and new byte values whenever the hero's ACTOR_PROP_WEDDING_STATUS
        /// attribute changes.
        /// </summary>
        private FastEvent<OnHeroHaveWeddingDelegate> m_OnHeroHaveWeddingEvent = new FastEvent<OnHeroHaveWeddingDelegate>();

        public FastEvent<OnHeroHaveWeddingDelegate> OnHeroHaveWeddingEvent
        {
            get { return m_OnHeroHaveWeddingEvent; }
        }

        #endregion
        
        /// <summary>
        /// Found in Initialize on the scene object named CombatPopup; every value popup and the
        /// combo and help-kill displays below draw through it.
        /// </summary>
        protected CombatPopupGenerator m_CombatPopupGenerator = null;

        /** 英雄复活相关的数据 */
        private CSShowReviveInfo m_stHeroReviveInfo = null;

        protected eServiceState m_eServiceState;

        /// <summary>
        /// Latest revive notice from the server; OnRecvHeroReviveInfo stores it and a successful
        /// revive response sets it back to null, so null means no revive is pending.
        /// </summary>
        public CSShowReviveInfo StHeroReviveData { get { return m_stHeroReviveInfo; } }

        /// <summary>
        /// Maps a monster's actor ID to the kill experience reported while it was still alive; read
        /// when that actor dies and emptied when the hero dies. A later report for the same ID
        /// overwrites the earlier amount.
        /// </summary>
        private Dictionary<int, long> m_dictActorToExp = new Dictionary<int, long>();

        /// <summary>
        /// Owned by this service: it is initialized, uninitialized and told about role login from
        /// the methods below.
        /// </summary>
        public HeroGameData m_HeroGameData = new HeroGameData();

        public HeroGameData mHeroGameData
        {
            get { return m_HeroGameData; }
        }

        #region 系统枷锁

        public uint uiServiceLevel
        {
            get;
            set;
        }

        #endregion

        #region 初始化、关闭
        /// <summary>
        /// Needs to run before any of these handlers can fire; it looks up the popup generator
        /// first and then attaches the network, NPC, login, timer and bag callbacks.
        /// </summary>
        public void Initialize()
        {
            // attach the generator.
            {
                // GameObject.Find only finds active objects by name; if the object or its
                // component is missing, an error is logged and initialization carries on with a
                // null generator.
                GameObject combatPopupRoot = GameObject.Find("CombatPopup");
                if (combatPopupRoot != null)
                {
                    m_CombatPopupGenerator = combatPopupRoot.GetComponent<CombatPopupGenerator>();
                }
                if (m_CombatPopupGenerator == null)
                {
                    Debug.Error("Couldn't find out CombatPopupGenerator script component with CombatPopup GameObject.");
                }
            }

            // Regist network event callback.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_SEAL_NOTIFY_ADD_TIANMING_EXP, _OnRecvAddDestinyValue, eYlmConnectorType.GameSvr);
            // Every handler is bound to the game-server connector, and each one returns early
            // unless the result is NoError.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_EXP, _OnRecvAddExp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_SHOW_HERO_REVIVE_INFO, OnRecvHeroReviveInfo, eYlmConnectorType.GameSvr);      /**< 英雄复活信息通知 */
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_HERO_REVIVE, OnRecvHeroReviveResponse, eYlmConnectorType.GameSvr);         /**< 英雄复活结果 */
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_ARM_MERIT, OnRecvNotifyAddArmyMeritResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_LIANZHAN, OnRecvNotifyComboKillResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_HELPKILLED, OnRecvNotifyHelpKillResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_LIAN_ZHAN, OnNotifyQunYingLianZhan, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_WORLD_ID_NAME, OnCSResGetWorldIDName, eYlmConnectorType.GameSvr);  /**< 内网域名到平台名和区服名转换 */
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_NANMAN_ARMMERIT, OnRecvNotifyAddNanManFeatsResponse, eYlmConnectorType.GameSvr);    //南蛮任务战功消息
            // Spa talk actions go to NpcReqGetSpaInfo and NpcReqLeaveSpa, which check the first
            // event ID again before acting.
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.GetSpaInfo, NpcReqGetSpaInfo);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.LeaveSpa, NpcReqLeaveSpa);

            // Each kernel service is null-checked, so a missing service only skips that
            // subscription; the login handler is where the hero attribute listeners get attached.
            IBaseProtocalSys ibaseProS = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (ibaseProS != null)
            {
                ibaseProS.m_RoleLoginEventHandler += OnRoleLoginDelegateHandler;
            }

            // The timer manager pushes countdown values into OnGetTimeHandler and reports finished
            // countdowns to OnTimeFinshedHandler.
            ITimerManager iTimer = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (iTimer != null)
            {
                iTimer.RegistGetTime(OnGetTimeHandler);
                iTimer.OnSrvNotifyCountDownTimeFinshedEvent += OnTimeFinshedHandler;
            }

            // Items newly placed in the bag can re-trigger activity guides; see OnAddPropsToBag.
            IGamePropsSys inter = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (inter != null)
            {
                inter.OnAddPropsToBag += OnAddPropsToBag;
            }

            // Created here and destroyed again in UnInitialize.
            PlayerPortHelper.Create();

            // HeroGameData registers its own HeFu response handlers here.
            m_HeroGameData.Initialize();

            //状态设置为已经初始化状态
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Message CS_SEAL_NOTIFY_ADD_TIANMING_EXP is registered in Initialize but has no matching unregister here.
        /// </summary>
        public void UnInitialize()
        {
            //状态设置为关闭状态
            m_eServiceState = eServiceState.Shutdown;
            // Each removal passes the same command, method and connector that were used when
            // registering it.
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_EXP, _OnRecvAddExp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_SHOW_HERO_REVIVE_INFO, OnRecvHeroReviveInfo, eYlmConnectorType.GameSvr);      /**< 英雄复活信息通知 */
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_HERO_REVIVE, OnRecvHeroReviveResponse, eYlmConnectorType.GameSvr);         /**< 英雄复活结果 */
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_ARM_MERIT, OnRecvNotifyAddArmyMeritResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_LIANZHAN, OnRecvNotifyComboKillResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_HELPKILLED, OnRecvNotifyHelpKillResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_LIAN_ZHAN, OnNotifyQunYingLianZhan, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_WORLD_ID_NAME, OnCSResGetWorldIDName, eYlmConnectorType.GameSvr);  /**< 内网域名到平台名和区服名转换 */
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_NANMAN_ARMMERIT, OnRecvNotifyAddNanManFeatsResponse, eYlmConnectorType.GameSvr);    //南蛮任务战功消息

            // Talk callbacks are removed by event type alone.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.GetSpaInfo);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.LeaveSpa);
            IBaseProtocalSys ibaseProS = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (ibaseProS != null)
            {
                ibaseProS.m_RoleLoginEventHandler -= OnRoleLoginDelegateHandler;
            }
            ITimerManager iTimer = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (iTimer != null)
            {
                iTimer.UnRegistGetTime(OnGetTimeHandler);
                iTimer.OnSrvNotifyCountDownTimeFinshedEvent -= OnTimeFinshedHandler;
            }
            IGamePropsSys inter = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (inter != null)
            {
                inter.OnAddPropsToBag -= OnAddPropsToBag;
            }
            // The attribute listeners were attached at role login, so they are detached from
            // whichever actor is the hero now; with no hero, nothing is detached.
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor actor = actorManager == null ? null : actorManager.GetHero();
            if (actor != null)
            {
                actor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroIntAttributeChange);
                actor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnHeroByteAttributeChange);
            }

            PlayerPortHelper.Destory();
            m_HeroGameData.UnInitialize();
        }

        #endregion

        #region 帧、服务逻辑
        /// <summary>
        /// The only per-frame work is advancing the HeroPick singleton.
        /// </summary>
        public void Update()
        {
            HeroPick.GetInstance().Update();
        }
        #endregion

        #region 获取交互系统的服务状态
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region 功能处理函数

        /// <summary>
        /// Shows deferred kill experience for a dying actor. Example: a kill notice for monster
        /// 1001 arrives while it is alive, storing 1001 → 500; when 1001's death is reported here,
        /// a 500 popup appears. The hero's own death clears every pending entry instead.
        /// </summary>
        public void OnActorDieHandler(SceneActor actor)
        {
            if (actor == null) { return; }

            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor == null) { return; }

            // Actors are matched by serialID, the same key used when entries are stored.
            if (heroActor.serialID == actor.serialID)
            {
                m_dictActorToExp.Clear();
                return;
            }

            long expValue = 0;
            // The entry is read but not removed, so it stays until the hero dies or a new report
            // for that ID replaces it.
            if (m_dictActorToExp.TryGetValue(actor.serialID, out expValue))
            {
                _ShowExpGrantedPopup(expValue);
            }
        }

        #endregion

        #region 协议收发处理回调函数 + 此处为事务或逻辑处理回调，例如设置场景对象属性状态，界面显示等等
        /// <summary>
        /// 命运值的加成
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void _OnRecvAddDestinyValue(CSMsgResult result, CSPKG msg)
        {
            // Each nested level of the package is null-checked before the amount is read.
            if (result != CSMsgResult.NoError || msg == null || msg.stBody == null || msg.stBody.stCSNotifyAddTianmingExp == null)
            {
                return;
            }
            CSNotifyAddTianmingExp gotMsg = msg.stBody.stCSNotifyAddTianmingExp;
            _ShowDestinyValueAddPopup(gotMsg.llAddTianmingExp);
        }

        /// <summary>
        /// 英雄修为的增加
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void _OnRecvAddExp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stCSNotifyAddExp == null)
            {
                return;
            }

            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);

            CSNotifyAddExp gotMsg = msg.stBody.stCSNotifyAddExp;

            // Level-seal mode: each of the first bCnt entries gets its own popup, using the
            // level-seal style for the union daily quest source and the plain experience style for
            // every other source.
            if (gotMsg.bShowType == (byte)EnmShowExpType.eShowOnLevelSealAddAsAddition)
            {
                for (int i = 0; i < gotMsg.bCnt; i++)
                {
                    ExpInfo expInfo = gotMsg.stExpInfo[i];
                    if (expInfo != null)
                    {
                        if (expInfo.bKey == (int)EnmExpSource.eEXPSourceAddWithLevelSealFromUnionQuestDaily)
                        {
                            _ShowLevelSealAddExpPopup(expInfo.ullExp);
                        }
                        else
                        {
                            _ShowExpGrantedPopup(expInfo.ullExp);
                        }
                    }
                }
            }
            else if (gotMsg.bShowType == (byte)EnmShowExpType.eShowOnKillEntityAsAddition)
            {
                // Kill mode: look for the entry whose source is a monster kill; that entry's
                // ullValue is used as the killed actor's ID.
                ExpInfo killEntityExp = null;
                // The loop stops at the first matching kill source; if none matches, killEntityExp
                // is left holding the last entry read, or null when bCnt is zero.
                for (int i = 0; i < gotMsg.bCnt; i++)
                {
                    killEntityExp = gotMsg.stExpInfo[i];
                    if (killEntityExp != null 
                        && (   killEntityExp.bKey == (int)EnmExpSource.eEXPSourceKillMonster
                            || killEntityExp.bKey == (int)EnmExpSource.eEXPSourceKillMonsterAtStage))
                    {
                        break;
                    }
                }
                // The amount used is the total llAddExp, not the matched entry's own amount. If
                // the monster is gone or already dead the popup shows at once; otherwise the
                // amount waits in m_dictActorToExp until OnActorDieHandler sees that actor die.
                if (killEntityExp != null)
                {
                    SceneActor monster = actorMgr.GetActorByID((int)killEntityExp.ullValue);
                    if (monster == null || monster.DeadStatus)
                    {
                        _ShowExpGrantedPopup(gotMsg.llAddExp);
                    }
                    else
                    {
                        m_dictActorToExp[(int)killEntityExp.ullValue] = gotMsg.llAddExp;
                    }
                }
            }
            else
            {
                // Any other show type displays the total straight away.
                _ShowExpGrantedPopup(gotMsg.llAddExp);
            }

        }

        // 展示飘字：修为增长
        protected void _ShowExpGrantedPopup(long nExp)
        {
            // Spawns the popup 3 units above the hero, keyed by the hero GameObject's instance ID
            // and tinted cyan (Unity colour components run from 0 to 1, so 255f/255 is 1). Does
            // nothing if there is no hero or no hero GameObject.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor != null && heroActor.gameObject != null)
            {
                Vector3 popupShowWorldPos = heroActor.gameObject.transform.position + new Vector3(0, 3, 0);
                int keyIndex = heroActor.gameObject.GetInstanceID();
                Color overriddenFontColor = new Color(0, 255f / 255, 255f / 255);
                m_CombatPopupGenerator.CreateCombatPopup(true, keyIndex, popupShowWorldPos, CombatPopupGenerator.CombatPopupType.ExperienceGranted, nExp, overriddenFontColor);
            }
        }

        // 展示飘字：命运值增长
        protected void _ShowDestinyValueAddPopup(long value)
        {
            // Same placement, key and cyan tint as the experience popup; only the popup type
            // differs.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor != null && heroActor.gameObject != null)
            {
                Vector3 popupShowWorldPos = heroActor.gameObject.transform.position + new Vector3(0, 3, 0);
                int keyIndex = heroActor.gameObject.GetInstanceID();
                Color overriddenFontColor = new Color(0, 255f / 255, 255f / 255);
                m_CombatPopupGenerator.CreateCombatPopup(true, keyIndex, popupShowWorldPos, CombatPopupGenerator.CombatPopupType.DestinyValue, value, overriddenFontColor);
            }
        }

        // 展示飘字：天威增长
        protected void _ShowLevelSealAddExpPopup(long value)
        {
            // Same placement, key and tint again, using the LevelSealExpAdd popup type.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor != null && heroActor.gameObject != null)
            {
                Vector3 popupShowWorldPos = heroActor.gameObject.transform.position + new Vector3(0, 3, 0);
                int keyIndex = heroActor.gameObject.GetInstanceID();
                Color overriddenFontColor = new Color(0, 255f / 255, 255f / 255);
                m_CombatPopupGenerator.CreateCombatPopup(true, keyIndex, popupShowWorldPos, CombatPopupGenerator.CombatPopupType.LevelSealExpAdd, value, overriddenFontColor);
            }
        }

        // 合击值飘字
        protected void _ShowHonorGrantedPopup(long honor)
        {
            // Same placement as the other popups, but tinted orange-yellow: full red, 200/255 ≈
            // 0.78 green and no blue.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorMgr.GetHero();
            if (hero != null && hero.gameObject != null)
            {
                Vector3 popupShowWorldPos = hero.gameObject.transform.position + new Vector3(0, 3, 0);
                int keyIndex = hero.gameObject.GetInstanceID();
                Color overriddenFontColor = new Color(1.0f, 200 / 255f, 0);
                m_CombatPopupGenerator.CreateCombatPopup(true, keyIndex, popupShowWorldPos, CombatPopupGenerator.CombatPopupType.Honor, honor, overriddenFontColor);
            }
        }

        // 南蛮侵入合击值飘字
        protected void _ShowNanManFeatsPopup(long honor)
        {
            // Identical to the honor popup except for the NanManHonor popup type.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorMgr.GetHero();
            if (hero != null && hero.gameObject != null)
            {
                Vector3 popupShowWorldPos = hero.gameObject.transform.position + new Vector3(0, 3, 0);
                int keyIndex = hero.gameObject.GetInstanceID();
                Color overriddenFontColor = new Color(1.0f, 200 / 255f, 0);
                m_CombatPopupGenerator.CreateCombatPopup(true, keyIndex, popupShowWorldPos, CombatPopupGenerator.CombatPopupType.NanManHonor, honor, overriddenFontColor);
            }
        }

        #endregion

        #region Hero's Real-time State Processing
        /**
         * @brief 接受服务器发送的关于是否有玩家正在原地复活的消息包
         */
        private void OnRecvHeroReviveInfo(CSMsgResult result, CSPKG msg)
        {
            // A null body part or any error result drops the notice, leaving the previously stored
            // revive info untouched.
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.CSShowReviveInfo == null)
            {
                return;
            }
            else
            {
                // The notice is stored even when no time is left, so StHeroReviveData always
                // reflects the latest one; the revive UI opens only while iLeftTime is above zero.
                m_stHeroReviveInfo = msg.stBody.CSShowReviveInfo;

                if (m_stHeroReviveInfo.iLeftTime > 0)
                {
                    HeroReviveUI.ShowHeroRevive();
                }
            }
            return;
        }

        /// <summary>
        /// 一旦收到该消息包则表示服务器允许英雄复活！可关闭对应的复活界面！
        /// </summary>
        private void OnRecvHeroReviveResponse(CSMsgResult result, CSPKG msg)
        {
            // Any response with NoError counts as permission to revive; the package body is never
            // read.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Clearing the stored info first keeps StHeroReviveData consistent with the closed UI.
            m_stHeroReviveInfo = null;

            HeroReviveUI.CloseHeroRevive();
            return;
        }
        #endregion

        #region NANMAN MERIT
        /**
         * @brief 服务器通知玩家，战功发生变化了！
         */
        private void OnRecvNotifyAddArmyMeritResponse(CSMsgResult result, CSPKG msg)
        {
            // On success the added merit amount is read straight from the body and shown as an
            // honor popup.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // The int iAddValue is widened to long for the popup helper.
            long value = msg.stBody.stCSNotifyAddArmMerit.iAddValue;

            _ShowHonorGrantedPopup(value);
        }

        /**
         * @brief 服务器通知玩家，战功发生变化了！南蛮消耗体力后获得的合击值数量
         */
        private void OnRecvNotifyAddNanManFeatsResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            long value = msg.stBody.stCSNotifyAddNanmanArmMerit.iAddValue;

            _ShowNanManFeatsPopup(value);
        }
        #endregion

        #region LEFT TOP COMBO KILL
        /// <summary>
        /// Forwards the server's combo-kill count to the combo display at the hero's position.
        /// </summary>
        private void OnRecvNotifyComboKillResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            int count = msg.stBody.stCSNotifyLianZhan.iLianZhanCnt;
            _ShowComboKillNumber(count);
        }
        #endregion

        #region CENTRE TOP HELP KILL
        /// <summary>
        /// Forwards the server's help-kill count to the help-kill display at the hero's position.
        /// </summary>
        private void OnRecvNotifyHelpKillResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            int count = msg.stBody.stCSNotifyHelpKilled.iHelpKilledCnt;
            _ShowHelpKillNumber(count);
        }
        #endregion

        #region 群英连斩功能
        /// <summary>
        /// 处理群英连斩消息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifyQunYingLianZhan(CSMsgResult result, CSPKG msg)
        {
            // Draws through the same CreateComboKillUI as ordinary combo kills, but tagged
            // eQunYingKill, and returns quietly when the message part, actor manager or hero is
            // missing.
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyQunYingLianZhan stMsg = msg.stBody.stCSNotifyQunYingLianZhan;
            if (stMsg == null) return;

            IActorManager iActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (iActorManager == null) return;

            SceneActor iActor = iActorManager.GetHero();
            if (iActor != null && iActor.gameObject != null)
            {
                Vector3 vec = iActor.gameObject.transform.position;
                m_CombatPopupGenerator.CreateComboKillUI(vec, stMsg.iCount, eComboKillType.eQunYingKill);
            }    
        }
        #endregion

        #region 战斗内数字

        /// <summary>
        /// 获得平台名和区服名
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnCSResGetWorldIDName(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            // Hands the world-ID name response to TdirUtility, which keeps the server info.
            TdirUtility.InitSrvInfo(msg.stBody.stCSResGetWorldIDName);
        }

        /// <summary>
        /// Shows the combo count at the hero's exact position, with no vertical offset unlike the
        /// value popups.
        /// </summary>
        public void _ShowComboKillNumber(int number)
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor != null && heroActor.gameObject != null)
            {
                Vector3 vec = heroActor.gameObject.transform.position;
                m_CombatPopupGenerator.CreateComboKillUI(vec, number, eComboKillType.eComboKill);
            }
        }

        /// <summary>
        /// Shows the help-kill count at the hero's exact position.
        /// </summary>
        private void _ShowHelpKillNumber(int number)
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorMgr.GetHero();
            if (heroActor != null && heroActor.gameObject != null)
            {
                Vector3 vec = heroActor.gameObject.transform.position;
                m_CombatPopupGenerator.CreateHelpKillUI(vec, number);
            }
        }
        #endregion

        #region Net Message Proc
        /// <summary>
        /// Runs on each role login: asks the spa activity for its countdown, looks up three more
        /// hero activities, attaches the attribute listeners, then has HeroGameData request its
        /// panel.
        /// </summary>
        private void OnRoleLoginDelegateHandler()
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor playerActor = (actorMgr == null ? null : actorMgr.GetHero());
            if (playerActor != null)
            {
                ActorActivityComponent actorActivity = playerActor.GetActorComponent<ActorActivityComponent>();
                if (actorActivity != null)
                {
                    HotSprings hotSprings = actorActivity.GetActorActivity<HotSprings>(eActorActivityType.eActivitySpa);
                    if (hotSprings != null)
                    {
                        hotSprings.ReqCountdownTime();
                    }
                    
                    actorActivity.GetActorActivity<QunYingHui>(eActorActivityType.eActivityDink);

                    actorActivity.GetActorActivity<XiYanDance>(eActorActivityType.eActivityDance);

                    actorActivity.GetActorActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
                }

                // UnInitialize detaches these two from whichever actor is the hero at shutdown.
                playerActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroIntAttributeChange);
                playerActor.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnHeroByteAttributeChange);
            }
            m_HeroGameData.OnRoleLoginHandler();
        }

        /// <summary>
        /// Only spa countdowns are handled; every other countdown type is ignored.
        /// </summary>
        private void OnGetTimeHandler(net.EnmCountDownType type, int leftTime)
        {
            if(type == net.EnmCountDownType.COUNT_DOWN_TYPE_SPA)
            {
                HotSprings hotSpring = ActorActivityComponent.GetHeroActivity<HotSprings>(eActorActivityType.eActivitySpa);
                if (hotSpring != null)
                {
                    hotSpring.SetLeftTime(leftTime);
                }
            }
        }

        /// <summary>
        /// A finished spa timer forces the remaining time to 0, while the two drink timers re-run
        /// their drink guides instead; other timer IDs are ignored.
        /// </summary>
        private void OnTimeFinshedHandler(EnmTimerID eTimerID)
        {
            switch (eTimerID)
            {
                case EnmTimerID.HotSprints:
                    HotSprings hotSpring = ActorActivityComponent.GetHeroActivity<HotSprings>(eActorActivityType.eActivitySpa);
                    if (hotSpring != null)
                    {
                        hotSpring.SetLeftTime(0);
                    }
                    break;
                case EnmTimerID.QunYing:
                    QunYingHui qunying = ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
                    if (qunying != null)
                    {
                        qunying.CheckGuideDrinkWine();
                    }
                    break;
                case EnmTimerID.XiyanDrink:
                    XiYanDrink xiyanDrink = ActorActivityComponent.GetHeroActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
                    if (xiyanDrink != null)
                    {
                        xiyanDrink.CheckGuideDrinkXiyanWine();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only ITEM_TYPE_GOODS items that cast to GamePropsItem are considered, and the subtype
        /// picks which activity guide to re-check. The XiYan wine guide also needs the hero to be
        /// in the XiYan scene.
        /// </summary>
        private void OnAddPropsToBag(GameProps gameProps, EnmBagType enmBagType, int iGrid)
        {
            if (gameProps == null)
                return;
            if (gameProps.PropsType == EnmItemType.ITEM_TYPE_GOODS)
            {
                GamePropsItem item = gameProps as GamePropsItem;
                if (item == null)
                    return;
                switch (item.PropsSubType)
                {
                    case EnmPropsItemSubType.eItemDance:
                        {
                            XiYanDance dance = ActorActivityComponent.GetHeroActivity<XiYanDance>(eActorActivityType.eActivityDance);
                            if (dance != null)
                            {
                                dance.CheckGuideDance();
                            }
                        }
                        break;
                    case EnmPropsItemSubType.eItemPropsXiyanWine:
                        {
                            if (XiYanDrink.IsInXiYanScene())
                            {
                                XiYanDrink drink = ActorActivityComponent.GetHeroActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
                                if (drink != null)
                                {
                                    drink.CheckGuideDrinkXiyanWine();
                                }
                            }
                        }
                        break;
                    case EnmPropsItemSubType.eItemPropsWine:
                        {
                            QunYingHui qunyingHui = ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
                            if(qunyingHui != null)
                            {
                                qunyingHui.CheckGuideDrinkWine();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reacts only to level changes. Crossing from below 35 to 35 or above (34 → 36, say)
        /// re-checks both drink guides, while 35 → 36 does not. Each level change, in either
        /// direction, raises OnHeroLevelUpEvent with the old and new values.
        /// </summary>
        private void OnHeroIntAttributeChange(int iAttriType, int iOldValue , int iNewValue)
        {
            if( iAttriType == (int)EnmActorProperty.ACTOR_PROP_LEVEL )
            {
                if (iOldValue < 35 && iNewValue >= 35)
                {
                    QunYingHui qunyingHui = ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
                    if (qunyingHui != null)
                    {
                        qunyingHui.CheckGuideDrinkWine();
                    }
                }
                if (iOldValue < 35 && iNewValue >= 35)
                {
                    XiYanDrink qunyingHui = ActorActivityComponent.GetHeroActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
                    if (qunyingHui != null)
                    {
                        qunyingHui.CheckGuideDrinkXiyanWine();
                    }
                }

                if (m_OnHeroLevelUpEvent != null) m_OnHeroLevelUpEvent.Invoke(new object[] { iOldValue, iNewValue });
            }
        }

        /// <summary>
        /// The two attribute types are tested in an if/else chain, so at most one event fires per
        /// call, and only when it is not null.
        /// </summary>
        private void OnHeroByteAttributeChange(int iAttriType, byte bOldValue, byte bNewValue)
        {
            if (iAttriType == (int)EnmActorProperty.ACTOR_PROP_KUAFU_IN_BATTLE && OnHeroEnterOrLeaveKuaFuBattleEvent != null)
            {
                OnHeroEnterOrLeaveKuaFuBattleEvent.Invoke(new object[] { bOldValue, bNewValue });
            }
            else if (iAttriType == (int)EnmActorProperty.ACTOR_PROP_WEDDING_STATUS && OnHeroHaveWeddingEvent != null)
            {
                OnHeroHaveWeddingEvent.Invoke(new object[] { bOldValue, bNewValue });
            }
        }

        /// <summary>
        /// Checks again that the first event ID is GetSpaInfo, then asks the spa activity to enter
        /// and closes the NPC dialog; other event IDs do nothing.
        /// </summary>
        private void NpcReqGetSpaInfo(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if(nEventID1 == (uint)eTalkEventType.GetSpaInfo)
            {
                HotSprings hotSpring = ActorActivityComponent.GetHeroActivity<HotSprings>(eActorActivityType.eActivitySpa);
                if (hotSpring != null)
                {
                    hotSpring.ReqEnterSpa();
                }
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                if (npcDialog != null) npcDialog.CloseDlg();
            }
        }

        /// <summary>
        /// Sends the leave-spa request with no body fields set and closes the dialog; the reply is
        /// not handled in this class.
        /// </summary>
        private void NpcReqLeaveSpa(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == (uint)eTalkEventType.LeaveSpa)
            {
                CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_LEAVE_SPA);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref cspkg);
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                if (npcDialog != null) npcDialog.CloseDlg();
            }
        }
        #endregion
    }
}
