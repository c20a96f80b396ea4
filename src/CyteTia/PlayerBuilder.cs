/*
 * Configures each player scene actor as it is built, then finishes setting it up when its
 * GameObject is instantiated. Build names and tags the object and sets facing flags on PlayerPort.
 * It strips PlayerController from non-hero players, adds or removes a NavMeshAgent depending on
 * online mode and hero status, and replays a dead state. Build also registers OnPlayerActorInst
 * and OnPlayerActorUnInst on the actor's stage events. On instantiation the hero gets a
 * controller, guide effects, camera follow and skill bindings, and every player gets full or
 * simplified equipment prefabs. On uninstantiation a player's simplified-resource count is
 * lowered.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Holds no per-actor state: everything Build and the stage handlers touch lives on the
    /// SceneActor passed in, so one shared instance serves every player.
    /// </summary>
    public class PlayerBuilder : IActorBuilder
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        static PlayerBuilder Self;
        /// <summary>
        /// Protected so outside callers must go through GetInstance while subclasses can still
        /// construct.
        /// </summary>
        protected PlayerBuilder()
        {
        }

        public static PlayerBuilder GetInstance()
        {
            if (Self == null)
                Self = new PlayerBuilder();

            return Self;
        }

        /// <summary>
        /// Expects actor to be a PlayerActor, because player is dereferenced without a null check
        /// at the m_bIsHero test.
        /// </summary>
        public void Build(SceneActor actor)
        {
            PlayerActor player = actor as PlayerActor;
            GameObject playerObj = actor.gameObject;

            // Name
            string actorName = actor.Attribute.GetStringAttribute((int)PropertyKey.Property_Name);
            // A missing name attribute gives an empty object name rather than keeping the prefab's
            // name.
            if (actorName != null)
                playerObj.name = actorName;
            else
                playerObj.name = string.Empty;

            PlayerPort comPort = playerObj.GetComponent<PlayerPort>();
            if (comPort != null) // 面向处理
            {
                // Both flags are overwritten for every player that has a PlayerPort, whatever the
                // prefab had set.
                comPort.m_bTurnWhenBeHitted = false; // 默认必需
                comPort.m_bTrunWhenAttack = true; // 默认必需
            }

            // Tag
            if (player.m_bIsHero)
            {
                // The hero keeps a distinct tag, so it skips the "Player" branch further down that
                // writes the stored transform.
                playerObj.tag = "HeroPlayer";
            }
            else
            {
                // Enum ToString yields "Player", which is exactly the tag tested further down, so
                // non-hero players get the stored position, scale and rotation applied.
                playerObj.tag = ePlayerTargetGroup.Player.ToString();
                PlayerController comController = playerObj.GetComponent<PlayerController>();
                if (comController != null)
                {
                    // Destroy takes effect at the end of the frame, so non-hero players never keep
                    // local input handling through PlayerController.
                    GameObject.Destroy(comController);
                }
            }

            // The stage events then drive OnPlayerActorInst and OnPlayerActorUnInst for this
            // actor; registration happens once per Build call.
            player.ActorInstEvent.RegisterHandler(new SceneActorStageEvent(OnPlayerActorInst));
            player.ActorUnInstEvent.RegisterHandler(new SceneActorStageEvent(OnPlayerActorUnInst));


            // 玩家NavMeshAgent出战点处理
            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                if (!player.m_bIsHero)// Npc
                {
                    UnityEngine.NavMeshAgent comAgent = playerObj.GetComponent<UnityEngine.NavMeshAgent>();
                    if (comAgent != null)
                    {
                        // DestroyImmediate removes the agent now rather than at frame end, so
                        // later GetComponent calls in this frame no longer find it.
                        GameObject.DestroyImmediate(comAgent);
                    }
                }
                else // Hero
                {
                    // The hero is moved to its server position, converted through Scene.Get3DPos,
                    // before any agent is created at that spot.
                    playerObj.transform.position = Scene.Get3DPos(player.serverPos, 1000f);

                    UnityEngine.NavMeshAgent comAgent = playerObj.GetComponent<UnityEngine.NavMeshAgent>();
                    if (comAgent == null)
                    {
                        comAgent = playerObj.AddComponent<UnityEngine.NavMeshAgent>();

                        // The move speed attribute is stored in hundredths, e.g. 580 becomes a
                        // speed of 5.8.
                        comAgent.speed = (float)(actor.Attribute.GetIntAttribute((int)PropertyKey.Property_MoveSpeed)) / 100.0f;
                        // These fixed values are set only when the agent is newly added, so an
                        // agent already on the prefab keeps its own settings.
                        comAgent.acceleration = 800.0f;
                        comAgent.angularSpeed = 1080.0f;

                        PlayerController comController = playerObj.GetComponent<PlayerController>();
                        if (comController != null)
                        {
                            // PlayerController otherwise picks up its agent only in Init, so an
                            // agent added afterwards has to be handed over here.
                            comController.navAgent = comAgent;
                        }
                    }
                }
            }

            {
                // Any agent the actor reports is switched on with obstacle avoidance off, so
                // agents pass through each other instead of steering apart.
                if (actor.NavAgent != null)
                {
                    actor.NavAgent.enabled = true;
                    actor.NavAgent.obstacleAvoidanceType = UnityEngine.ObstacleAvoidanceType.NoObstacleAvoidance;
                }


                // Only non-hero players reach this, through the tag set above.
                if (playerObj.CompareTag("Player"))
                { // 战斗内的数据处理
                    UnityEngine.NavMeshAgent navAgent = actor.NavAgent;
                    if (navAgent != null)
                    {
                        // Disabling the agent around the transform writes lets position, scale and
                        // rotation be set directly instead of through the agent.
                        navAgent.enabled = false;
                    }
                    playerObj.transform.position = actor.position;
                    playerObj.transform.localScale = new Vector3(actor.scale, actor.scale, actor.scale);
                    playerObj.transform.eulerAngles = actor.eulerAngles;
                    if (navAgent != null)
                    {
                        navAgent.enabled = true;
                    }
                }
                  
            }

            // 设置一开始就死亡的状态
            if (actor.DeadStatus)
            {
                // An actor already flagged dead when built runs a die action with the network die
                // slot, so it appears dead immediately.
                DieEvent de = actor.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
                de.m_iDieSlot = (int)DIE_TYPE.NET_DIE;
                actor.DoAction(de);
            }

            player.m_bInterruptGather = true; // 被攻击是否打断收集
        }

        void OnPlayerDie(UnityEngine.Object sender, DieEvent de)
        {
        }

        /// <summary>
        /// Runs when the actor's object is instantiated. It places any agent-carrying actor at its
        /// server position, sets up hero-only extras, then picks equipment prefabs unless a
        /// temporary change-model ID is set.
        /// </summary>
        public void OnPlayerActorInst(SceneActor actor)
        {
            PlayerActor player = actor as PlayerActor;
            GameObject playerObj = actor.gameObject;

            // Position is written before the agent is enabled, so the agent starts from the server
            // position.
            if (playerObj != null && actor.NavAgent != null)
            {
                playerObj.transform.position = Scene.Get3DPos(actor.serverPos, 1000f);
                actor.NavAgent.enabled = true;
            }

            if (actor.m_bIsHero) // Hero
            {             
                GameObject actorObj = actor.gameObject;
                PlayerController controller = actorObj.GetComponent<PlayerController>();
                if (null == controller)
                {
                    // AddComponent runs the new controller's Awake at once, which calls its Init.
                    controller = actorObj.AddComponent<PlayerController>();
                }
                byte bViewer = actor.Attribute.GetByteAttribute((int)PropertyKey.Property_Viewer);
                // Skipped when viewing a battle replay, and when a guide effect already exists
                // from an earlier instantiation; only the second load below sets m_GuideEffect.
                if (bViewer != (byte)PlayerViewerType.PlayerViewer_ReplayBattle && null != controller && controller.m_GuideEffect == null)
                {
                    string guideDirectionPath = @"Resources/Effect/Common/foot.prefab";
                    // Loads are asynchronous. Each callback captures actorObj and controller and
                    // parents its instance at the actor's origin with identity rotation and unit
                    // scale.
                    GameKernel.Get<IResourceManager>(EServiceType.ResourceManager).LoadResource(guideDirectionPath, typeof(GameObject),
                        (Object resource, string error, string resourcePath, object customParam) =>
                        {
                            if (resource != null)
                            {
                                GameObject guideDir = GameObject.Instantiate (resource) as GameObject;
                                if (guideDir != null)
                                {
                                    guideDir.transform.SetParent(actorObj.transform, false);
                                    guideDir.transform.localPosition = Vector3.zero;
                                    guideDir.transform.localRotation = Quaternion.identity;
                                    guideDir.transform.localScale = Vector3.one;
                                    // The first prefab becomes the controller's direction effect.
                                    controller.m_dirctionEffect = guideDir.transform;
                                }
                            }
                        }, null, true);

                    string guideDirectionPath2 = @"Resources/Effect/Common/foot_direct.prefab";
                    GameKernel.Get<IResourceManager>(EServiceType.ResourceManager).LoadResource(guideDirectionPath2, typeof(GameObject),
                        (Object resource, string error, string resourcePath, object customParam) =>
                        {
                            if (resource != null)
                            {
                                GameObject guideDir = GameObject.Instantiate (resource) as GameObject;
                                if (guideDir != null)
                                {
                                    guideDir.transform.SetParent(actorObj.transform, false);
                                    guideDir.transform.localPosition = Vector3.zero;
                                    guideDir.transform.localRotation = Quaternion.identity;
                                    guideDir.transform.localScale = Vector3.one;
                                    IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
                                    // The second prefab is the guide effect. It is hidden unless a
                                    // dungeon guide is running; with no dungeon manager it stays
                                    // active.
                                    if (null != dungeonMgr && !dungeonMgr.IsGuiding())
                                    {
                                        guideDir.SetActive(false);
                                    }
                                    controller.m_GuideEffect = guideDir.transform;
                                }
                            }
                        }, null, true);
                }

                Camera mainCamera = Camera.main;
                if (mainCamera != null)
                {
                    // Expects the main camera to carry ThirdPersonFreeCamera, since gameFreeCam is
                    // used without a null check.
                    ThirdPersonFreeCamera gameFreeCam = mainCamera.GetComponent<ThirdPersonFreeCamera>();
                    gameFreeCam.Follow = playerObj;
                    gameFreeCam.UpdateCamera();
                }

                // 关闭菊花等待窗口
                IUISys iUiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (iUiSys != null)
                {
                    iUiSys.DestroyUI(UIID.UIID_LoadingWnd, false);
                }

                // Searches the whole scene and rebinds every TriggerSkill to this hero each time
                // the hero is instantiated.
                foreach (TriggerSkill skill in GameObject.FindObjectsOfType<TriggerSkill>())
                {
                    skill.BindHero(player);
                }
            }
            // 更新主角皮肤监听
            bool useSimplifiedResource = player.UpdateSimplifiedResourceFlag();

            // change model模式处理
            if (actor.Attribute.GetIntAttribute((int)PropertyKey.Property_TmpChangeModelID) == 0)
            {
                // Prefabs are changed only while the temporary change-model attribute reads zero.
                PlayerPort playerPort = actor.playerPort;

                // 更换预制物 -- 由于此时角色未实例化 只能调用直接处理的方法
                if (!useSimplifiedResource)
                {
                    // Full resources: weapon, then cloth by type, LOD level and gender, then ride
                    // skin when the skeleton type allows it.
                    playerPort.ChangeWeaponPrefab(0, actor.Attribute.GetIntAttribute((int)PropertyKey.Property_WeaponPrefabID));
                    int clothType = actor.Attribute.GetIntAttribute((int)PropertyKey.Property_ClothTypeID);
                    byte gender = actor.Attribute.GetByteAttribute((int)PropertyKey.Property_Gender);
                    playerPort.ChangeClothPrefab(clothType, actor.Attribute.GetIntAttribute((int)PropertyKey.Property_EquipLODLevel), gender, actor);
                    // 加载骑乘皮肤资源
                    bool isCanSkinBase = actor.CanChangeRideSkinSkeletonType();
                    if (isCanSkinBase)
                    {
                        playerPort.ChangeRidePrefab(actor, 0, 0);
                    }
                }
                else
                {
                    int weaponPrefabID = actor.Attribute.GetIntAttribute((int)PropertyKey.Property_WeaponPrefabID);
                    eEuipJob itemJob = eEuipJob.EuipJob_Common;
                    // Simplified resources get only the default weapon for the weapon's job; an ID
                    // of zero or less keeps the common job. itemAttr is read without a null check,
                    // so a positive ID must resolve to equipment info.
                    if (weaponPrefabID > 0)
                    {
                        ClientEquipBaseInfo itemAttr = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)weaponPrefabID);
                        itemJob = (eEuipJob)itemAttr.Job;
                    }

                    playerPort.ChangeToDefaultWeaponPrefab(0, itemJob);
                }
            }
        }

        /// <summary>
        /// Actors that are not PlayerActor are ignored; for players it only decrements the
        /// simplified-resource count.
        /// </summary>
        public void OnPlayerActorUnInst(SceneActor actor)
        {
            // 此时GameObject不为空，但在销毁阶段，所以不在OnPlayerActorUnInst中设置GameObject状态，而在Actor相关GameObject销毁事件中做处理
            PlayerActor player = actor as PlayerActor;
            if (player != null)
            {
                player.DecreaseSimplifiedResourceCount();
            }
        }
    }

    /// <summary>
    /// Empty subclass of InstanceObject that adds no members.
    /// </summary>
    public class ActorInstance : InstanceObject
    {
    }
}
