/*
 * Moves a player along a scripted flight path on a bird or horse mount. A hero accepting a task
 * that has a fly config opens a preparation UI. Its start action preloads scene areas at each path
 * point, and when preloading finishes the hero asks the game server to start flying. When the
 * actor's prefab changes to one of four sword or bow skeletons, a path prefab is loaded from the
 * pool, and each frame its animated proxy transform is copied onto the actor, with a position sync
 * sent about once a second until the animation ends. config and farClipPlane carry state across
 * these steps, and OnLeaveState or Reset undoes the visual, camera and hint changes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class FlyActorComonent : BaseActorComponent
    {
        /// <summary>
        /// Values match the integer MountType stored in fly configs; eBird is the fallback whenever
        /// no config matches the current path.
        /// </summary>
        public enum MountType
        {
            eBird = 1,
            eHorse =2,
        }

        private InstanceObject m_FlyInstance;
        private Animator m_FlyAnimator;
        private Transform m_FlyTransform;
        /// <summary>
        /// currentFlyTime accumulates the seconds spent following the path and is sent with each
        /// sync; tickFlyTime counts toward the next one-second sync.
        /// </summary>
        float currentFlyTime = 0;
        float tickFlyTime = 0;
        ActorStateComponent m_ActorStateComponent;
        /// <summary>
        /// Set when a fly task is accepted, read by OnStartFly and OnPreLoadSceneFinished, and
        /// cleared after the auto task starts on leave or reset, so it is null between flights.
        /// </summary>
        private bralevan.FlyBirdConf config;
        /// <summary>
        /// Far clip distance saved when the hero enters the fly state and restored when the state
        /// is left or reset.
        /// </summary>
        private float farClipPlane;
        private ITaskSystem taskSys;
        /// <summary>
        /// Kept in step with the actor's fly path attribute by Initialize and OnModifyHeroIntAttr,
        /// and overwritten from config when a fly task is accepted.
        /// </summary>
        public int m_MountType = (int)MountType.eBird;

        /// <summary>
        /// Leaves m_UpdateType at NoUpdate, so Update does not run until OnEnterState switches it
        /// to Normal. The mount type is resolved from the path attribute already on the actor, so
        /// an actor that is mid-flight when initialized gets the right mount. If the task system is
        /// missing, m_MountType keeps its default of eBird.
        /// </summary>
        public override void Initialize()
        {
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.PreLoadFinishCallBack.RegisterHandler(OnPreLoadSceneFinished);
            }
            m_UpdateType = eUpdateType.NoUpdate;
            m_type = eActorComponentType.eFlyActor;
            m_ActorStateComponent = m_OwnerActor.GetActorComponent<ActorStateComponent>();
            m_OwnerActor.AfterActorChangePrefabEvent.RegisterHandler(AfterChangePrefabs);

            taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSys != null)
                taskSys.eventOnTaskAccept.RegisterHandler(_OnTaskAccept);

            if(m_OwnerActor.Attribute != null)
            {
                m_OwnerActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnModifyHeroIntAttr);
                int curFlyPath = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_PATH_NO);
                if(taskSys != null)
                {
                    var flyBirdConf = taskSys.FindFlyBirdConfByPathId(curFlyPath);
                    if(flyBirdConf != null)
                    {
                        m_MountType = flyBirdConf.MountType;
                    }else
                    {
                        m_MountType = (int)MountType.eBird;
                    }
                }
            }
            Singleton<NetworkSys>.Instance.m_OnPrepareReconnectEvent.RegisterHandler(OnDisConnectedSrv);
            Singleton<NetworkSys>.Instance.m_OnReConnectedSucessEvent.RegisterHandler(OnSrvReconnectedSucess);

            base.Initialize();

        }
        /// <summary>
        /// Unregisters each handler that Initialize registered, with null checks so teardown works
        /// on a partly built owner.
        /// </summary>
        public override void UnInitialize()
        {
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.PreLoadFinishCallBack.UnregisterHandler(OnPreLoadSceneFinished);
            }

            if (m_OwnerActor != null)
            {
                m_OwnerActor.AfterActorChangePrefabEvent.UnregisterHandler(AfterChangePrefabs);
            }
            if (m_OwnerActor != null && m_OwnerActor.Attribute != null)
            {
                
                m_OwnerActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnModifyHeroIntAttr);
            }
            if (taskSys != null)
                taskSys.eventOnTaskAccept.UnregisterHandler(_OnTaskAccept);

            Singleton<NetworkSys>.Instance.m_OnPrepareReconnectEvent.UnregisterHandler(OnDisConnectedSrv);
            Singleton<NetworkSys>.Instance.m_OnReConnectedSucessEvent.UnregisterHandler(OnSrvReconnectedSucess);
            base.UnInitialize();
        }

        /// <summary>
        /// Set only by _OnTaskAccept and consumed by the first OnPreLoadSceneFinished afterwards,
        /// so scene preloads that a flight did not start do not send a fly request.
        /// </summary>
        bool isPreLoadingScene = false;
        /// <summary>
        /// Callback for the preparation UI load. OnStartFly is removed before it is added, so
        /// loading the window again leaves a single subscription.
        /// </summary>
        void OnLoadingWndLoaded(object para, GameObject go)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject _obj = uiSys.GetUI(UIID.UIID_PrepareFly_UI);
            var comp = _obj.GetComponent<UIPrepareFly>();
            comp.StartFlyAction -= OnStartFly;
            comp.StartFlyAction += OnStartFly;    
            comp.OnEnter();
        }

        /// <summary>
        /// Resolves the path name from config.ResourceName, switches the camera to the config's far
        /// clip distance, and requests a preload around every path point with the config's radii.
        /// The next preload-finished callback, while isPreLoadingScene is set, sends the fly
        /// request. The handler unsubscribes itself at the end, so one accept leads to one start.
        /// </summary>
        void OnStartFly()
        {
            string curFlyPathName = taskSys.GetFlyBirdStringByID(config.ResourceName);
            Singleton<SceneMgr>.Instance.SetFarClipPlane(config.CameraFarClipDistance);
            List<UnityEngine.Vector3> pathPoints;
            taskSys.FindFlyBirdPoints(curFlyPathName, out pathPoints);
            if (pathPoints != null)
            {
                for (int i = 0; i < pathPoints.Count; i++)
                {
   
                    Singleton<SceneMgr>.Instance.PreloadScene(pathPoints[i], false, false, config.MaxRadius, config.MaxRadius, config.MaxRadius, config.LOD1Radius,
                        config.LOD2Radius, config.DynamicRadius);
                }
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject _obj = uiSys.GetUI(UIID.UIID_PrepareFly_UI);
            var comp = _obj.GetComponent<UIPrepareFly>();
            comp.StartFlyAction -= OnStartFly;
        }

        /// <summary>
        /// Reacts only for the hero and only to tasks that have a fly config; other tasks leave
        /// config and the preload flag untouched.
        /// </summary>
        void _OnTaskAccept(TaskData data)
        {
            if (m_OwnerActor.m_bIsHero)
            {
                bralevan.FlyBirdConf flyBirdConf = taskSys.FindFlyBirdConfByTaskId(data.TaskBase.iTaskID);
                if(flyBirdConf != null)
                {
                    config = flyBirdConf;
                    isPreLoadingScene = true;
                    m_MountType = config.MountType;
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_PrepareFly_UI, null, null, UILayer.UILayer_Illegal, OnLoadingWndLoaded);
                    }


                }
            }
        }


        /// <summary>
        /// Does nothing until _OnResourceLoaded has set m_FlyTransform, so the actor is moved only
        /// once the path animation is positioned. Example at 60 fps: 0.0167 s per frame brings
        /// tickFlyTime to about 1.002 on the 60th frame, TickFly runs, and the 0.002 overshoot is
        /// dropped when the counter resets to 0.
        /// </summary>
        public override void Update(float deltaTime)
        {
            if (m_FlyTransform != null && m_OwnerActor != null && m_OwnerActor.gameObject != null)
            {
                m_OwnerActor.gameObject.transform.position = m_FlyTransform.position;
                m_OwnerActor.gameObject.transform.rotation = m_FlyTransform.rotation;

                currentFlyTime += deltaTime;
                tickFlyTime += deltaTime;
                if (tickFlyTime >= 1)
                {
                    tickFlyTime = 0;
                    TickFly();
                }              
                // A normalizedTime of 1 or more on layer 0 means the path animation has finished
                // one full play-through.
                if (m_FlyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
                {
                    IYlmConnector connector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
                    if (connector!=null && !connector.isConnected)
                    {

                        // With the game server disconnected, the end of the flight is only
                        // recorded locally on the actor attribute. A null connector falls through
                        // to EndFly.
                        m_OwnerActor.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_FLY_BIRD_STATE, (byte)bralevan.BirdState.BirdState_End);
  
                    }else
                    {
                        EndFly();
                    }
                }
            }
        }

        /// <summary>
        /// Stops per-frame updates, drops the flight timers and references, returns the path
        /// instance to the pool, clears the FLY state flag and the beFly animator bool, and
        /// restores the skeleton. For the hero it also starts the task's auto task, re-enables NPC
        /// hints, and restores the graphics quality and the saved far clip. It assumes the owner is
        /// a PlayerActor.
        /// </summary>
        public void OnLeaveState()
        {
            m_UpdateType = eUpdateType.NoUpdate;

            tickFlyTime = 0;
            currentFlyTime = 0;
            m_FlyAnimator = null;
            m_FlyTransform = null;



            if (m_FlyInstance != null)
            {
                if (m_FlyInstance.m_GameObject != null)
                {
                    // The instance is unparented before it goes back to the pool.
                    m_FlyInstance.m_GameObject.transform.SetParent(null, false);
                }

                    Singleton<GameObjectPool>.Instance.DestroyInstance(m_FlyInstance);
                m_FlyInstance = null;
            }

            m_ActorStateComponent.RemoveState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_FLY);

            //恢复角色动画
            if (m_OwnerActor.playerPort != null)
            {
                m_OwnerActor.playerPort.SetBool("beFly", false);
            }
            PlayerActor playerActor = m_OwnerActor as PlayerActor;

            //恢复角色贴图/恢复角色信息显示
            playerActor.SetPlayerSkeleton();



            if (playerActor.m_bIsHero)
            {
                if (config != null)
                {
                    //开启自动任务
                    AutoTaskMgr.Instance.AutoTask(config.TaskId);
                    // Cleared so a later leave or reset does not start the same auto task again.
                    config = null;
                }

                NPCHintUI.DisableHPCHint(false);
                Singleton<PerformanceDetector>.Instance.ResetGraphicsQualityMode();

                Singleton<SceneMgr>.Instance.SetFarClipPlane(farClipPlane);
            }
        }

        /// <summary>
        /// Turns on Update and refreshes the skeleton. For the hero it hides NPC hints and saves
        /// the current far clip, which OnLeaveState or Reset restores.
        /// </summary>
        public void OnEnterState()
        {
            m_UpdateType = eUpdateType.Normal;

            PlayerActor playerActor = m_OwnerActor as PlayerActor;
            playerActor.SetPlayerSkeleton();

            if (playerActor.m_bIsHero)
            {
                NPCHintUI.DisableHPCHint(true);
                farClipPlane = Singleton<SceneMgr>.Instance.GetFarClipPlane();
            }

        }

        /// <summary>
        /// Only the four sword and bow skeleton types start a flight visual; other prefab changes
        /// are ignored. The path comes from the actor attribute, not from config, so this also
        /// works for actors whose flight this client did not start. The pool loads
        /// "Resources/flypaths/&lt;name&gt;.prefab" and reports both success and failure to
        /// _OnResourceLoaded.
        /// </summary>
        void AfterChangePrefabs(SceneActor actor)
        {
            if (m_OwnerActor.m_CurrentSkeletonType == (int)EnumSkeletonType.EST_PEEK_SWORD ||
                m_OwnerActor.m_CurrentSkeletonType == (int)EnumSkeletonType.EST_WALK_SWORD ||
                m_OwnerActor.m_CurrentSkeletonType == (int)EnumSkeletonType.EST_PEEK_BOW ||
                m_OwnerActor.m_CurrentSkeletonType == (int)EnumSkeletonType.EST_WALK_BOW)
            {
                int curFlyPath = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_PATH_NO);

                //改变角色动画
                if (m_OwnerActor.playerPort != null)
                {
                    m_OwnerActor.playerPort.SetBool("beFly", true);
                }

                bralevan.FlyBirdConf flyBirdConf = taskSys.FindFlyBirdConfByPathId(curFlyPath);
                if(flyBirdConf != null)
                {
                    string resourcePath = "Resources/flypaths/" + taskSys.GetFlyBirdStringByID(flyBirdConf.ResourceName) + ".prefab";
                    Singleton<GameObjectPool>.Instance.CreateInstance(resourcePath, _OnResourceLoaded, _OnResourceLoaded, null, true);
                }
            }
        }

        /// <summary>
        /// The flag is cleared first, so later preload callbacks do not send the request again. The
        /// request asks the server for BirdState_Fly on config.PathId, applies the config's check
        /// radii to the performance detector, and closes the preparation UI.
        /// </summary>
        void OnPreLoadSceneFinished()
        {
            if (m_OwnerActor.m_bIsHero && isPreLoadingScene)
            {
                isPreLoadingScene = false;
                net.CSPKG package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_BIRD_FLY);
                package.stBody.stCSReqBirdFly.bState = (byte)bralevan.BirdState.BirdState_Fly;
                package.stBody.stCSReqBirdFly.iPathNO = config.PathId;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr);


                Singleton<PerformanceDetector>.Instance.SetUserDefineCheckRadias(config.MaxRadius, config.MaxRadius, config.MaxRadius, config.LOD1Radius,
                       config.LOD2Radius, config.DynamicRadius);

                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_PrepareFly_UI);
                }
            }
        }

        /// <summary>
        /// Time is truncated to whole seconds and position is sent in hundredths of a unit,
        /// truncated toward zero: 2.9 s gives 2, x = 12.345 gives 1234, and x = -0.019 gives 0.
        /// </summary>
        void TickFly()
        {
            net.CSPKG package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_SYN_BIRD_FLY);
            package.stBody.stCSReqSynBirdFly.iFlyTime = (int)currentFlyTime;
            package.stBody.stCSReqSynBirdFly.stPosInfo.x = (int)(m_OwnerActor.position.x * 100);
            package.stBody.stCSReqSynBirdFly.stPosInfo.y = (int)(m_OwnerActor.position.y * 100);
            package.stBody.stCSReqSynBirdFly.stPosInfo.z = (int)(m_OwnerActor.position.z * 100);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// The path number comes from the actor attribute rather than config, so the end request
        /// still works when config was never set on this client.
        /// </summary>
        void EndFly()
        {
            net.CSPKG package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_BIRD_FLY);
            package.stBody.stCSReqBirdFly.bState = (byte)bralevan.BirdState.BirdState_End;
            package.stBody.stCSReqBirdFly.iPathNO = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_PATH_NO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Serves as both the success and the failure callback. Example: with fly time 30 and total
        /// 120 the animation starts at 0.25 of "Fly", and with a total of 0 it starts at 0.01.
        /// m_FlyTransform is assigned last, and because Update waits on it, following starts only
        /// after the animator is positioned. The prefab must carry a GameObjectProxy.
        /// </summary>
        protected void _OnResourceLoaded(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (instanceObject == null || instanceObject.m_GameObject == null || m_OwnerActor.playerPort == null)
            {
                return;
            }
            m_FlyInstance = instanceObject;
            m_FlyAnimator = instanceObject.m_GameObject.GetComponentInChildren<Animator>();
            int curTime = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_FLY_TIME);
            int totalTime = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_TOTAL_TIME);
            float progress = 0.0f;
            if (totalTime > 0)
            {
                progress = (float)curTime / (float)totalTime;
            }
            progress = Mathf.Max(0.01f, progress); // 进度值不要等于0
            m_FlyAnimator.Play("Fly", -1, progress);
            m_FlyAnimator.Update(progress);
            m_FlyTransform = instanceObject.m_GameObject.GetComponent<GameObjectProxy>().proxy.transform;
        }

        void OnDisConnectedSrv(eYlmConnectorType type)
        {
        }

        void OnSrvReconnectedSucess(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Does the same teardown as OnLeaveState, but checks the owner for null and restores the
        /// skeleton only for the hero. base.Reset runs last.
        /// </summary>
        public override void Reset()
        {

            m_UpdateType = eUpdateType.NoUpdate;

            tickFlyTime = 0;
            currentFlyTime = 0;
            m_FlyAnimator = null;
            m_FlyTransform = null;



            if (m_FlyInstance != null)
            {
                if (m_FlyInstance.m_GameObject != null)
                {
                    m_FlyInstance.m_GameObject.transform.SetParent(null, false);
                }

                Singleton<GameObjectPool>.Instance.DestroyInstance(m_FlyInstance);
                m_FlyInstance = null;
            }

            m_ActorStateComponent.RemoveState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_FLY);

            if (m_OwnerActor != null && m_OwnerActor.playerPort != null)
            {
                m_OwnerActor.playerPort.SetBool("beFly", false);
            }

            if (m_OwnerActor != null && m_OwnerActor.m_bIsHero)
            {
                PlayerActor playerActor = m_OwnerActor as PlayerActor;
                playerActor.SetPlayerSkeleton();

                if (config != null)
                {
                    //开启自动任务
                    AutoTaskMgr.Instance.AutoTask(config.TaskId);
                    config = null;
                }

                NPCHintUI.DisableHPCHint(false);
                Singleton<PerformanceDetector>.Instance.ResetGraphicsQualityMode();

                Singleton<SceneMgr>.Instance.SetFarClipPlane(farClipPlane);
            }
            base.Reset();
        }


        /// <summary>
        /// Keeps m_MountType matching the fly path attribute; a path with no config falls back to
        /// eBird.
        /// </summary>
        void OnModifyHeroIntAttr(int iAttrType, int iOldValue, int iNewValue)
        {
            if(iAttrType == net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FLY_BIRD_PATH_NO)
            {
                var flyBirdConf = taskSys.FindFlyBirdConfByPathId(iNewValue);
                if(flyBirdConf != null)
                {
                    m_MountType = flyBirdConf.MountType;
                }else
                {
                    m_MountType = (int)MountType.eBird;
                }
            }
        }
     
    }
}
