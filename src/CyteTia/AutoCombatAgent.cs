/*
 * Drives automatic combat for the player's own actor as a behavior-tree agent whose
 * [MethodMetaInfo] methods act as the tree's conditions and actions. Initialize caches the
 * services, then OnEnable reads the client settings, records the actor's current position as the
 * origin and registers event handlers; OnDisable unregisters them. Targets are searched only
 * within the attack range around that origin. IsEnemyInAtkRange picks the skill slot that
 * CastRandomSkill later fires, and BackToOriginPos or MoveToTargetEnemy set the walk-back flag
 * that FindNearestEnemy consumes. Revive clicks buttons on the revive UI, limited by click spacing
 * and by position checks near the temple and the pig scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using behaviac;
using net;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia {
    /// <summary>
    /// Marks the type for behaviac's metadata so the tree can reach the methods tagged with
    /// MethodMetaInfo.
    /// </summary>
    [TypeMetaInfo]
	public class AutoCombatAgent : AIAgent
    {
        #region 成员变量
        public const float ATK_RANGE_TOLERNCE = 1f;
        /// <summary>
        /// Already holds 5*5 = 25, and CanUseAutoRevive squares it again, so that check passes
        /// while the squared distance is below 625, that is, within 25 units of PIG_CENTER.
        /// </summary>
        private const float AROUND_PIG_RADIUS = 5f * 5f;//小猪的半径范围
        
        /// <summary>
        /// OnEnable compares the current scene ID with this value to set m_AroundPig.
        /// </summary>
        private const int PIG_MAP_ID = 9; //小猪所处的场景ID

        /// <summary>
        /// Minimum number of seconds between two revive clicks made by Revive.
        /// </summary>
        public const float REVIVE_CLICK_INTERVAL = 5f;

        /// <summary>
        /// Plain radius in units; CanUseAutoRevive squares it, so the check covers a squared
        /// distance below 6400.
        /// </summary>
        private const float AROUND_HUGUOSI_RADIUS = 80f;//护国寺的半径范围

        bool m_IsSpecialSkillTriggered = false;
        /// <summary>
        /// Holds a reborn button id rather than a list position. It is -1 after Initialize, which
        /// makes the first Revive pick a random button, and after that Revive alternates it between
        /// FuHuo and FangQi.
        /// </summary>
        int m_ReviveOption; // 复活选项,记录当前可以点击的复活选项
        /// <summary>
        /// Time.time at the last death; GetDeathTime reports the seconds elapsed since then.
        /// </summary>
        float m_DeathTime = 0; // 角色死亡的时间
        /// <summary>
        /// Counts revives that happen while the agent is enabled. OnEnable resets it to 0, and
        /// isReviveCntRunOut compares it with m_AutoReviveCnt.
        /// </summary>
        int m_ReviveCnt = 0; // 角色复活的次数
        List<SceneActor> m_EnemyList = null; //范围内的敌人列表
        /// <summary>
        /// The single target shared by every combat method. The destroy and out-of-sight handlers
        /// clear it, and so does IsEnemyInAtkRange once the actor is no longer available.
        /// </summary>
        SceneActor m_TargetEnemyActor = null; //目标敌人
        //优先目标ID列表
        List<uint> m_PriorTargetList = null;
        bool m_Enabled = false; // 是否开启AI
        FastEvent<System.Action> m_OnBackToOriginPos = new FastEvent<System.Action>();
        FastEvent<System.Action> m_OnFindNoPlayerAroundSilverCar = new FastEvent<System.Action>();
        
        /// <summary>
        /// Origin of the hunting circle. Every search radius and every walk-back is measured from
        /// this point.
        /// </summary>
        Vector3 m_CircleCenterPt = Vector3.zero;
        
        /// <summary>
        /// True only when TryGetHuGuoSi found a temple object when the agent was enabled.
        /// </summary>
        bool m_AroundHuGuoSi = false;
        Vector3 m_HuGuosiPos = Vector3.zero;
        
        bool m_AroundPig = false;
        
        /// <summary>
        /// Only consulted when m_AroundPig is set, meaning the current scene is PIG_MAP_ID.
        /// </summary>
        static readonly Vector3 PIG_CENTER = new Vector3(232f, 4.5f, 235f); //小猪所处的场景中心
        ISkillSys m_SkillSys;
        IMiscSettingSys m_MiscSettingSys;
        IActorManager m_ActorManager;
        EnmityActorComponent m_EnmityActorComponent;
        SkillAction m_SkillAction;
        TriggerSkill m_TriggerSkill;
        /// <summary>
        /// A value of -1 or 0 means no skill is chosen, and the range checks then fall back to slot
        /// 0. A positive value is the skill-bar slot that IsEnemyInAtkRange picked and
        /// CastRandomSkill fires.
        /// </summary>
        int m_SkillSlot;

        /// <summary>
        /// Index into MiscSettingSys.ATK_RANGE_ARR. Index 0 is the single-point mode in which the
        /// actor stays on the origin and never chases.
        /// </summary>
        protected int m_AutoAtkRangeIdx = 1;
        //攻击范围(米)
        protected float m_AutoAtkRange;
        //自动复活
        protected bool m_AutoRevive = true;
        //复活次数
        protected int m_AutoReviveCnt;
        //自动复活间隔(秒)
        protected int m_AutoReviveTimeGap = 10;
        /// <summary>
        /// When true, FindNearestEnemy returns failure after finding nothing instead of walking
        /// back to the origin.
        /// </summary>
        protected bool m_IsDungeonCombat = false;
        //是否在移动回原位
        protected bool m_IsMovingBack = false;

        /// <summary>
        /// Time.time of the last click Revive made on a revive button. It is compared against
        /// REVIVE_CLICK_INTERVAL.
        /// </summary>
        private float m_LastReviveClickTime = 0f;
        
        #endregion
        
        #region 构造函数
        /// <summary>
        /// Does no setup of its own; the services are fetched later, in Initialize.
        /// </summary>
        public AutoCombatAgent(string agentName, SceneActor actor, string relativePath) 
            : base(agentName, actor, relativePath)
        {	
        }
        #endregion

        #region 属性
        
        /// <summary>
        /// Example: a setting of 3 stores m_AutoReviveCnt = 2, so this turns true once the third
        /// revive makes m_ReviveCnt 3.
        /// </summary>
        public bool isReviveCntRunOut
        {
            get { return m_ReviveCnt > m_AutoReviveCnt; }
        }

        /// <summary>
        /// Invoked by BackToOriginPos every time it runs, even when the actor is already at the
        /// origin.
        /// </summary>
        public FastEvent<System.Action> onBackToOriginPosEvent
        {
            get { return m_OnBackToOriginPos; }
        }
        
        /// <summary>
        /// Invoked when the silver-car branch of FindNearestEnemy finds no available player in
        /// range.
        /// </summary>
        public FastEvent<System.Action> onFindNoPlayerAroundSilverCar
        {
            get { return m_OnFindNoPlayerAroundSilverCar; }
        }

        private bool enabled
        {
            get { return m_Enabled; }
        }

        /// <summary>
        /// Can be set from outside, but OnEnable overwrites it with the actor's position each time
        /// the agent is enabled.
        /// </summary>
        public UnityEngine.Vector3 circleCenterPt
        {
            get { return m_CircleCenterPt; }
            
            set
            {
                m_CircleCenterPt = value;
            }
            
        }

        /// <summary>
        /// Stores the list reference itself, so later changes by the caller are seen here, and a
        /// Clear here empties the caller's list.
        /// </summary>
        public List<uint> priorTargetList
        {
            get
            {
                return m_PriorTargetList;
            }

            set { m_PriorTargetList = value; }
        }

        #endregion

        #region 虚函数

        /// <summary>
        /// Must run before OnEnable, because OnEnable reads settings through m_MiscSettingSys and
        /// GetAtkRange reads skills through m_SkillAction.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            
            m_Enabled = false;
            m_SkillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            m_SkillAction = m_Actor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            m_MiscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
            m_ActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            m_EnmityActorComponent = m_Actor.GetActorComponent<EnmityActorComponent>();
            m_TriggerSkill = TriggerSkill.GetInstance();
            // -1 makes the first Revive choose a random button.
            m_ReviveOption = -1;
        }

        public override void UnInitialize()
        {
            base.UnInitialize();
            m_Enabled = false;
        }
        
        /// <summary>
        /// Loads the settings, resets the counters, decides whether the temple and pig rules apply,
        /// and only then sets m_Enabled.
        /// </summary>
        public override void OnEnable()
        {
            base.OnEnable();
           
            // The handler keeps the range and revive fields in step with later changes to the
            // settings.
            Singleton<MiscSettingSys>.Instance.OnClientSettingChanged.RegisterHandler(_OnAIConfigChanged);

            if (m_ActorManager != null){
                m_ActorManager.OnActorDestroyEvent.RegisterHandler(_OnActorDestroy);
            }

            m_Actor.ActorOutSightEvent.RegisterHandler(_OnActorOutsight);
            
            // Starts each enabled session with a fresh revive count and death time.
            m_DeathTime = 0;
            m_ReviveCnt = 0;
            
            //攻击范围
            m_AutoAtkRangeIdx = m_MiscSettingSys.GetClientSetting((int)EnmClientSettingFuncID.AUTO_ATTACK_RANGE_FUNC_ID);
            // Clamps a stored index into the bounds of the array: -3 becomes 0, and any value at
            // or past the array length becomes the last index.
            if (m_AutoAtkRangeIdx < 0)
            {
                m_AutoAtkRangeIdx = 0;
            }
            else if (m_AutoAtkRangeIdx >= MiscSettingSys.ATK_RANGE_ARR.Length)
            {
                m_AutoAtkRangeIdx = MiscSettingSys.ATK_RANGE_ARR.Length - 1;
            }
            // Needs the clamped index, and also m_SkillAction when the index is 0.
            m_AutoAtkRange = GetAtkRange();

            m_AutoRevive = (m_MiscSettingSys.GetClientSetting((int)EnmClientSettingFuncID.AUTO_REVIVE_FUNC_ID) == 1) ? true : false;

            // The setting counts one more than the allowed revives: 1 gives 0, 4 gives 3, and 0 or
            // a negative value is clamped to 0.
            m_AutoReviveCnt = m_MiscSettingSys.GetClientSetting((int)EnmClientSettingFuncID.AUTO_STAND_REVIVE_CNT_FUNC_ID) - 1;
            if (m_AutoReviveCnt < 0)
            {
                m_AutoReviveCnt = 0;
            }
            
             m_AutoReviveTimeGap = m_MiscSettingSys.GetClientSetting((int)EnmClientSettingFuncID.AUTO_REVIVE_TIME_GAP_FUNC_ID);
             if (m_AutoReviveTimeGap < 0)
             {
                 m_AutoReviveTimeGap = 0;
             }

            // Copies the limits into behavior-tree variables so the tree's own nodes can read
            // them.
            this.SetVariable("par_revive_max_cnt",m_AutoReviveCnt);
            this.SetVariable("par_revive_time_gap",(float)m_AutoReviveTimeGap);

            m_TargetEnemyActor = null;
            // Stops any walk still in progress so the new session starts from a standing position.
            if (m_Actor.playerController != null)
                m_Actor.playerController.StopMove();

            // On failure the out parameter is already zero, but both fields are reset explicitly
            // anyway.
            if (TryGetHuGuoSi(out m_HuGuosiPos))
            {
                m_AroundHuGuoSi = true;
            }
            else
            {
                m_AroundHuGuoSi = false;
                m_HuGuosiPos = Vector3.zero;
            }
          
            m_AroundPig = false;
            // If the scene manager is missing, m_AroundPig stays false and the pig rule is
            // skipped.
            var sceneManager = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (null != sceneManager)
            {
                var sceneID = sceneManager.GetCurrentSceneID();
                //是否处在小猪场景中
                if (PIG_MAP_ID == sceneID)
                {
                    m_AroundPig = true;   
                }
            }

            // The die and revive handlers feed m_DeathTime and m_ReviveCnt; OnDisable removes them
            // again.
            DieAction dieAct = m_Actor.GetAction<DieAction>(eActorActionType.eActionDie);
            if (dieAct != null)
            {
                dieAct.OnActorDie.RegisterHandler(_OnActorDie);
            }

            ReviveAction reviveAct = m_Actor.GetAction<ReviveAction>(eActorActionType.eActionRevive);
            if (reviveAct != null)
            {
                reviveAct.OnActorRevive.RegisterHandler(_OnActorRevive);
            }
            //设置原点
            m_CircleCenterPt = m_Actor.position;
            m_SkillSlot = -1;
            m_TriggerSkill = TriggerSkill.GetInstance();
            m_IsMovingBack = false;
            
            // Set last, so _OnActorRevive does not count a revive until setup is complete.
            m_Enabled = true;
        }

        /// <summary>
        /// Undoes each registration made in OnEnable and releases the attack button.
        /// </summary>
        public override void OnDisable()
        {
            base.OnDisable();
            
            Singleton<MiscSettingSys>.Instance.OnClientSettingChanged.UnregisterHandler(_OnAIConfigChanged);
            
            if (m_ActorManager != null)
            {
                m_ActorManager.OnActorDestroyEvent.UnregisterHandler(_OnActorDestroy);
            }

            m_Actor.ActorOutSightEvent.UnregisterHandler(_OnActorOutsight);

            ClearAtkBtn();

            DieAction dieAct = m_Actor.GetAction<DieAction>(eActorActionType.eActionDie);
            if (dieAct != null)
            {
                dieAct.OnActorDie.UnregisterHandler(_OnActorDie);
            }

            ReviveAction reviveAct = m_Actor.GetAction<ReviveAction>(eActorActionType.eActionRevive);
            if (reviveAct != null)
            {
                reviveAct.OnActorRevive.UnregisterHandler(_OnActorRevive);
            }

            // Empties the list handed in through SetParameter, because only its reference was
            // stored.
            if (null != priorTargetList)
                priorTargetList.Clear();

            m_Enabled = false;
        }

        /// <summary>
        /// The flag is consumed by the next CastRandomSkill that gets past its checks, which then
        /// fires the special slot once instead of m_SkillSlot.
        /// </summary>
        public void TriggerSpecialSkill()
        {
            m_IsSpecialSkillTriggered = true;
        }

        /// <summary>
        /// 是否可以使用自动复活
        /// </summary>
        /// <returns></returns>
        public eAutoReviveRet CanUseAutoRevive()
        {
            if (m_AroundHuGuoSi)
            {
                //使用距离平方,避免开平方
                Vector3 deltaVect3 = m_Actor.position - m_HuGuosiPos;
                float fSqrDist = deltaVect3.sqrMagnitude;
                if (fSqrDist < AROUND_HUGUOSI_RADIUS * AROUND_HUGUOSI_RADIUS)
                {
                    return eAutoReviveRet.AROUND_HUGUOSI;   
                }
            }

            if (m_AroundPig)
            {
                //使用距离平方,避免开平方
                float fSqrDist = (m_Actor.position - PIG_CENTER).sqrMagnitude;
                if (fSqrDist < AROUND_PIG_RADIUS * AROUND_PIG_RADIUS)
                {
                    return eAutoReviveRet.AROUND_PIG;   
                }
            }


            return eAutoReviveRet.SUCCESS;
        }

        /// <summary>
        /// The scene's HuGuoSi temple is the object carrying TempleEffectController.
        /// </summary>
        bool TryGetHuGuoSi(out Vector3 pos)
        {
            // Searches the loaded scene for a TempleEffectController; the first one found gives
            // the position.
            TempleEffectController temple = UnityEngine.Object.FindObjectOfType<TempleEffectController>();
            pos = temple != null ? temple.transform.position : Vector3.zero;
            return temple != null;
        }

        #endregion

        #region 可调用函数

        /// <summary>
        /// Values of any other type are ignored and leave the current list unchanged.
        /// </summary>
        public override void SetParameter(System.Object obj)
        {
            if (obj is List<uint>)
            {
                priorTargetList = obj as List<uint>;
            }
        }
        
        /// <summary>
        /// 目标敌人活着? 优先判断是否在选中状态下选中的人跟敌人是不是同一个人
        /// </summary>
        /// <returns>true - 活着; false - 死亡</returns>
        [MethodMetaInfo]
        public bool IsTargetEnemyAlive()
        {
            // Uses the selection-aware check, so a dead player that was picked by hand still
            // counts as a live target.
            return IsActorAliveOrPlayer(m_TargetEnemyActor);
        }

        /// <summary>
        /// 角色活着?
        /// </summary>
        /// <returns>true - 活着; false - 死亡</returns>
        [MethodMetaInfo]
        public bool IsActorAlive()
        {
            if (m_Actor != null  && !m_Actor.DeadStatus)
            {
                return true;
            }

            return false;
        }

        [MethodMetaInfo]
        public float GetDeathTime()
        {
            // If m_DeathTime is still 0, this is simply the time since startup.
            return Time.time - m_DeathTime;
        }

        [MethodMetaInfo]
        public int GetReviveCnt()
        {
            return m_ReviveCnt;
        }

        /// <summary>
        /// 复活
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus Revive()
        {
            if (!m_AutoRevive) return EBTStatus.BT_FAILURE;

            //连续点击间隔不能小于点击间隔
            if (Time.time - m_LastReviveClickTime < REVIVE_CLICK_INTERVAL) return EBTStatus.BT_FAILURE;

            if (CanUseAutoRevive() != eAutoReviveRet.SUCCESS) return EBTStatus.BT_FAILURE;
            
            HeroReviveUI reviveUI = HeroReviveUI.GetInstance();
            if (reviveUI != null)
            {
                //根据reviveUI获取当前界面可以点击的按钮类型，实现按照按钮类型的顺序点击按钮
                if (reviveUI.onlyChunGeBtn)
                {
                    reviveUI.OnBtnClickRevive((int)HeroReviveUI.eRebornButtonId.ChunGe);
                }
                else
                {
                    List<byte> btnTypeList = reviveUI.GetAvailableBtnType();
                    if (btnTypeList == null) return  EBTStatus.BT_FAILURE;

                    //这里用新List,剔除一键购买类型,大于这个类型比较麻烦，遍历比较繁琐冗余
                    List<byte> cmpList = new List<byte>();
                    for (int i = 0; i < btnTypeList.Count; i++)
                    {
                        if(btnTypeList[i] != (byte)HeroReviveUI.eRebornButtonId.OnKeyBuy)
                        {
                            cmpList.Add(btnTypeList[i]);
                        }
                    }

                    int btnCnt = cmpList.Count;
                    if (btnCnt <= 0) return  EBTStatus.BT_FAILURE;
                    // Compares a button id against the number of candidates. Any id that is not
                    // positive or is larger than that number is replaced by a random candidate id.
                    if (m_ReviveOption <= 0 || m_ReviveOption > btnCnt)
                    {
                        //不存在此选项,随机使用一个选项
                        int rdm = UnityEngine.Random.Range(0, cmpList.Count);
                        m_ReviveOption = cmpList[rdm];
                    }

                    //根据btnCnt调整下一个复活选项
                    reviveUI.OnBtnClickRevive(m_ReviveOption);
                    // With more than one candidate, the next call clicks the other button of the
                    // FuHuo/FangQi pair; any other id is kept as it is.
                    if (btnCnt > 1)
                    {
                        if (m_ReviveOption == (int)HeroReviveUI.eRebornButtonId.FuHuo)
                        {
                            m_ReviveOption = (int)HeroReviveUI.eRebornButtonId.FangQi;
                        }
                        else if (m_ReviveOption == (int)HeroReviveUI.eRebornButtonId.FangQi)
                        {
                            m_ReviveOption = (int)HeroReviveUI.eRebornButtonId.FuHuo;
                        }
                    }
                }
                m_LastReviveClickTime = Time.time;
            }
            return EBTStatus.BT_SUCCESS;
        }


        /// <summary>
        /// 目标敌人是否在攻击范围内
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public bool IsEnemyInAtkRange()
        {
            if (m_TargetEnemyActor == null) return false;
            //强行更改m_TargetEnemyActor
            if (!m_TargetEnemyActor.m_bAvailable)
            {
                m_TargetEnemyActor = null;
                return false;
            }

            if (m_SkillAction == null)
            {
                return false;
            }

            if (!IsActorAliveOrPlayer(m_TargetEnemyActor))
            {
                return false;
            }
            
            // A chosen slot that has gone into cooldown is dropped so that a new one is picked
            // below.
            if (m_SkillSlot > 0 && m_TriggerSkill.IsSlotInCoolDown(m_SkillSlot))
            {
                m_SkillSlot = -1;
            }

            if (m_SkillSlot <= 0)
            {
                // 获取角色身上有哪些技能
                uint[] skillIds = m_SkillSys.GetCurEffectingSkill();
                List<int> slotList = new List<int>();
                if (skillIds != null)
                {
                    for (int i = 0; i < skillIds.Length - 1; i++)
                    {
                        if (skillIds[i] != 0)
                        {
                            int skillSlot = i;
                            //skillslot = 0 是普攻了,ary_iCurEffectSkill存储的是技能栏上的技能
                            if (skillSlot != 0)
                            {
                                if (!m_TriggerSkill.IsSlotInCoolDown(skillSlot))
                                {
                                    slotList.Add(skillSlot);
                                }
                            }
                        }
                    }
                }

                // If every skill is cooling down, m_SkillSlot stays at or below 0, and the range
                // check below uses the normal attack in slot 0.
                if (slotList.Count > 0)
                {
                    // 随机挑选技能释放
                    int index = UnityEngine.Random.Range(0, slotList.Count);
                    m_SkillSlot = slotList[index];
                }
            }

            // 检查范围
            int skillSlotIndex = m_SkillSlot <= 0 ? 0 : m_SkillSlot;
            SkillDescriptor sd = m_SkillAction.GetSkillBySlot(skillSlotIndex);
            if (sd != null)
            {
                // Skills without a target count as in range wherever the enemy is.
                if (sd.targetType == eSkillTargetType.eNoTarget)
                {
                    return true;
                }

                float fSqrMaxDistance = 0f;
                //自身释放的技能类型 需要使用 最大伤害半径
                if (sd.damageType == eSkillDamageType.eSelfRect || sd.damageType == eSkillDamageType.eSelfSector)
                {
                    fSqrMaxDistance = 1f * sd.maxDamgeRadius * (1f * sd.maxDamgeRadius);
                }
                else
                {
                    fSqrMaxDistance = 1f * sd.maxRange * (1f * sd.maxRange);
                }
                float fSqrDist = (m_TargetEnemyActor.position - m_Actor.position).sqrMagnitude;
                if (fSqrDist <= fSqrMaxDistance)
                {
                    //可能不是选中状态,重新选择一次
                    m_ActorManager.AutoCombatSelActor(m_TargetEnemyActor);
                    return true;    
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 寻找附近的敌人,优先选择普通怪NPC
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus FindNearestEnemy()
        {
            // While walking back, each call re-issues the move if the actor has stopped, and keeps
            // failing until the actor is within 0.8 units (a squared distance of 0.64).
            if (m_IsMovingBack)
            {
                //当不是移动状态
                if (!m_Actor.playerController.isMoving)
                {
                    ClearAtkBtn();
                    m_Actor.playerController.MoveToPosition(m_CircleCenterPt);
                }

                //判断离刷新点很近
                var fDistanceSqr = (m_Actor.position - circleCenterPt).sqrMagnitude;
                if (0.64f >= fDistanceSqr)
                {
                    m_IsMovingBack = false;
                }

                return EBTStatus.BT_FAILURE;
            }
            
            // In single-point mode the actor must stay within 1 unit of the origin, otherwise it
            // walks back first.
            if (m_AutoAtkRangeIdx == 0)
            {
                //单体假装刷怪局限性
                if ((m_Actor.position-circleCenterPt).sqrMagnitude > 1f)
                {
                    BackToOriginPos();
                    return EBTStatus.BT_FAILURE;
                }   
            }

            var curSelCharacter = HeroPick.GetInstance().GetCurrentSelectionActor();

            var bAttack = m_Actor.CanAttack(curSelCharacter);
            // An unattackable selection is dropped here, so later branches never see it.
            if (curSelCharacter != null && !bAttack)
            {
                HeroPick.GetInstance().UnSelect();
                curSelCharacter = null;
            }

            //根据当前
            if (IsActorAliveOrPlayer(curSelCharacter))
            {
                if (bAttack)
                {
                    // The current selection is kept only if it is high-quality or was picked by
                    // hand, and only if it lies inside the circle; otherwise it is deselected.
                    if (curSelCharacter.IsHighQuality() || HeroPick.GetInstance().IsCurSelectedByPick())
                    {
                        var disSqr = (curSelCharacter.position - circleCenterPt).sqrMagnitude;
                        if (disSqr <= m_AutoAtkRange * m_AutoAtkRange)
                        {
                            m_TargetEnemyActor = curSelCharacter;
                            return EBTStatus.BT_SUCCESS;
                        }
                        else
                        {
                            HeroPick.GetInstance().UnSelect();
                            m_TargetEnemyActor = null;
                        }
                    }
                }
            }

            // Near the silver car, only players are targeted. Finding none fires the event and
            // fails without considering any monster.
            var silverCarActorComponent = SilverCarActorComponent.Instance;
            if (silverCarActorComponent != null)
            {
                m_EnemyList = m_ActorManager.GetEnemiesAround(m_Actor, circleCenterPt, m_AutoAtkRange, eActorType.ePlayer);

                //优先攻击玩家
                for (int i = 0; i < m_EnemyList.Count; ++i)
                {
                    if (m_EnemyList[i].m_bAvailable)
                    {
                        m_TargetEnemyActor = m_EnemyList[i];
                        if (m_TargetEnemyActor.gameObject != null)
                        {
                            HeroPick.GetInstance().SelectTarget(m_TargetEnemyActor.gameObject, false, true);
                        }
                        return EBTStatus.BT_SUCCESS;
                    }
                }

                if (m_OnFindNoPlayerAroundSilverCar != null)
                {
                    m_OnFindNoPlayerAroundSilverCar.Invoke();
                }

                return EBTStatus.BT_FAILURE;
            }
            
            //优先处理怪物攻击者
            List<SceneActor> atkerList = null;
            if (m_EnmityActorComponent != null)
            {
                atkerList = m_EnmityActorComponent.GetAllAtker();
            }

            if (atkerList != null && atkerList.Count > 0)
            {
                for (int i = 0; i < atkerList.Count; ++i)
                {
                    var atker = atkerList[i];
                    // The first pass over the actors attacking this one takes only high-quality
                    // actors.
                    if (atker.IsHighQuality() && IsActorAliveOrPlayer(atker))
                    {
                        var disSqr = (atker.position - circleCenterPt).sqrMagnitude;
                        if (disSqr <= m_AutoAtkRange * m_AutoAtkRange)
                        {
                            m_TargetEnemyActor = atker;
                            return EBTStatus.BT_SUCCESS;
                        }
                    }
                }

                //如果选中怪物可攻击，则优先处理选中怪物
                if (IsActorAliveOrPlayer(curSelCharacter) 
                    && m_Actor.CanAttack(curSelCharacter))
                {
                    var disSqr = (curSelCharacter.position - circleCenterPt).sqrMagnitude;
                    if (disSqr <= m_AutoAtkRange * m_AutoAtkRange)
                    {
                        m_TargetEnemyActor = curSelCharacter;
                        return EBTStatus.BT_SUCCESS;
                    }
                    else
                    {
                        HeroPick.GetInstance().UnSelect();
                        m_TargetEnemyActor = null;
                    }
                }
                else
                {
                    //处理那些攻击角色的物件
                    for (int i = 0; i < atkerList.Count; ++i)
                    {
                        var atker = atkerList[i];
                        if (IsActorAliveOrPlayer(atker))
                        {
                            if (atker.gameObject != null)
                            {
                                Vector3 deltaVect3 = atker.position - circleCenterPt;
                                var disSqr = deltaVect3.sqrMagnitude;
                                if (disSqr <= m_AutoAtkRange * m_AutoAtkRange)
                                {
                                    m_TargetEnemyActor = atker;
                                    return EBTStatus.BT_SUCCESS;
                                }
                            }
                        }
                    }
                }
            }

            // eNA is passed as the actor type for the general enemy search, unlike the ePlayer
            // filter used in the silver-car branch.
            m_EnemyList = m_ActorManager.GetEnemiesAround(m_Actor, circleCenterPt, m_AutoAtkRange, eActorType.eNA);
            if (m_EnemyList != null && m_EnemyList.Count > 0)
            {
                // The outer loop walks the priority list, so with a list of [7, 3] a monster with
                // npcNO 7 is taken before one with 3, wherever they stand. The first available
                // monster match is used.
                if (m_PriorTargetList != null && m_PriorTargetList.Count > 0)
                {
                    //先找TargetList
                    bool bFound = false;
                    SceneActor targetActor = null;
                    for (int i = 0; i < m_PriorTargetList.Count; ++i)
                    {
                        for (int j = 0; j < m_EnemyList.Count; ++j)
                        {
                            var nonPlayer = m_EnemyList[j] as NPCActor;
                            if (nonPlayer != null)
                            {
                                if (nonPlayer.m_bAvailable &&  nonPlayer.npcType == ENpcType.NpcType_Monster 
                                                           && nonPlayer.npcNO == m_PriorTargetList[i]
                                                           && nonPlayer.gameObject != null)
                                {
                                    targetActor = m_EnemyList[j];
                                    bFound = true;
                                    break;
                                }
                            }
                        }

                        if (bFound)
                        {
                            break;
                        }
                    }

                    if (IsActorAliveOrPlayer(targetActor) && targetActor.gameObject != null)
                    {
                        m_TargetEnemyActor = targetActor;
                        return EBTStatus.BT_SUCCESS;
                    }
                }


                                //优先处理NPC
                for (int i = 0; i < m_EnemyList.Count; ++i)
                {

                    NPCActor nonPlayer = m_EnemyList[i] as NPCActor;
                    if (nonPlayer != null && m_EnemyList[i].IsHighQuality())
                    {
                        m_TargetEnemyActor = m_EnemyList[i];
                        if (IsActorAliveOrPlayer(m_TargetEnemyActor) && m_TargetEnemyActor.gameObject != null)
                        {
                            return EBTStatus.BT_SUCCESS;
                        }
                        m_TargetEnemyActor = null;
                    }
                }

                //如果选中怪物可攻击，则优先处理选中怪物
                if (IsActorAliveOrPlayer(curSelCharacter) 
                    && m_Actor.CanAttack(curSelCharacter))   
                {
                    m_TargetEnemyActor = curSelCharacter;
                    return EBTStatus.BT_SUCCESS;
                }
                else
                {
                    for (int i = 0; i < m_EnemyList.Count; i++)
                    {
                        if ( IsActorAliveOrPlayer(m_EnemyList[i]))
                        {
                            if( m_EnemyList[i].gameObject!=null )
                            {
                                m_TargetEnemyActor = m_EnemyList[i];
                                return EBTStatus.BT_SUCCESS;
                            }
                        }
                    }
                }

                // Only reached when nothing above returned. The first enemy is taken if it is
                // available, even if dead, and the check below then decides whether it is usable.
                if (m_TargetEnemyActor == null && m_EnemyList[0].m_bAvailable)
                {
                    m_TargetEnemyActor = m_EnemyList[0];
                }
            }
            else
            {
                m_TargetEnemyActor = null;
            }

            if (IsActorAliveOrPlayer(m_TargetEnemyActor)
                && m_Actor.CanAttack(m_TargetEnemyActor))
            {
                return EBTStatus.BT_SUCCESS;
            }
            
            // With no usable target, the attack button is released. Outside dungeons the actor
            // then walks home and the tree is told the task is still running.
            ClearAtkBtn();
            //是否是在副本里挂机
            if (m_IsDungeonCombat)
            {
                return EBTStatus.BT_FAILURE;
            }
            else
            {
                BackToOriginPos();
                return EBTStatus.BT_RUNNING;        
            }
        }

        /// <summary>
        /// 移动至目标敌人
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus MoveToTargetEnemy()
        {
            eAIAgentMoveStatus status = eAIAgentMoveStatus.FAILURE;

            if (m_AutoAtkRangeIdx == 0)
            {
                //单点假怪(除了测试用之外，没啥实际意义)，不需要移动
                return EBTStatus.BT_FAILURE;
            }
            
            if (IsActorAliveOrPlayer(m_TargetEnemyActor) && m_Actor.playerController != null)
            {
                // This call can also change m_SkillSlot and clear m_TargetEnemyActor as side
                // effects.
                if (IsEnemyInAtkRange())
                {
                    // 当角色在移动时停止角色移动
                    if (m_Actor.playerController.isMoving)
                    {
                        m_Actor.playerController.StopMove();
                    }

                    status = eAIAgentMoveStatus.SUCCESS;
                }
                else
                {
                    // 当角色没在移动时，发送请求角色Agent移动消息时候
                    if (m_Actor.playerController.isMoving == false)
                    {
                        ClearAtkBtn();
                        Vector3 targetOffset = Vector3.zero;
                        // Statue targets are approached at a random point on a circle of
                        // StaturyPickRadius around them; the point is dropped onto the ground by
                        // Scene.Get3DPos before the offset is taken.
                        if (Singleton<StatuarySys>.Instance != null && Singleton<StatuarySys>.Instance.IsStatuaryActor(m_TargetEnemyActor.serialID))
                        {
                            float angle = 2f * UnityEngine.Random.value * Mathf.PI;

                            targetOffset = new Vector3(StatuarySys.StaturyPickRadius * Mathf.Cos(angle), 0f, StatuarySys.StaturyPickRadius * Mathf.Sin(angle));
                            var pos = Scene.Get3DPos(m_TargetEnemyActor.position + targetOffset, 1000f);
                            targetOffset = pos - m_TargetEnemyActor.position;
                        }

                        if (!m_Actor.playerController.MoveToPosition(m_TargetEnemyActor.position + targetOffset))
                        {
                            return EBTStatus.BT_FAILURE;
                        }
                    }
                    
                    //离总寻路点太远
                    Vector3 deltaVect3 = m_Actor.position - m_CircleCenterPt;
                    if (deltaVect3.sqrMagnitude > m_AutoAtkRange * m_AutoAtkRange)
                    {
                        ClearAtkBtn();
                        m_TargetEnemyActor = null;
                        m_Actor.playerController.MoveToPosition(m_CircleCenterPt);
                        m_IsMovingBack = true;
                        return EBTStatus.BT_FAILURE;
                    }

                    // While chasing, an attackable selection can take over as the target, or be
                    // deselected if too far; in both cases this tick fails so that the tree
                    // re-evaluates.
                    var curSelCharacter = HeroPick.GetInstance().GetCurrentSelectionActor();
                     if (IsActorAliveOrPlayer(curSelCharacter)  && m_Actor.CanAttack(curSelCharacter))
                     {
                         var disSqr = (m_Actor.position - m_TargetEnemyActor.position).sqrMagnitude;
                         if (disSqr <= m_AutoAtkRange * m_AutoAtkRange)
                         {
                             m_TargetEnemyActor = curSelCharacter;
                         }
                         else
                         {
                             HeroPick.GetInstance().UnSelect();
                         }
                         return EBTStatus.BT_FAILURE;   
                     }

                    status = eAIAgentMoveStatus.MOVING;
                }
            }

            // Reached on the success, moving and no-target paths alike, so the attack button is
            // always released here.
            ClearAtkBtn();

            switch (status)
            {
                case eAIAgentMoveStatus.SUCCESS:
                    return EBTStatus.BT_SUCCESS;
                case eAIAgentMoveStatus.FAILURE:
                    return EBTStatus.BT_FAILURE;
                case eAIAgentMoveStatus.MOVING:
                    return EBTStatus.BT_RUNNING;
                default:
                    break;
            }

            return EBTStatus.BT_FAILURE;
        }

        /// <summary>
        /// 普通攻击
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus NormalAttack()
        {
            if (m_TargetEnemyActor == null || !m_TargetEnemyActor.m_bAvailable || m_TargetEnemyActor.DeadStatus || m_Actor.DeadStatus)
            {
                return EBTStatus.BT_FAILURE;
            }
            
            if (IsActorInSkilling())
            {
                return EBTStatus.BT_FAILURE;
            }
            
            var triggerSkill = TriggerSkill.GetInstance();
            if (triggerSkill != null)
            {
                // 在攻击目标之前停止移动
                if(m_Actor.playerController.isMoving)
                    m_Actor.playerController.StopMove();

                m_Actor.playerPort.LookAt2D(m_TargetEnemyActor.position);
                

                //这里特殊处理一次,怪死后,不要惯性继续按住普攻
                if (triggerSkill.IsAtkBtnPressing())
                {
                    if (IsActorInSkilling())
                    {
                        return EBTStatus.BT_FAILURE;
                    }
                    ClearAtkBtn();
                }

                triggerSkill.OnAtkBtnDownWithNoInputCheck();
                return EBTStatus.BT_SUCCESS;
            }
            
            return EBTStatus.BT_FAILURE;
        }

        /// <summary>
        /// 随机释放技能
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus CastRandomSkill()
        {
            if (m_SkillSys == null || m_SkillSlot <= 0 || IsActorInSkilling())
            {
                return EBTStatus.BT_FAILURE;
            }

            if (m_TargetEnemyActor == null || !m_TargetEnemyActor.m_bAvailable || m_TargetEnemyActor.gameObject == null
                 || !m_TargetEnemyActor.gameObject.activeSelf)
            {
                return EBTStatus.BT_FAILURE;
            }

            // 在攻击目标之前停止移动
            if(m_Actor.playerController.isMoving)
                m_Actor.playerController.StopMove();

            
            m_Actor.playerPort.LookAt2D(m_TargetEnemyActor.position);
            // Releases the normal-attack button before the skill icon is clicked.
            m_TriggerSkill.OnAtkBtnUp();
            // 释放技能
            if (m_IsSpecialSkillTriggered)
            {
                m_TriggerSkill.OnClickTriggerIconWithNoInputCheck(TriggerSkill.ms_iSpecialSkillSlot);
                m_IsSpecialSkillTriggered = false;
            }
            else
            {
                m_TriggerSkill.OnClickTriggerIconWithNoInputCheck(m_SkillSlot);
            }

            return EBTStatus.BT_SUCCESS;
        }

        /// <summary>
        /// 角色是否正在施放技能中
        /// </summary>
        /// <returns>true - 在施法; false - 未施法</returns>
        [MethodMetaInfo]
        public bool IsActorInSkilling()
        {
            // 当角色在施法时停止移动，停止攻击
            if (m_SkillAction != null && m_SkillAction.InEffecting())
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 角色是否需要使用HP/MP道具回复
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public bool HasLowHp()
        {
            return false;
        }


        /// <summary>
        /// 是否正在使用物品的CD中
        /// </summary>
        /// <returns>true - CD中; false - 未冷却</returns>
        [MethodMetaInfo]
        public bool HasHpItemCD()
        {
            return false;
        }


        /// <summary>
        /// 使用HP/MP道具
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus UseHpItem()
        {
            return EBTStatus.BT_FAILURE;
        }

        /// <summary>
        /// 是否有足够的HP/MP道具
        /// </summary>
        /// <returns>true - 有足够的HP/MP道具; false - 没有足够的HP/MP道具</returns>
        [MethodMetaInfo]
        public bool HasEnoughHpItem()
        {
            return false;
        }

        /// <summary>
        /// 购买HP/MP道具
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus BuyHpItem()
        {
            return EBTStatus.BT_SUCCESS;
        }
        #endregion

        #region 挂机时的死亡
        /// <summary>
        /// Sets the same field that _OnActorDie sets, for callers outside the die event.
        /// </summary>
        public void SetActorDieTime()
        {
            m_DeathTime = Time.time;
        }
        #endregion
        #region 辅助函数

        /// <summary>
        /// A dead actor still passes as a target only when it is a PlayerActor and is the current
        /// selection picked by hand; otherwise the actor must be non-null, available and alive.
        /// </summary>
        private bool IsActorAliveOrPlayer(SceneActor actor)
        {
            HeroPick curHeroPick = HeroPick.GetInstance();
            var activeObj = curHeroPick.GetCurrentSelectionActor();
            if (activeObj == actor && curHeroPick.IsCurSelectedByPick())
            {
                return actor != null && actor.m_bAvailable && (!actor.DeadStatus ||  actor is PlayerActor);
            }
            else
            {
                return actor != null && actor.m_bAvailable && !actor.DeadStatus;
            }
        }

        /// <summary>
        /// Issues a move only when the actor is more than 1 unit from the origin, but releases the
        /// attack button and fires the event in every case.
        /// </summary>
        private void BackToOriginPos()
        {
            ClearAtkBtn();
            //判断离刷新点
            var fDistanceSqr = (m_Actor.position - m_CircleCenterPt).sqrMagnitude;
            if (1f < fDistanceSqr)
            {
                //此处有移动动作,导致外部对于先觉天目的跟随管理器失效.
                m_Actor.playerController.MoveToPosition(m_CircleCenterPt);
                m_IsMovingBack = true;
            }

            if(m_OnBackToOriginPos != null)
                m_OnBackToOriginPos.Invoke();
        }

        /// <summary>
        /// Outside single-point mode this is simply the table value. At index 0 it grows to the
        /// longest targeted skill range: with a table value of 2 and skills reaching 6 and 8, the
        /// result is 8.
        /// </summary>
        protected float GetAtkRange()
        {
            float atkRange = MiscSettingSys.ATK_RANGE_ARR[m_AutoAtkRangeIdx];
            if (m_AutoAtkRangeIdx == 0)
            {
                //单体假装刷怪要配合技能进行攻击
                float maxRange = 0;
                // Scans the slots from 0 up to ThrActiveSkill inclusive; skills with no target are
                // skipped because range does not matter for them.
                for (int i = 0; i <= (int)E_SkillLocation.ThrActiveSkill;++i )
                {
                    SkillDescriptor sd = m_SkillAction.GetSkillBySlot(i);
                    if (sd != null)
                    {
                        if (sd.targetType == eSkillTargetType.eNoTarget)
                        {
                            continue;
                        }

                        if (sd.maxRange > maxRange)
                        {
                            maxRange = sd.maxRange;
                        }
                    }
                }

                if (maxRange > atkRange)
                {
                    atkRange = maxRange;
                }
            }

            return atkRange;
        }

        /// <summary>
        /// Does nothing when no TriggerSkill instance exists.
        /// </summary>
        protected void ClearAtkBtn()
        {            
            var triggerSkill = TriggerSkill.GetInstance();
            if (triggerSkill != null)
            {
                triggerSkill.OnAtkBtnUp();
            }
        }
        
        /// <summary>
        /// Mirrors the clamping done in OnEnable for each setting and pushes revive limits into the
        /// tree variables again.
        /// </summary>
        protected void _OnAIConfigChanged(int funcId, int oldValue, int newValue)
        {
            var enmFuncId = (EnmClientSettingFuncID) funcId;
            switch (enmFuncId)
            {
                case EnmClientSettingFuncID.AUTO_ATTACK_RANGE_FUNC_ID :
                {
                    bool bCanNotChangeAutoAtkRange = false;

                    // Inside a dungeon whose data has iAutoAttackArea set to 0, a range change is
                    // ignored and the old range is kept.
                    IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
                    if (dungeonManager != null)
                    {
                        //当前正在副本中,并且副本数据禁止修改
                        PWorldInfo dungeonInfo = dungeonManager.GetDungeonData();
                        if (dungeonInfo != null && dungeonInfo.iAutoAttackArea == 0)
                        {
                            bCanNotChangeAutoAtkRange = true;
                        }
                    }

                    if (!bCanNotChangeAutoAtkRange)
                    {
                        m_AutoAtkRangeIdx = newValue;
                        if (m_AutoAtkRangeIdx < 0)
                        {
                            m_AutoAtkRangeIdx = 0;
                        }
                        else if (m_AutoAtkRangeIdx >= MiscSettingSys.ATK_RANGE_ARR.Length)
                        {
                            m_AutoAtkRangeIdx = MiscSettingSys.ATK_RANGE_ARR.Length - 1;
                        }
                        m_AutoAtkRange = GetAtkRange(); 
                    }
                }break;
                
                case EnmClientSettingFuncID.AUTO_REVIVE_FUNC_ID: 
                {
                    //自动复活
                    m_AutoRevive = (newValue == 1) ? true : false;
                }break;

                // The same mapping as in OnEnable: the setting minus one, clamped at 0.
                case EnmClientSettingFuncID.AUTO_STAND_REVIVE_CNT_FUNC_ID: 
                {
                    //自动复活次数策划表达意思不一样，只能强制修改
                    m_AutoReviveCnt = newValue - 1;
                    if (m_AutoReviveCnt < 0)
                    {
                        m_AutoReviveCnt = 0;
                    }
                    this.SetVariable("par_revive_max_cnt",m_AutoReviveCnt);
                }break;

                case EnmClientSettingFuncID.AUTO_REVIVE_TIME_GAP_FUNC_ID:
                {
                    //自动复活间隔(秒)
                    m_AutoReviveTimeGap = newValue;
                    if (m_AutoReviveTimeGap < 0)
                    {
                        m_AutoReviveTimeGap = 0;
                    }
                    this.SetVariable("par_revive_time_gap",(float)m_AutoReviveTimeGap);
                }break;
            }
        }

        /// <summary>
        /// Releases the attack button so the dead actor does not keep attacking, and starts the
        /// clock that GetDeathTime reads.
        /// </summary>
        protected void _OnActorDie(SceneActor sender, DieEvent de)
        {
            //数据层的自动化agent,没其他的事情，死了就死了
            ClearAtkBtn();
            m_DeathTime = Time.time;
        }
        
        /// <summary>
        /// Revives that happen while the agent is disabled do not count toward the limit.
        /// </summary>
        protected void _OnActorRevive(SceneActor sender, BirthEvent be)
        {
            if (m_Enabled)
            {
                m_ReviveCnt++;
            }
        }

        /// <summary>
        /// Compares by serialID. Losing the current target also sends the actor back to the origin.
        /// </summary>
        protected void _OnActorDestroy(SceneActor actor)
        {
            if (m_TargetEnemyActor != null && actor.serialID == m_TargetEnemyActor.serialID)
            {
                m_TargetEnemyActor = null;
                BackToOriginPos();
            }
        }

        /// <summary>
        /// Same handling as a destroyed target: clear it and head back to the origin.
        /// </summary>
        protected void _OnActorOutsight(SceneActor actor)
        {
            if (m_TargetEnemyActor != null && actor.serialID == m_TargetEnemyActor.serialID)
            {
                m_TargetEnemyActor = null;
                BackToOriginPos();
            }
        }
        #endregion
    }
}
