/*
 * Builds player characters in the scene on top of SceneActor: it picks which component set to
 * attach, which skeleton prefab to load, and what text and colour the overhead name label shows.
 * SetPlayerSkeleton works out a numeric skeleton type from the actor's attributes.
 * ChangeToMountedSkeleton and ChangeToDismountedSkeleton shift that number between ranges.
 * GetSkeletonPrefabInfo turns it into prefab paths through a static table, so
 * InitializeSkeletonPrefabInfos must run before any lookup. A static counter shared by every
 * player limits how many non-hero actors use full rather than simplified resources. The hero
 * instance carries a walk destination across a prefab swap with BeforeChangePrefab and
 * AfterChangePrefabs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// A scene actor for a player character. The hero flag set in the constructor decides which
    /// events the instance listens to, which extra components it gets, and whether it exposes a
    /// PlayerController.
    /// </summary>
    [System.Serializable]
    public class PlayerActor : SceneActor
    {
        /// <summary>
        /// Only the hero gets a nav agent, the prefab-change listeners, and the team and country
        /// listeners. Every other player listens for ulong attribute changes instead. Every
        /// instance, hero or not, hooks the name label manager into its own destroy event.
        /// </summary>
        public PlayerActor(bool bIsHero = false, bool bSyncLoad = false)
        {
            type = eActorType.ePlayer;

            m_bIsHero = bIsHero;
            m_bSyncLoad = bSyncLoad;
            if (bIsHero) m_bHasNavAgent = true;

            if (bIsHero)
            {
                ///GameObject结构变换前监听
                SceneActor.BeforeActorChangePrefabEvent.RegisterHandler(BeforeChangePrefab);
                ///GameObject结构变换后监听
                AfterActorChangePrefabEvent.RegisterHandler(AfterChangePrefabs);
                // The team service may be absent. In that case the hero simply never refreshes
                // labels on team changes.
                var teamSys = GameKernel.Get<TeamSys>(EServiceType.TeamSys);
                if (teamSys != null)
                {
                    teamSys.onTeamMemberChangeEvent.RegisterHandler(_OnUpdateTeamNameLabel);
                    teamSys.eventOnTeamMemberLeave.RegisterHandler(_OnUpdateNameLabelByRoleID);
                }

                var countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                if (countrySys != null)
                {
                    CountryRelation countryData = countrySys.GetCountryRelation();
                    if (countryData != null)
                    {
                        // Removing the delegate before adding it means this instance is subscribed
                        // only once to ally changes, even if the same relation object is reached
                        // again.
                        countryData.AllyChangeCallBack -= _OnUpdateVisualNameLabel;
                        countryData.AllyChangeCallBack += _OnUpdateVisualNameLabel;
                    }

                }

            }
            else
            {
                /// 注册角色相关事件
                Attribute.OnModifyUlongAttributeEvent.RegisterHandler(_OnModifyPlayerUlongAttr);
            }

            var manager = UINameLabelManager.GetInstance();
            // Registered for every player so the name label manager can drop this actor's label
            // when the actor is destroyed.
            ActorDestoryEvent.RegisterHandler(manager.OnActorDestroy);
        }

        // 创建角色控制器相关器件（带Player的...BaseComponent）
        public override void RegisterActorComponent()
        {
            // The base components go first. The player-specific ones are then appended in the
            // order below.
            base.RegisterActorComponent();

            // An actor marked as recycled skips the common player component set entirely. The
            // hero-only set below is still evaluated on every call.
            if (!m_bRecycled)
            {
                AddActorComponent(new ActorStateComponent());
                AddActorComponent(new ActorEventComponent());
                AddActorComponent(new CmdQueue());
                AddActorComponent(new ActorActionComponent());
                AddActorComponent(new ActorEffectComponent());
                // The gather component is left out in the skill editor. CheckRemovedActorComponent
                // applies the same mode test to this component type.
                if(GameKernel.m_GameMode != EGameMode.SkillEditor)
                    AddActorComponent(new GatherPlayerActorComponent());
                AddActorComponent(new EquipSuiteActorComponent());
                AddActorComponent(new MoveAreaActorComponent());
                AddActorComponent(new ActorActivityComponent());
                AddActorComponent(new IsFightingActorComponent());
            }

            // Enmity, follow, flying and auto-recover components are attached only to the hero,
            // and never in the skill editor.
            if (m_bIsHero && GameKernel.m_GameMode != EGameMode.SkillEditor)
            {
                AddActorComponent(new EnmityActorComponent());
                AddActorComponent(new FollowActorComponent());
                AddActorComponent(new FlyActorComonent());
                AddActorComponent(new AutoRecoverActorComponent());
            }

        }

        /// <summary>
        /// Returns null for any non-hero actor. For the hero, the PlayerController is looked up on
        /// the GameObject once and then cached. It can still be null while the GameObject is
        /// missing, and the lookup is retried on later reads. Reset clears the cache.
        /// </summary>
        public PlayerController HeroController
        {
            get
            {
                if (m_bIsHero)
                {
                    if (m_heroController == null && gameObject != null)
                    {
                        m_heroController = gameObject.GetComponent<PlayerController>();
                    }
                    return m_heroController;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Puts the player-specific fields back to their field-initialiser values: PK mode ally,
        /// simplified resources on, no saved destination. It does this before handing over to the
        /// base reset.
        /// </summary>
        public override void Reset()
        {
            m_heroController = null;
            PKMode = ENMPKModel.ENM_PK_MODEL_ALLY;
            m_bUsingSimplifiedResource = true;
            m_BeforeChangePrefabDestination = Vector3.zero;
            m_bHavePreDestination = false;

            base.Reset();
        }

        /// <summary>
        /// Gives back this actor's slot in the shared full-resource count. It acts only when the
        /// actor is currently on full resources and the count is positive, so calling it twice
        /// frees at most one slot.
        /// </summary>
        public void DecreaseSimplifiedResourceCount()
        {
            if (!m_bUsingSimplifiedResource && m_nNonSimplifiedActorCount > 0)
            {
                m_nNonSimplifiedActorCount--;
                m_bUsingSimplifiedResource = true;
            }
        }

        /// <summary>
        /// Recomputes whether this actor should use simplified resources and keeps the shared
        /// counter in step. The hero and statuary actors always end up on full resources. Other
        /// players do so only while the count is below the current quality limit. Example: the
        /// limit is 3 and the count is 2, and a non-hero was simplified. The flag turns false, and
        /// the else branch raises the count to 3. The next such actor sees 3 &gt;= 3 and stays
        /// simplified.
        /// </summary>
        public bool UpdateSimplifiedResourceFlag()
        {
            bool bOldFlag = m_bUsingSimplifiedResource;
            // Full resources are assumed first. The limit check below can only switch the flag
            // back to simplified.
            m_bUsingSimplifiedResource = false;

            if (!m_bIsHero && !isStatuaryActor)
            {
                var graphicSettings = Singleton<PerformanceDetector>.Instance.GetCurrentGraphicQualitySettings();
                if (m_nNonSimplifiedActorCount >= graphicSettings.m_nMaxNonSimplifiedActorCount)
                {
                    m_bUsingSimplifiedResource = true;
                }
            }

            // The counter moves only when the flag changes. A change to simplified with a positive
            // count subtracts one; any other change adds one.
            if (m_bUsingSimplifiedResource != bOldFlag)
            {
                if (m_bUsingSimplifiedResource && m_nNonSimplifiedActorCount > 0)
                {
                    m_nNonSimplifiedActorCount--;
                }
                else
                {
                    m_nNonSimplifiedActorCount++;
                }
            }

            return m_bUsingSimplifiedResource;
        }

        /// <summary>
        /// Fallback weapon prefab for a weapon job. Common (unarmed) and any unlisted job get null,
        /// so callers must handle a missing weapon.
        /// </summary>
        public static string GetDefaultWeaponPrefabPath(eEuipJob eJob)
        {
            switch (eJob)
            {
                case eEuipJob.EuipJob_Longsword:
                    {
                        return "Resources/weapon/Player/wp_l_039.prefab";

                    }
                case eEuipJob.EuipJob_Fan:
                    {
                        return "Resources/weapon/Player/wp_f_040.prefab";

                    }
                case eEuipJob.EuipJob_Broadsword:
                    {
                        return "Resources/weapon/Player/wp_x_039.prefab";

                    }
                case eEuipJob.EuipJob_Bow:
                    {
                        return "Resources/weapon/Player/wp_b_007.prefab";

                    }
                case eEuipJob.EuipJob_YinQiang:
                    {
                        return "Resources/weapon/Player/wp_p_039.prefab";

                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Both paths come from the character-type data service, keyed by the same character type.
        /// </summary>
        public static void GetDefaultClothSkinMaterialPath(int iCharType, out string strSkinPath, out string strMaterialPath)
        {
            var characterData = GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
            strSkinPath = characterData.GetDefaultModel(iCharType);
            strMaterialPath = characterData.GetDefaultMaterial(iCharType);
        }

        /// <summary>
        /// A fixed skin and material for the default mount. No argument affects the result.
        /// </summary>
        public static void GetDefaultRideSkinMaterialPath(out string strSkinPath, out string strMaterialPath)
        {
            strSkinPath = "Resources/Actor/Ride/Ri_001/fbx_Ri_M.FBX";
            strMaterialPath = "Resources/Actor/Ride/Ri_001/Materials/ri_001.mat";
        }

        /// <summary>
        /// The gender argument is not read. The prefab depends only on the character type passed to
        /// the character-type data service.
        /// </summary>
        public static string GetDefaultClothPrefabPath(byte bGender, int iCharType)
        {
            var characterData = GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
            return characterData.GetDefaultPrefab(iCharType);
        }

        public static string GetDefaultRidePrefabPath()
        {
            return "Resources/Actor/Ride/Ri_001.prefab";
        }

 
        /// <summary>
        /// The last waypoint of a walk that was interrupted by a prefab swap. It is read only while
        /// m_bHavePreDestination is true.
        /// </summary>
        public UnityEngine.Vector3 m_BeforeChangePrefabDestination;
        /// <summary>
        /// Set by BeforeChangePrefab and cleared by AfterChangePrefabs once the destination has
        /// been handed to the new PlayerController.
        /// </summary>
        public bool m_bHavePreDestination = false;

        /// <summary>
        /// Static table shared by every player, keyed by skeleton type. It is filled by
        /// InitializeSkeletonPrefabInfos. Until that runs, every ordinary lookup in
        /// GetSkeletonPrefabInfo fails.
        /// </summary>
        private static Dictionary<uint, SkeletonPrefabInfo> m_SkeletonPrefabInfoDict = new Dictionary<uint, SkeletonPrefabInfo>();
        
        /// <summary>
        /// Assist actors and family actors ignore the requested type. They build a fresh info from
        /// their own component's prefab path, or return null if that component is not attached. All
        /// other players look the type up in the static table. A missing key logs an error and
        /// returns null.
        /// </summary>
        public override SkeletonPrefabInfo GetSkeletonPrefabInfo(uint nSkeletonType)
        {
            if (m_bIsAssist)
            {
                var acp = GetActorComponent<AssistActorComponent>();
                if (acp != null)
                    return new SkeletonPrefabInfo(acp.resPrefabPath);
                else
                    return null;
            }
            if(m_bIsFamilyGril)
            {
                var acp = GetActorComponent<FamilyYuanZhenGrilComponent>();
                if (acp != null)
                    return new SkeletonPrefabInfo(acp.resPrefabPath);
                else
                    return null;
            }
            SkeletonPrefabInfo prefabInfo = null;
            if (!m_SkeletonPrefabInfoDict.TryGetValue(nSkeletonType, out prefabInfo))
            {
                Debug.Error("在玩家角色中找不到类型为 {0} 的骨骼资源信息。", nSkeletonType);
                return null;
            }
            return prefabInfo;
        }

        // 有一定几率会销毁之后再次请求创建
        public override bool IsFarDistanceRefreshActor()
        {
            bool statuary = false;
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys != null && statuarySys.IsStatuaryActor(this.serialID))
            {
                statuary = true;
            }
            
            return statuary;
        }

        /// <summary>
        /// Shifts an unmounted skeleton number into a mounted range. The felid flag chooses the +70
        /// range over the +50 range. Example: type 3 becomes 73 for a felid mount and 53 otherwise.
        /// If the actor is already mounted, it switches between the two mounted ranges: 53 becomes
        /// 73 for felid, and 73 becomes 53 for non-felid. A type already in the requested range is
        /// left as is.
        /// </summary>
        public void ChangeToMountedSkeleton(bool bIsFelidRideSkeleton)
        {
            if (m_CurrentSkeletonType >= 1u && m_CurrentSkeletonType < 50u)
            {
                if (bIsFelidRideSkeleton)
                {
                    m_CurrentSkeletonType += 70u;
                }
                else
                {
                    m_CurrentSkeletonType += 50u;
                }
            }
            else if (m_CurrentSkeletonType >= 51u && m_CurrentSkeletonType < 70u)
            {
                if (bIsFelidRideSkeleton)
                {
                    // Moves from the +50 range to the +70 range by adding the 20 that separates
                    // them. For example, 55 becomes 75.
                    m_CurrentSkeletonType += 70u - 50u;
                }
            }
            else if (m_CurrentSkeletonType >= 71u && m_CurrentSkeletonType < 83u)
            {
                if (!bIsFelidRideSkeleton)
                {
                    // The addition comes before the subtraction, so the unsigned value never drops
                    // below zero. For example, 73 + 50 - 70 gives 53.
                    m_CurrentSkeletonType = m_CurrentSkeletonType + 50u - 70u;
                }
            }
            else
            {
            
            // Any value outside the three ranges is logged and left unchanged. This covers 0, 50,
            // 70, 83 and above, including the flight values 91–94.
            Debug.Error("角色(ActorID = {0})当前并未在使用非骑乘状态的骨骼资源(CurrentSkeletonType = {1})，无法切换为对应的骑乘状态骨骼资源。",
                serialID, m_CurrentSkeletonType);
            }

        }


        /// <summary>
        /// Reverses either mounted offset. Example: 53 - 50 gives 3, and 73 - 70 gives 3. The
        /// flight values 91–94 and any other number outside 51–69 and 71–82 only log an error and
        /// stay unchanged.
        /// </summary>
        public void ChangeToDismountedSkeleton()
        {
            if (m_CurrentSkeletonType >= 51u && m_CurrentSkeletonType < 70u)
            {
                m_CurrentSkeletonType -= 50u;
            }
            else if (m_CurrentSkeletonType >= 71u && m_CurrentSkeletonType < 83u)
            {
                m_CurrentSkeletonType -= 70u;
            }
            else
            {
                Debug.Error("角色(ActorID = {0})当前并未在使用骑乘状态的骨骼资源(CurrentSkeletonType = {1})，无法切换为对应的非骑乘状态骨骼资源。",
                    serialID, m_CurrentSkeletonType);
            }
        }

        /// <summary>
        /// Maps a weapon job plus gender to the unmounted skeleton enum. Any gender other than male
        /// gets the W variant. The weapon ID is checked only for the common job: a nonzero ID there
        /// is treated as a data error and returns None. An unknown job also logs an error and
        /// returns None.
        /// </summary>
        public static EActorSkeletonType GetUnmountedSkeletonTypeByWeapon(eEuipJob eJob, int nWeaponID, ENMGender eGender)
        {
            switch (eJob)
            {
                case eEuipJob.EuipJob_Common:
                    {
                        if (nWeaponID != 0)
                        {
                            Debug.Error("获取骨骼类型时未指定具体职业，但却错误地配置了武器（ID = {0}）。", nWeaponID);
                            return EActorSkeletonType.None;
                        }
                        else
                        {
                            return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroP1UnarmedM : EActorSkeletonType.P1HeroP1UnarmedW;
                        }
                    }
                case eEuipJob.EuipJob_Longsword:
                    {
                        return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroLongswordM : EActorSkeletonType.P1HeroLongswordW;
                    }
                case eEuipJob.EuipJob_Fan:
                    {
                        return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroFanM : EActorSkeletonType.P1HeroFanW;
                    }
                case eEuipJob.EuipJob_Broadsword:
                    {
                        return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroBroadswordM : EActorSkeletonType.P1HeroBroadswordW;
                    }
                case eEuipJob.EuipJob_Bow:
                    {
                        return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroBowM : EActorSkeletonType.P1HeroBowW;
                    }
                case eEuipJob.EuipJob_YinQiang:
                    {
                        return (eGender == ENMGender.ENM_GENDER_MALE) ? EActorSkeletonType.P1HeroSpearM : EActorSkeletonType.P1HeroSpearW;
                    }
                default:
                    Debug.Error("获取骨骼类型时指定的武器类型'{0}'错误。", eJob.ToString());
                    return EActorSkeletonType.None;
            }
        }

        /// <summary>
        /// Sets m_CurrentSkeletonType from the current attributes, checking in this order: assist
        /// or family actor, temporary transformation, flying mount, then weapon plus optional ride
        /// cloth. Each earlier case returns before the later ones are tried.
        /// </summary>
        public void SetPlayerSkeleton()
        {
            if(m_bIsAssist || m_bIsFamilyGril)
            {
                // Assist and family actors use a fixed type. GetSkeletonPrefabInfo never looks
                // this value up for them, because those actors return their component's prefab
                // first.
                m_CurrentSkeletonType = 199u;
                return;
            }

            #region 尝试使用临时变身外观进行初始化

            int transID = Attribute.GetIntAttribute(EntityAttr.TEMP_TRANS_ID);
            if (transID != 0)
            {
                // The transformation ID is used directly as the skeleton type. This works because
                // InitializeSkeletonPrefabInfos stores each transformation table row under its
                // transID.
                m_CurrentSkeletonType = (uint)transID;
                return;
            }

            #endregion

            #region 否则使用正常人物数据进行初始化

            ENMGender eGender = (ENMGender)Attribute.GetByteAttribute(EntityAttr.BASE_GENDER);
            ENMRideStatus eMount = (ENMRideStatus)Attribute.GetByteAttribute(EntityAttr.BASE_RIDE);

            // While riding, the mount type on the fly component picks 91–94 by gender. With no fly
            // component, or a mount type other than 1 or 2, the method still returns and keeps
            // whatever skeleton type was already set.
            if (eMount == ENMRideStatus.ENM_Ride_Ins)
            {
                var fc = GetActorComponent<FlyActorComonent>();
                if (fc != null)
                {
                    //1步骑2飞行坐骑，和PropsSys中枚举RideType对应
                    if (fc.m_MountType == 1)
                    {
                        if (eGender == ENMGender.ENM_GENDER_MALE)
                            m_CurrentSkeletonType = 91u;
                        else
                            m_CurrentSkeletonType = 92u;
                    }
                    else if (fc.m_MountType == 2)
                    {
                        if (eGender == ENMGender.ENM_GENDER_MALE)
                            m_CurrentSkeletonType = 93u;
                        else
                            m_CurrentSkeletonType = 94u;
                    }
                }
                return;
            }

            eEuipJob eJob = eEuipJob.EuipJob_Common;
            int nWeaponID = Attribute.GetIntAttribute(EntityAttr.BASE_WEAPON);
            // A weapon ID of zero or less leaves the job at common, which produces the unarmed
            // skeleton. Otherwise the job comes from the weapon's equipment record.
            if (nWeaponID > 0)
            {
                ClientEquipBaseInfo info = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)nWeaponID);
                eJob = (eEuipJob)info.Job;
            }
            m_CurrentSkeletonType = (uint)GetUnmountedSkeletonTypeByWeapon(eJob, nWeaponID, eGender);

            int nRideClothID = Attribute.GetIntAttribute(EntityAttr.BASE_RIDE_CLOTH);
            // A ride cloth converts the weapon skeleton to its mounted form. A ride-cloth skeleton
            // type of 1 from the props system selects the felid (+70) range. Any other value
            // selects the +50 range.
            if (nRideClothID > 0)
            {
                int nRideClothIntType = Attribute.GetIntAttribute(EntityAttr.BASE_RIDE_CLOTH_SUBTYPE);
                bool bIsFeildRideSkeleton = (Singleton<GamePropsSys>.Instance.GetRideClothSkeletonType((uint)nRideClothIntType) == 1);
                ChangeToMountedSkeleton(bIsFeildRideSkeleton);
            }

            #endregion
        }

        /// <summary>
        /// Every player actor reports itself as high quality, whatever its resource flag.
        /// </summary>
        public override bool IsHighQuality()
        {
            return true;
        }

        /// <summary>
        /// Hero-only handler for team membership changes. It refreshes the name label of each team
        /// member that the actor manager can currently resolve to a player actor. Members not
        /// present in the scene are skipped.
        /// </summary>
        void _OnUpdateTeamNameLabel()
        {
            List<TeamMemberInfo> listTeam = Singleton<TeamSys>.Instance.GetMyTeam();
            var actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            for (int i = 0; i < listTeam.Count; i++)
            {
                PlayerActor Actor = actorMgr.GetActorByRoleId(listTeam[i].ullRoleID) as PlayerActor;
                if (Actor != null)
                    Actor.SetLabelName();
            }
        }

        /// <summary>
        /// Hero-only handler for ally changes. It recolours every visible name label through the
        /// label manager instead of touching only this actor.
        /// </summary>
        void _OnUpdateVisualNameLabel()
        {
            var managerIns = UINameLabelManager.GetInstance();
            managerIns.SetAllVisualNameLabelColor();
        }

        /// <summary>
        /// Hero-only handler for a member leaving the team. It refreshes that one role's label if
        /// the role is a player actor in the scene.
        /// </summary>
        void _OnUpdateNameLabelByRoleID(ulong roldID)
        {
            var actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            PlayerActor Actor = actorMgr.GetActorByRoleId(roldID) as PlayerActor;
            if (Actor != null)
                Actor.SetLabelName();
        }

        /// <summary>
        /// Registered for non-hero players. Only a change to the death-time attribute triggers a
        /// label refresh; old and new values are ignored, as are all other attribute types.
        /// </summary>
        public void _OnModifyPlayerUlongAttr(int iAttrType, ulong iOldValue, ulong iNewValue)
        {
            switch (iAttrType)
            {
                case EntityAttr.BASE_DEAD_TIME:
                    SetLabelName();        
                    break;                    
            }
        }


        /// <summary>
        /// Fills the static skeleton table. Call it before any GetSkeletonPrefabInfo lookup.
        /// Unmounted weapon skeletons are keyed by enum value. Mounted ones use the literal keys
        /// 51–62 and 71–82 that the mount shift methods work with, plus 91–94 for flight; each
        /// mounted entry carries a body prefab and a ride prefab. The indexer overwrites existing
        /// keys, so calling this again replaces entries instead of throwing.
        /// </summary>
        public static void InitializeSkeletonPrefabInfos()
        {
            #region 枚举相关

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroP1UnarmedM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroP1UnarmedM.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroP1UnarmedW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroUnarmed_W.prefab");
            m_SkeletonPrefabInfoDict[51u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroLongsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroLongsword.prefab");
            m_SkeletonPrefabInfoDict[52u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroLongsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroLongsword.prefab");

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroLongswordM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroLongsword_M.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroLongswordW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroLongsword_W.prefab");
            m_SkeletonPrefabInfoDict[53u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroLongsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroLongsword.prefab");
            m_SkeletonPrefabInfoDict[54u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroLongsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroLongsword.prefab");

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroFanM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroFan_M.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroFanW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroFan_W.prefab");
            m_SkeletonPrefabInfoDict[55u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroFan_M.prefab", 
                    "Resources/Actor/Ride/M_Ri_HeroFan.prefab");
            m_SkeletonPrefabInfoDict[56u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroFan_W.prefab", 
                    "Resources/Actor/Ride/M_Ri_HeroFan.prefab");

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroBowM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroBow_M.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroBowW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroBow_W.prefab");
            m_SkeletonPrefabInfoDict[57u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroBow_M.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroBow.prefab");
            m_SkeletonPrefabInfoDict[58u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroBow_W.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroBow.prefab");

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroBroadswordM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroBroadsword_M.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroBroadswordW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroBroadsword_W.prefab");
            m_SkeletonPrefabInfoDict[59u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroBroadsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroBroadsword.prefab");
            m_SkeletonPrefabInfoDict[60u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroBroadsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroBroadsword.prefab");

            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroSpearM] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/P1HeroSpear_M.prefab");
            m_SkeletonPrefabInfoDict[(uint)EActorSkeletonType.P1HeroSpearW] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/P1HeroSpear_W.prefab");
            m_SkeletonPrefabInfoDict[61u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_P1HeroSpear_M.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroSpear.prefab");
            m_SkeletonPrefabInfoDict[62u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_P1HeroSpear_W.prefab",
                    "Resources/Actor/Ride/M_Ri_HeroSpear.prefab");

            m_SkeletonPrefabInfoDict[71u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroLongsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroUnarmed.prefab");
            m_SkeletonPrefabInfoDict[72u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroLongsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroUnarmed.prefab");

            m_SkeletonPrefabInfoDict[73u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroLongsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroLongsword.prefab");
            m_SkeletonPrefabInfoDict[74u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroLongsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroLongsword.prefab");

            m_SkeletonPrefabInfoDict[75u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroFan_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroFan.prefab");
            m_SkeletonPrefabInfoDict[76u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroFan_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroFan.prefab");

            m_SkeletonPrefabInfoDict[77u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroBow_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab");
            m_SkeletonPrefabInfoDict[78u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroBow_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab");

            m_SkeletonPrefabInfoDict[79u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroBroadsword_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroBroadsword.prefab");
            m_SkeletonPrefabInfoDict[80u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroBroadsword_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroBroadsword.prefab");

            m_SkeletonPrefabInfoDict[81u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Pi_600_HeroSpear_M.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroSpear.prefab");
            m_SkeletonPrefabInfoDict[82u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Pi_600_HeroSpear_W.prefab",
                    "Resources/Actor/Ride/M_Ri_600_HeroSpear.prefab");

            m_SkeletonPrefabInfoDict[91u] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Man/M_Ri_500.prefab", "Resources/Actor/Ride/Ri_500/Ri_500.prefab");
            m_SkeletonPrefabInfoDict[92u] =
                new SkeletonPrefabInfo("Resources/Actor/Player/Woman/M_Ri_500.prefab", "Resources/Actor/Ride/Ri_500/Ri_500.prefab");

            m_SkeletonPrefabInfoDict[93u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Man/M_Ri_500.prefab",
                    "Resources/Actor/Ride/Ri_1039_feima/Ri_1039_feima.prefab");
            m_SkeletonPrefabInfoDict[94u] =
                new SkeletonPrefabInfo(
                    "Resources/Actor/Player/Woman/M_Ri_500.prefab",
                    "Resources/Actor/Ride/Ri_1039_feima/Ri_1039_feima.prefab");

            #endregion

            // Transformation rows are added after the built-in entries. A transID equal to a
            // built-in key therefore replaces it. The data center being null, or the table having
            // no keys, simply leaves only the built-in entries.
            var dataCenter = (IDataCenter) GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                var keyList = dataCenter.GetTableKeys<ClientTransData>(true);
                var tableData = dataCenter.GetBinStringTable<ClientTransData>();
                if (keyList != null && keyList.Count > 0 && tableData != null)
                {
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        var clientTransData = dataCenter.GetTableData<ClientTransData>(keyList[i]) as ClientTransData;

                        var strModelPath = tableData.GetStringByID(clientTransData.transModelId);
                        // Table paths may lack the extension, so ".prefab" is appended when it is
                        // missing. For example, "a/b" becomes "a/b.prefab". A null path is stored
                        // as null, and the later lookup returns an info built from it.
                        if (strModelPath != null && !strModelPath.EndsWith(".prefab"))
                        {
                            strModelPath += ".prefab";
                        }
                        m_SkeletonPrefabInfoDict[(uint) clientTransData.transID] = new SkeletonPrefabInfo(strModelPath);
                    }
                }
            }
        }

        /// <summary>
        /// 是否能够选中该目标
        /// </summary>
        /// <param name="actor"></param>
        /// <returns></returns>
        public override bool CanBeSkillCastingTarget(SceneActor actor)
        {
            // Outside online play every actor is selectable. Online, the PK relation manager
            // decides, with the candidate actor passed first and this player second.
            bool bResult = true;

            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                var pkRelationMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
                
                bResult = pkRelationMgr.IsAttackable(actor, this);
                
            }

            return bResult;
        }

        /// <summary>
        /// Classifies a component for removal. The listed per-player component types, and the
        /// gather component outside the skill editor, yield false. A null component or any other
        /// type yields true.
        /// </summary>
        protected override bool CheckRemovedActorComponent(BaseActorComponent ac)
        {
            bool bIsComponentEssential = true;

            if (ac == null)
                return bIsComponentEssential;

            switch (ac.Type)
            {
                case eActorComponentType.eCmdQueue:
                case eActorComponentType.eActorState:
                case eActorComponentType.eActorEvent:
                case eActorComponentType.eEquipSuiteActor:
                case eActorComponentType.eIsFightingActor:
                case eActorComponentType.eActorAction:
                case eActorComponentType.eActorActivity:
                case eActorComponentType.eActorEffect:
                case eActorComponentType.eBuffActor:
                case eActorComponentType.eMoveAreaActor:
                    {
                        bIsComponentEssential = false;
                    }
                    break;
            }

            if (GameKernel.m_GameMode != EGameMode.SkillEditor && ac.Type == eActorComponentType.eGatherPlayerActor)
            {
                bIsComponentEssential = false;
            }

            return bIsComponentEssential;
        }

        /// <summary>
        /// Acts only in online play. Assist and family actors show a name and a second line taken
        /// from their component. Real players get a realm or country prefix before their name, then
        /// colour, titles, battle-flag or PK colouring. With bCreate false, a real player's path
        /// stops after name and colour. It skips titles, battle-flag handling and the base call.
        /// </summary>
        public override void SetLabelName(bool bCreate = false)
        {
            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                // 天下归心 剧情中假人
                if (m_bIsAssist)
                {
                    NamelabelData stLabelData = new NamelabelData
                    {
                        labelType = NameLabelType.ROLE_NAME,
                        Para = GetActorComponent<AssistActorComponent>().assistName,
                        colorTableID = (int)CheckPlayerNameColor(this)
                    };
                    UINameLabelManager.GetInstance().SetLabelName(this.serialID, stLabelData);

                    NamelabelData officialLabelData = new NamelabelData
                    {
                        labelType = NameLabelType.OFFICIAL_NAME,
                        Para = GetActorComponent<AssistActorComponent>().assistTitleName,
                        colorTableID = (int)CheckPlayerNameColor(this)
                    };
                    UINameLabelManager.GetInstance().SetLabelName(this.serialID, officialLabelData);
                    // A battle-flag state strictly between 0 and the enum's count switches the
                    // label to its battle form. Zero or out-of-range values keep the normal label.
                    int battleFlagState = Attribute.GetByteAttribute(EntityAttr.BASE_BATTLE_FLAG_STATE);
                    if (battleFlagState > 0 && battleFlagState < (int)ENMBattleFlagState.ENM_BATTLEFLAGSTATE_COUNT)
                    {
                        ChangeNameLabelInBattle();
                    }
                }
                else if(m_bIsFamilyGril)
                {
                    NamelabelData stLabelData = new NamelabelData
                    {
                        labelType = NameLabelType.ROLE_NAME,
                        Para = GetActorComponent<FamilyYuanZhenGrilComponent>().GetGrilName(),
                        colorTableID = (int)CheckPlayerNameColor(this)
                    };
                    UINameLabelManager.GetInstance().SetLabelName(this.serialID, stLabelData);

                    NamelabelData officialLabelData = new NamelabelData
                    {
                        labelType = NameLabelType.OFFICIAL_NAME,
                        Para = GetActorComponent<FamilyYuanZhenGrilComponent>().GeHostPreName(),
                        colorTableID = (int)CheckPlayerNameColor(this)
                    };
                    UINameLabelManager.GetInstance().SetLabelName(this.serialID, officialLabelData);
                }
                else
                {
                    // 玩家名字
                    string strFinalName = string.Empty;
                    bool bSetDefaultColor = true;
                    var battleBaseConf = Singleton<WarBattleSystem>.Instance.GetCurBattleBaseConf();
                  
                    //真实区服显示, 展示在国籍区域
                    bool showRealBelongedRealm = false;                    
                    // The real server name is shown only when the current battle config asks for
                    // it and this actor is currently in cross-realm mode. In every other case the
                    // country name is prefixed.
                    if (battleBaseConf != null && battleBaseConf.m_bShowSvrNameInCrossState)
                    {
                        byte currentRealmType = Attribute.GetByteAttribute(EntityAttr.BASE_CURRENT_REALM);
                        if (currentRealmType == (byte)ENMExistMode.CrossRealm)
                            showRealBelongedRealm = true;
                    }

                    // 玩家名字的国家区域
                    if (showRealBelongedRealm)
                    {
                        int realBelongedRealmID = Attribute.GetIntAttribute(EntityAttr.BASE_REAL_BELONGED_REALM_ID);
                        string showName =  TdirUtility.GetTdirNameByID(realBelongedRealmID);
                        // An empty or missing server name adds nothing, so the label is just the
                        // role name. When present, it appears in brackets, for example "[S]"
                        // followed by the name.
                        if (!string.IsNullOrEmpty(showName))
                            strFinalName = strFinalName + ("[" + showName + "]");
                    }
                    else
                    {
                        var actor_country_name = (byte)Attribute.GetByteAttribute(EntityAttr.BASE_COUNTRY);
                        strFinalName += (ActorUtility.GetCountryName((net.ENMCountryID)actor_country_name));
                    }



                    // The base name is always appended last, after whichever prefix was chosen
                    // above.
                    strFinalName += Attribute.GetStringAttribute(EntityAttr.BASE_NAME);

                    NamelabelData stLabelData = new NamelabelData
                    {
                        labelType = NameLabelType.ROLE_NAME,
                        Para = strFinalName,
                    };
                    UINameLabelManager.GetInstance().SetLabelName(this.serialID, stLabelData);

                    // 角色名颜色
                    var flagState = CheckPlayerNameColor(this);
                    UINameLabelManager.GetInstance().SetRoleNameColor((SceneActor)this, flagState, true);

                    // Refreshes triggered by team, ally or death-time events call this without
                    // bCreate. They update only the name text and colour.
                    if (false == bCreate)
                    {
                        return;
                    }

                    //头衔显示
                    if (battleBaseConf == null || !battleBaseConf.m_bTitleShield)
                    {
                        int titleId = Attribute.GetIntAttribute(EntityAttr.BASE_CURRENT_TITLE_ID);
                        var titleMgr = (ITitleManager) GameKernel.Get(EServiceType.TitleManager);
                        titleMgr.SetActiveTitle(titleId, this, false);
                        int officialTitleId = Attribute.GetIntAttribute(EntityAttr.BASE_CURRENT_OFFICALTITLE_ID);
                        titleMgr.SetActiveTitle(officialTitleId, this, true);

                        //南蛮之后的设置
                        var nanSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
                        // For an actor the savage-assault service flags, a head marker is created,
                        // with the leader flag passed through. The title and official labels just
                        // set are then removed.
                        if (nanSys != null && nanSys.IsNanmanKuafu(this))
                        {
                            //南蛮将领
                            nanSys.CreateNanmanSignHeadWearing(this, nanSys.IsNanmanLeader(this));
                            UINameLabelManager.GetInstance().RemoveNameLabel(this.serialID, NameLabelType.TITLE_NAME);
                            UINameLabelManager.GetInstance().RemoveNameLabel(this.serialID, NameLabelType.OFFICIAL_NAME);
                        }
                    }
                    else
                    {
                        ((ITitleManager)GameKernel.Get(EServiceType.TitleManager)).SetActiveTitle(0, this, false);
                        ((ITitleManager)GameKernel.Get(EServiceType.TitleManager)).SetActiveTitle(0, this, true);
                    }
                   
                    // 战场旗帜表现
                    int battleFlagState = Attribute.GetByteAttribute(EntityAttr.BASE_BATTLE_FLAG_STATE);
                    // A battle-flag label takes priority over PK colouring. PK colour is applied
                    // only for colour states above the tint state.
                    if (battleFlagState > 0 && battleFlagState < (int)ENMBattleFlagState.ENM_BATTLEFLAGSTATE_COUNT)
                    {
                        ChangeNameLabelInBattle();
                    }
                    else
                    {
                        // pk状态颜色
                        var curr_pkState = (ENMColorState)Attribute.GetIntAttribute(EntityAttr.BASE_COLOR);
                        if ((int)curr_pkState > (int)ENMColorState.ENM_COLOR_STATE_TINT)
                        {
                            UINameLabelManager.GetInstance().SetRoleNameColor((SceneActor)this, curr_pkState, bSetDefaultColor);
                        }
                    }
                }
                // The base label logic runs for every branch that reaches here. A real-player
                // refresh with bCreate false never reaches it.
                base.SetLabelName();
            }
            
        }
        /// <summary>
        /// Hero-only listener that runs before an actor's GameObject is rebuilt. If the actor
        /// passed in is walking a non-empty path, it saves the last waypoint and stops the walk.
        /// The flag is cleared first, so a stale destination from an earlier swap is never handed
        /// on.
        /// </summary>
        private void BeforeChangePrefab(SceneActor actor)
        {
            if (null == actor || null == actor.gameObject)
            {
                return;
            }

            var moveAction = actor.GetAction<MoveAction>(eActorActionType.eActionMove) as MoveAction;
            var playerCtrler = actor.gameObject.GetComponent<PlayerController>();

            m_bHavePreDestination = false;
            if (moveAction != null && playerCtrler != null)
            {
                if (moveAction.InEffecting())
                {
                    var moveToEvent = moveAction.ActionEvent as MoveToEvent;
                    if (moveToEvent.movePaths.Length > 0)
                    {
                        m_BeforeChangePrefabDestination = moveToEvent.movePaths[moveToEvent.movePaths.Length - 1];
                        m_bHavePreDestination = true;
                        playerCtrler.StopMove(false);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the rebuild. It copies the saved destination onto the new PlayerController
        /// and clears the flag, so it depends on BeforeChangePrefab having run for the same swap.
        /// With no controller, the flag stays set until the next BeforeChangePrefab.
        /// </summary>
        private void AfterChangePrefabs(SceneActor actor)
        {
            if (null == actor || null == actor.gameObject)
            {
                return;
            }

            var playerCtrler = actor.gameObject.GetComponent<PlayerController>();
            if (m_bHavePreDestination && playerCtrler != null)
            {
                playerCtrler.m_BeforeChangePrefabDestination = m_BeforeChangePrefabDestination;
                playerCtrler.m_bHavePreDestination = m_bHavePreDestination;
                m_bHavePreDestination = false;
            }
        }

        /// <summary>
        /// Read-only view of the shared count of non-hero players currently using full resources.
        /// </summary>
        public static int NonSimplifiedActorCount { get { return m_nNonSimplifiedActorCount; } }

        /// <summary>
        /// Static, so it is shared by all player actors. It is changed only by
        /// UpdateSimplifiedResourceFlag and DecreaseSimplifiedResourceCount.
        /// </summary>
        static int m_nNonSimplifiedActorCount = 0;

        /// <summary>
        /// True means this actor uses simplified resources. It starts true and Reset returns it to
        /// true.
        /// </summary>
        public bool m_bUsingSimplifiedResource = true;

        /// <summary>
        /// Starts as ally and is set back to ally by Reset.
        /// </summary>
        public ENMPKModel PKMode = ENMPKModel.ENM_PK_MODEL_ALLY;

        /// <summary>
        /// Cache filled lazily by HeroController for the hero and cleared by Reset.
        /// </summary>
        private PlayerController m_heroController;
    }
}
