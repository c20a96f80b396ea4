/*
 * Makes the hero follow a target actor known by a global ID, in two stages. ReqFollow enters
 * AutoFindPath and asks the game server for the target's position. Each reply either starts
 * pathfinding toward the reported map and x/z position, or switches to Follow when an actor with
 * the reply's serial ID is loaded and its GID matches. Update drives both stages: while
 * pathfinding it repeats the position request every few seconds, and while following it
 * periodically recomputes a stand point beside the target and starts or stops the hero. User input
 * or a failed reply ends following, and destruction of the followed actor returns to AutoFindPath.
 */
using System;
using System.Runtime.CompilerServices;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// 跟随系统
    /// </summary>
    public class FollowSys : IInitializeable, IUpdateable, IFollowSys
    {
        //请求目标位置时间间隔
        public const float REQ_TARGET_POS_INTERVAL = 3.0F;

        //跟随间隔时间
        public const float FOLLOW_INTERVAL = 1.0F;

        //角色最小可接受的距离误差
        public const float MIN_DISTANCE_EPS = 0.16F;

        //目标结点处可接受的距离误差
        public const float MAX_DISTANCE_EPS = 1.0F;

        //停站距离
        public const float DELTA_DISTANCE = 2.0F;

        //检查下马行为的时间间隔
        private const float CHECK_RIDE_INTERVAL = 2.0F;

        /// <summary>
        /// Set to Initialized by Initialize and to Shutdown by UnInitialize; GetServiceState only
        /// reports it, and nothing in this class branches on it.
        /// </summary>
        private Framework.eServiceState m_eServiceState;

        //场景角色管理器
        private IActorManager m_ActorMgr;

        //用户输入管理
        private InputPort m_InputPort;

        //寻路系统
        private IAutoFindPathSys m_AutoFindPathSys;

        //英雄角色
        private SceneActor m_HeroActor;

        //骑乘系统接口
        private IRideSystem m_RideSys;

        //目标角色
        private SceneActor m_TargetActor;

        //运动行为(目标角色)
        private MoveAction m_TargetActorMoveAction;

        //当前跟随阶段
        private eFollowStage m_FollowStage;

        //上次请求目标位置的时间
        private float m_LastReqTargetPosTime = -3.0F;

        //跟随目标的全局ID
        private ulong m_TargetGId;
        
        //跟随目标的SerialID
        private int m_TargetSerialId;

        //跟随类型
        private byte m_FollowType;

        //目标站位方位
        private int m_StandSide;

        //目标站位角度
        private float m_StandDeg;

        //目标站位坐标
        private Vector3 m_StandPos;

        //目标对象的包围半径
        private float m_TargetRadius;

        //名称标签数据
        private NamelabelData m_NameLabelData;

        //指示特效
        private GameObject m_EffectGo;

        //上次检查行为的时间
        private float m_LastCheckRideTime;

        //上次追踪目标的时间
        private float m_LastFollowTargetTime;

        //追踪目标请求改变地图事件
        private FastEvent<OnReqChangeMapDelegate> m_OnReqChangeMapEvent = new FastEvent<OnReqChangeMapDelegate>();
        
        //追踪目标请求改变地图事件
        private FastEvent<OnResChangeMapDelegate> m_OnResChangeMapEvent = new FastEvent<OnResChangeMapDelegate>();
        
        //当前追踪的目标消失（超出视野等）
        private FastEvent<FollowedActorMissedDelegate> m_OnFollowedActorMissedEvent = new FastEvent<FollowedActorMissedDelegate>();

        //当前追踪的目标可视（有可能变更了目标）
        private FastEvent<FollowedActorInsightDelegate> m_OnFollowedActorInsightEvent = new FastEvent<FollowedActorInsightDelegate>();
        
        //追踪目标失败
        private Action<int> m_OnFollowFailed;
        /// <summary>
        /// Raised from the position reply handler with the server's nonzero result code, after
        /// CancelFollow has already reset the follow state. The accessors are marked Synchronized,
        /// so adding and removing subscribers lock on this instance.
        /// </summary>
        public event Action<int> m_OnFollowFailedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_OnFollowFailed += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_OnFollowFailed -= value; }
        }

        /// <summary>
        /// 当前的界面服务等级
        /// </summary>
        public uint uiServiceLevel { get; set; }

        #region IInitializeable接口实现

        /// <summary>
        /// 对象初始化
        /// </summary>
        public void Initialize()
        {
            //注册英雄位置回包协议
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FOLLOW_ACTOR_POS, _OnResGetFollowActorPos, eYlmConnectorType.GameSvr);

            // The hero is fetched once here and cached; every stage of following measures from and
            // moves this cached actor.
            m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (null != m_ActorMgr)
            {
                //注册角色销毁事件处理器
                m_ActorMgr.OnActorDestroyEvent.RegisterHandler(_OnActorDestroy);
                
                //获取英雄角色
                m_HeroActor = m_ActorMgr.GetHero();
            }

            m_InputPort = GameKernel.Get<InputPort>(EServiceType.InputPort);
            if (m_InputPort != null)
            {
                // Any detected input, whatever its sender type, cancels following through
                // _OnInputDetected.
                m_InputPort.m_OnInputDetected.RegisterHandler(_OnInputDetected);
            }

            m_AutoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);

            // With the 3-second request interval, a start of -3 makes Time.time minus this value
            // exceed 3 as soon as Time.time is above zero, so the first request is not throttled;
            // -1 does the same for the 1-second follow step.
            m_LastReqTargetPosTime = -3.0F;
            m_LastFollowTargetTime = -1.0f;
            
            m_FollowStage = eFollowStage.NONE;
            
            m_eServiceState = Framework.eServiceState.Initialized;
        }

        /// <summary>
        /// 对象反初始化
        /// </summary>
        public void UnInitialize()
        {
            // Undoes exactly the three registrations made in Initialize; the follow stage and
            // target fields are left as they are.
            m_eServiceState = Framework.eServiceState.Shutdown;
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_FOLLOW_ACTOR_POS, _OnResGetFollowActorPos, eYlmConnectorType.GameSvr);

            if (null != m_ActorMgr)
            {
                m_ActorMgr.OnActorDestroyEvent.UnregisterHandler(_OnActorDestroy);
            }

            if(null != m_InputPort)
            {
                m_InputPort.m_OnInputDetected.UnregisterHandler(_OnInputDetected);
            }
        }

        public Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion



        #region IUpdateable接口实现

        /// <summary>
        /// 对象更新
        /// </summary>
        public void Update()
        {
            // The request is throttled inside ReqTargetActorPos, so calling it every frame sends
            // at most one request per interval; passing false hides the hero's follow label and
            // guide effect while pathfinding.
            if(m_FollowStage == eFollowStage.AutoFindPath)
            {
                //请求目标对象的坐标
                ReqTargetActorPos();
                
                //显示跟随标志
                ShowFollowNamelabel(false);
            }

            else if(m_FollowStage == eFollowStage.Follow)
            {
                // In Follow with no target actor, nothing moves until a reply or a cancel changes
                // the stage.
                if (m_TargetActor == null)
                {
                    m_TargetActor =null;
                    return;
                }
                
                //检查下马行为
                CheckRideOn();

                // Ride checking runs before this gate on its own 2-second timer; the movement
                // logic below runs at most once per FOLLOW_INTERVAL (1 second).
                if (Time.time - m_LastFollowTargetTime <= FOLLOW_INTERVAL)
                {
                    return;
                }

                m_LastFollowTargetTime = Time.time;
                // A target found without a MoveAction leaves the hero idle in Follow, because the
                // label, the guide effect and every movement decision sit inside this check.
                if (m_TargetActorMoveAction != null)
                {
                    //显示跟随标志
                    ShowFollowNamelabel(true);

                    //指示引导
                    UpdateDirectEffect();

                    //获取目标站位
                    m_StandPos = ComputeStandPos();

                    //判定英雄到目标结点的范围
                    float distanceSqr = (m_HeroActor.position - m_StandPos).sqrMagnitude;

                    //目标移动中
                    if (m_TargetActorMoveAction.InEffecting())
                    {
                        //判定英雄是否已到达目标结点范围
                        if (distanceSqr <= MIN_DISTANCE_EPS)
                        {
                            //判定英雄是否在行走
                            if (m_HeroActor.playerController.isMoving)
                            {
                                //阻止英雄运动，并将英雄朝向设置为面对目标角色一侧
                                m_HeroActor.playerController.StopMove(true);
                            }
                        }
                        
                        //英雄远在目标范围之外
                        else if(distanceSqr > MAX_DISTANCE_EPS)
                        {
                            //玩家处于非行走状态
                            if (!m_HeroActor.playerController.isMoving)
                            {
                                // Distances are compared squared, so MIN_DISTANCE_EPS 0.16 means
                                // 0.4 units and MAX_DISTANCE_EPS 1.0 means 1 unit. While the
                                // target moves, a hero 0.3 units away (0.09) is stopped and one
                                // 0.7 away (0.49) is left alone. An idle hero 1.5 away (2.25) gets
                                // a new path here, while a hero already walking keeps its current
                                // path.
                                FollowTarget();
                            }
                        }

                        //else 介于MIN_DISTANCE_EPS~MAX_DISTANCE_EPS之间不处理
                    }
                    //目标不在移动中
                    else
                    {
                        //英雄已到达路径结点,但未到达目标站位坐标
                        if (distanceSqr <= MIN_DISTANCE_EPS)
                        {
                            // For a stationary target there is no dead band: an idle hero farther
                            // than 0.4 units re-paths below, and the hero is turned toward the
                            // target only when arrival is reached.
                            if (m_HeroActor.playerController.isMoving)
                            {
                                //阻止英雄运动，并将英雄朝向设置为面对目标角色一侧
                                m_HeroActor.playerController.StopMove(true);

                                // Faces the hero toward the target's position; this happens only
                                // when the hero was still moving when it arrived.
                                PlayerPort.LookAt2D(m_HeroActor.gameObject, m_TargetActor.position);
                            }
                        }

                        else
                        {
                            //英雄处于非行走状态，但未到达目标站位坐标
                            if (!m_HeroActor.playerController.isMoving)
                            {
                                FollowTarget();
                            }
                        }
                    }
                }
            }
        }

        #endregion
        
        /// 请求追踪目标
        public void ReqFollow(ulong targetGId, byte isFollowNpc = 1, float followDistance = DELTA_DISTANCE)
        {
            // Player AI is switched off whenever following starts.
            var aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if (aiSys != null)
            {
                aiSys.DisablePlayerAI();
            }
            
            //标记忙碌状态
            m_FollowStage = eFollowStage.AutoFindPath;
            
            //追踪该目标
            m_TargetGId = targetGId;
            // A serial ID of -1 marks the target as not yet resolved; the server reply fills it
            // in, and TryGetTargetActorInsight looks the actor up by it.
            m_TargetSerialId = -1;
            // The byte is kept raw: it is sent as bIsFollowNpc and later cast to eFollowType to
            // pick which attribute holds the target's GID.
            m_FollowType = isFollowNpc;
            m_TargetActor = null;
            // Resetting the request time makes the ReqTargetActorPos call at the end of this
            // method send at once, even if a request went out less than 3 seconds ago.
            m_LastReqTargetPosTime = -3.0F;

            //产生随机站位方向和角度
            m_StandSide = UnityEngine.Random.Range(0, 2);
            // Side is 0 or 1 because the integer Random.Range excludes its upper bound.
            // ComputeStandPos uses the side to pick left or right of the target, and the angle,
            // between 0 and 45 degrees, to turn the stand direction away from straight sideways.
            m_StandDeg = UnityEngine.Random.Range(0.0F , 45.0F);
            
            //先请求目标对象的坐标
            ReqTargetActorPos();
        }

        /// 取消追踪目标
        public void CancelFollow()
        {
            //如果当前处于自动寻路阶段，停止自动寻路
            if (m_FollowStage == eFollowStage.AutoFindPath)
            {
                // Only the pathfinding stage has an AutoFindPath to cancel; in Follow the hero
                // moves by FollowPath, and this method does not stop that path.
                m_AutoFindPathSys.Cancel(m_HeroActor , true);
            }
            
            m_TargetActor = null;
            m_TargetGId = 0;
            m_TargetSerialId = 0;
            m_FollowType = 0;
            // With the stage back to NONE, Update does nothing, and later successful position
            // replies record the serial ID but take no further action.
            m_FollowStage = eFollowStage.NONE;
            
            //隐藏跟随标志
            ShowFollowNamelabel(false);
        }

        /// 当前阶段
        public eFollowStage followStage
        {
            get { return m_FollowStage; }
        }

        /// 跟随类型
        public eFollowType followTargetType
        {
            // Casts the raw byte stored by ReqFollow; CancelFollow leaves it at 0.
            get { return (eFollowType)m_FollowType; }
        }

        /// 当前追踪的目标消失（超出视野等）
        public FastEvent<FollowedActorMissedDelegate> onFollowedActorMissedEvent
        {
            get { return m_OnFollowedActorMissedEvent; }
        }
        
        /// 当前追踪的目标可视（有可能变更了目标）
        public FastEvent<FollowedActorInsightDelegate> onFollowedActorInsightEvent
        {
            get { return m_OnFollowedActorInsightEvent; }
        }

        /// 请求改变地图
        public FastEvent<OnReqChangeMapDelegate> onReqChangeMapEvent
        {
            get { return m_OnReqChangeMapEvent; }
        }
        
        /// 响应改变地图
        public FastEvent<OnResChangeMapDelegate> onResChangeMapEvent
        {
            get { return m_OnResChangeMapEvent; }
        }

        /// 检查下马(骑乘)行为
        private void CheckRideOn()
        {
            // Runs at most once every CHECK_RIDE_INTERVAL (2 seconds) while following.
            if ((Time.time - m_LastCheckRideTime) < CHECK_RIDE_INTERVAL)
            {
                return;
            }

            m_LastCheckRideTime = Time.time;

            //尝试获取骑乘系统接口
            if(null == m_RideSys)
            {
                // Because of the else-if, the first eligible check only resolves the ride system,
                // and the mount check itself waits for the next interval.
                m_RideSys = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
            }

            //骑乘系统接口有效，且当前是未骑乘状态
            else if(m_RideSys.GetRideState() == ERideState.Unmounted)
            {
                //获取主坐骑的GUID
                var mountGuid = m_RideSys.GetMajorRideGID();
                // Only a positive major mount GID leads to a ride state request.
                if (mountGuid > 0)
                {
                    var state = m_RideSys.GetRideState();
                    // The state was just read as Unmounted, so this yields Mounted unless the
                    // state changes between the two reads.
                    ERideState newState = (state != ERideState.Mounted)
                        ? ERideState.Mounted
                        : ERideState.Ridden;
                    m_RideSys.RequestChangeRideState(newState, true);
                }
            }
        }

        /// 请求目标对象的站位坐标
        private void ReqTargetActorPos()
        {
            // Returns unless more than REQ_TARGET_POS_INTERVAL (3 seconds) has passed since the
            // last send, so Update can call this every frame.
            if((Time.time - m_LastReqTargetPosTime) <= REQ_TARGET_POS_INTERVAL)
            {
                return;
            }

            // The request carries the target GID and the follow type byte; the reply arrives in
            // _OnResGetFollowActorPos, which Initialize registered.
            net.CSPKG msg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FOLLOW_ACTOR_POS, 0);
            msg1.stBody.stCSReqGetFollowActorPos.ullGid  = m_TargetGId;
            msg1.stBody.stCSReqGetFollowActorPos.bIsFollowNpc = m_FollowType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg1, eYlmConnectorType.GameSvr);

            // Stamped only after sending, so the next request goes out 3 seconds after this one.
            m_LastReqTargetPosTime = Time.time;
        }

        /// 收到追踪目标位置的回包.
        protected void _OnResGetFollowActorPos(CSMsgResult result, net.CSPKG msg)
        {
            // A transport-level error is dropped without changing state; while in AutoFindPath,
            // the next throttled request tries again.
            if(result != CSMsgResult.NoError)
            {
                return;
            }

            var res = msg.stBody.stCSResGetFollowActorPos;

            //如果回包操作不成功
            if (res.iResult != 0)
            {
                // A nonzero server result ends following first, then passes the code to
                // m_OnFollowFailedEvent subscribers.
                CancelFollow();
                if (null != m_OnFollowFailed)
                {
                    m_OnFollowFailed(res.iResult);
                }
                return;
            }

            //记录下目标SerialId
            m_TargetSerialId = (int)res.iGameID;
            
            //若跟随状态此时已无效，不予操作
            if(m_FollowStage == eFollowStage.NONE)
            {
                // The serial ID is stored before this check, so a reply that arrives after a
                // cancel still overwrites it.
                return;
            }
            
            //如果目标角色仍在视野中
            if (false == TryGetTargetActorInsight())
            {
                //否则需要自动寻路到目标附近
                //获取目标角色的位置
                var posX = res.nPosition.x;
                // The server position's x and z are used as the 2D destination; its height is not
                // passed on.
                var posY = res.nPosition.z;
                var destMapStaticID = res.iMapStaticID;
                var destCountryID = res.bCountryID;

                // Reached when no loaded actor has the reply's serial ID or its GID does not
                // match. Because Update keeps requesting every 3 seconds in this stage, each reply
                // issues a new AutoFindPath call with the latest position.
                m_AutoFindPathSys.AutoFindPath(posX, posY, destMapStaticID, (eCountryType) destCountryID, null, null, null);
            }
            else
            {
                // The target is loaded and verified, so direct following takes over and the hero's
                // pathfinding is cancelled.
                m_FollowStage = eFollowStage.Follow;
                m_AutoFindPathSys.Cancel(m_HeroActor, true);
            }
        }
        
        //处理角色销毁
        protected void _OnActorDestroy(SceneActor actor)
        {
            //如果角色销毁的目标是当前正在跟随的目标
            if(m_FollowStage == eFollowStage.Follow && m_TargetGId > 0)
            {
                //如果SerialId相符
                if(actor.serialID == m_TargetSerialId)
                {
                    // The followed actor was destroyed, matched by serial ID. Returning to
                    // AutoFindPath makes Update resume position requests, and the next reply
                    // resolves the target again or paths to it. Until then m_TargetActor still
                    // holds the destroyed actor, but the AutoFindPath branch does not use it.
                    m_FollowStage = eFollowStage.AutoFindPath;
                }
            }
        }
        
        //处理用户输入
        protected void _OnInputDetected(eInputSenderType type)
        {
            CancelFollow();
        }
        
        /// 尝试获取目标角色实例，如果存在则跟随它，否则触发事件
        private Boolean TryGetTargetActorInsight()
        {
            // Looks up the actor by the serial ID from the server reply, then checks that its GID
            // attribute, chosen by follow type, equals m_TargetGId. For a follow type that is
            // neither player nor NPC, gid stays 0 and matches only a zero target GID.
            m_TargetActor = m_ActorMgr.GetActorByID(m_TargetSerialId);

            //存在
            if (m_TargetActor != null)
            {
                //且gid匹配
                ulong gid = 0;
                if(m_FollowType == (int)eFollowType.FOLLOW_TYPE_PLAYER)
                {
                    gid = m_TargetActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
                }
                else if(m_FollowType == (int) eFollowType.FOLLOW_TYPE_NPC)
                {
                    gid = m_TargetActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_NPC_GID);
                }

                if(m_TargetGId == gid)
                {
                    //得到目标角色的运动行为
                    m_TargetActorMoveAction = m_TargetActor.GetAction<MoveAction>(eActorActionType.eActionMove);

                    //若追踪目标为NPC，获取其半径
                    if(this.m_FollowType == (int) eFollowType.FOLLOW_TYPE_NPC)
                    {
                        NPCActor npc_target = m_TargetActor as NPCActor;
                        // If the NPC has no resource info, m_TargetRadius keeps whatever value it
                        // had from an earlier target.
                        if(npc_target.m_ResInfo != null)
                        {
                            // The stand distance is the NPC's radius plus DELTA_DISTANCE (2); for
                            // example, a radius of 1.5 puts the stand point 3.5 from the NPC's
                            // position.
                            m_TargetRadius = npc_target.m_ResInfo.Radius + DELTA_DISTANCE;
                        }
                    }
                    //若追踪目标为玩家，将包围半径设置为4.0
                    else if(this.m_FollowType == (int) eFollowType.FOLLOW_TYPE_PLAYER)
                    {
                        // Players get a fixed stand distance of 4 units.
                        m_TargetRadius = 4.0F;
                    }

                    return true;
                }
                else
                {
                    // A different actor that happens to hold the serial ID is not kept as the
                    // target.
                    m_TargetActor = null;
                    return false;
                }
            }

            return false;
        }

        /// 显示跟随标志(限于英雄角色)
        private void ShowFollowNamelabel(Boolean bIfShow)
        {
            // The label and the effect belong to the hero; without a hero, nothing is shown or
            // hidden.
            if(m_HeroActor == null)
            {
                return;
            }

            //显示
            if(bIfShow == true)
            {
                //若已存在则跳出
                if(m_NameLabelData != null)
                {
                    // m_NameLabelData doubles as the shown flag, so repeated show calls from each
                    // follow step create the label only once.
                    return;
                }

                //得到UI系统
                var pUISys = (IUISys) GameKernel.Get (EServiceType.UISys);
                // The UI system is only checked for presence; the label itself is set through
                // UINameLabelManager.
                if(pUISys != null)
                {
                    m_NameLabelData = new NamelabelData();
                    m_NameLabelData.labelType = NameLabelType.TITLE_GUIDE;
                    m_NameLabelData.Para = new ImageNameLabelData();
                    (m_NameLabelData.Para as ImageNameLabelData).m_sprite = PublicResource.data.GetFollowSprite();
                    (m_NameLabelData.Para as ImageNameLabelData).m_Material = PublicResource.data.MainUIMaterial;
                    m_NameLabelData.sourceType = NameLabelSourceType.IMAGE;

                    // The label is keyed by the hero's serial ID and type TITLE_GUIDE, the same
                    // key used to remove it below.
                    UINameLabelManager.GetInstance().SetLabelName(m_HeroActor.serialID, m_NameLabelData);
                }
            }
            //清除
            else
            {
                if(m_NameLabelData != null)
                {
                    //清除标志
                    UINameLabelManager.GetInstance().RemoveNameLabel(m_HeroActor.serialID , NameLabelType.TITLE_GUIDE);
                    m_NameLabelData = null;
                }

                //隐藏掉特效
                if (m_EffectGo != null && m_EffectGo.activeSelf)
                {
                    // Hiding also switches off the guide effect that UpdateDirectEffect turned on.
                    m_EffectGo.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Points the hero's guide effect at the target on each follow step. The effect GameObject
        /// is taken from the hero's player controller on first use and cached in m_EffectGo, which
        /// ShowFollowNamelabel later deactivates.
        /// </summary>
        private void UpdateDirectEffect()
        {
            if (null == m_HeroActor || null == m_HeroActor.playerController ||
                null == m_HeroActor.playerController.m_GuideEffect)
            {
                return;
            }

            if (null == m_EffectGo)
            {
                m_EffectGo = m_HeroActor.playerController.m_GuideEffect.gameObject;
            }

            if (null != m_EffectGo)
            {
                if (!m_EffectGo.activeSelf)
                {
                    m_EffectGo.SetActive(true);
                }

                // Only called from Update after it has confirmed that m_TargetActor is set.
                PlayerPort.LookAt2D(m_EffectGo, m_TargetActor.position);
            }
        }

        //当前追踪的目标消失（超出视野等）
        public void OnFollowedActorMissed(SceneActor actor)
        {
            // The event fields are created with the object and never reassigned in this class, so
            // this check always passes.
            if (null != m_OnFollowedActorMissedEvent)
            {
                m_OnFollowedActorMissedEvent.Invoke(actor);
            }
        }
        
        //当前追踪的目标可视（有可能变更了目标）
        public void OnFollowedActorInsight(SceneActor actor)
        {
            if (null != m_OnFollowedActorInsightEvent)
            {
                m_OnFollowedActorInsightEvent.Invoke(actor);
            }
        }

        /// 跟随目标
        private void FollowTarget()
        {
            // Computes the stand point and sends the hero along a nav-mesh path to it; Update
            // calls this only when the hero is idle.
            if(m_TargetActor == null)
            {
                return;
            }
            
            //计算出目标站位
            m_StandPos = ComputeStandPos();

            //若目标站位位于NavMeshEdge上
            NavMeshHit hitRes;
            // When a closest nav-mesh edge is found, only its height is copied, so the stand point
            // keeps its x/z and takes the edge's y.
            if(NavMesh.FindClosestEdge(m_StandPos,out hitRes, 0))
            {
                m_StandPos.Set(m_StandPos.x , hitRes.position.y , m_StandPos.z);
            }

            //让自己角色移动至跟随目标位置
            NavMeshPath navPath;
            Vector3[] corners; 
            // If no path can be calculated, or the path has no corners, the hero stays where it is
            // and Update retries on the next follow step.
            if( m_HeroActor.CalculateMovePath(m_HeroActor.position , m_StandPos , out navPath) )
            {
                corners = navPath.corners;
                if(corners == null || corners.Length == 0)
                {
                    return;
                }

                m_HeroActor.playerController.FollowPath(corners);
            }
        }

        /// 计算与目标对象NavMeshEdge对齐的站位位置
        private Vector3 ComputeStandPos()
        {
            // With no target, the hero's own position is returned; Update then measures a distance
            // of 0 and treats the hero as arrived.
            if(m_TargetActor == null)
            {
                return m_HeroActor.position;
            }

            // Without a GameObject there is no facing direction, so the target's own position is
            // used as the stand point.
            if(m_TargetActor.gameObject == null)
            {
                return m_TargetActor.position;
            }

            // The stand direction starts from the target's local right axis. Side 0 flips it to
            // the left and turns it by -m_StandDeg about the vertical; side 1 keeps it to the
            // right and turns it by +m_StandDeg.
            var targetDir = m_TargetActor.gameObject.transform.right;

            // Example: a player target at (10, 0, 5) whose right axis is (1, 0, 0), with radius 4
            // and angle 0, gets (14, 0, 5) for side 1 and (6, 0, 5) for side 0; the result always
            // takes the target's height.
            Vector3 standDir;
            if(m_StandSide == 0)
            {
                var quat = Quaternion.AngleAxis(-1 * m_StandDeg , Vector3.up);
                standDir = quat * (-1 * targetDir);
            }
            else
            {
                var quat = Quaternion.AngleAxis(m_StandDeg, Vector3.up);
                standDir = quat * targetDir;
            }

            //从目标对象起，按目标对象后方绕一定角度，以t.radius的长度截取
            standDir = standDir.normalized * m_TargetRadius;

            //透视摄像机选取站位时
            return new Vector3(standDir.x + m_TargetActor.position.x, m_TargetActor.position.y , standDir.z + m_TargetActor.position.z) ;
        }
    }
}
