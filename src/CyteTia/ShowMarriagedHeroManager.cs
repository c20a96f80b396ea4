/*
 * Shows two characters side by side in a UI avatar view: a main character and a spouse, each
 * described by weapon, cloth, gender, body type and star suite values that are set from outside.
 * SetInitData has to run before StartShowHero, because Awake zeroes the appearance fields and
 * Start does nothing. ShowHero requests both models at once, and each model lands in its own
 * handler. That handler replaces the slot's earlier model, mirrors its position around a shared
 * point using the spacing values, strips gameplay components, dresses it from the stored fields
 * and starts its suite effect. Each slot keeps its own instance, rotation and effect context, and
 * OnDestroy releases both slots.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;
using System;
using UnityEngine.UI;
namespace CyteTia
{
    public class ShowMarriagedHeroManager : MonoBehaviour {
        
        public RawImage avatarRawImage;
        public Camera avatarCamera;
        public GameObject hero_parent;
        public AvatarDrag m_drag;

        /// <summary>
        /// Main character slot: the current model, the rotation carried over between rebuilds, and
        /// its running suite effect.
        /// </summary>
        ActorInstance m_HeroInstance = null;
        Quaternion m_LastRotation;
        StarSuiteEffectContext m_StarSuiteEffectContext = null;
        
        /// <summary>
        /// Spouse slot, kept apart from the main slot so the two models can be replaced
        /// independently.
        /// </summary>
        ActorInstance m_HeroInstance2 = null;
        Quaternion m_LastRotation2;
        StarSuiteEffectContext m_StarSuiteEffectContext2 = null;

        //角色参数
        public int m_iWeaponID;         //武器 
        public int m_iClothID;          //衣服
        public byte m_bGender;          //性别
        public int m_iCharType;         //体型
        public int m_iStartSuiteID;     //大法阵
        //副角2参数
        public int m_iWeaponID2;         //武器 
        public int m_iClothID2;          //衣服
        public byte m_bGender2;          //性别
        public int m_iCharType2;         //体型
        public int m_iStartSuiteID2;     //大法阵
        
        /// <summary>
        /// Spacing values: m_iJiange moves the two models apart along x and m_iQianhou along z, in
        /// opposite directions for each slot.
        /// </summary>
        public int m_iJiange;
        public int m_iQianhou;
        #region 初始化
        private void Awake()
        {
            // Only the appearance fields are cleared here; the suite IDs and spacing keep their
            // serialized values until SetInitData runs.
            m_iWeaponID = 0;
            m_iClothID = 0;
            m_bGender = 0;
            m_iCharType = 0;
            m_iWeaponID2 = 0;
            m_iClothID2 = 0;
            m_bGender2 = 0;
            m_iCharType2 = 0;
        }
        void Start()
        {
            
        }
        //初始化参数
        public void SetInitData(int iWeaponID,int iClothID,byte bGender,int iCharType,int iStarSuiteID,
                    int iWeaponID2, int iClothID2, byte bGender2, int iCharType2,int iStarSuiteID2,
                    int iJiange,int iQianhou)
        {
            // Nothing is built here. The values are read when StartShowHero runs and again inside
            // each creation handler, so calling this again only affects the next rebuild.
            m_iWeaponID = iWeaponID;                    //武器 
            m_iClothID = iClothID;                      //衣服
            m_bGender = bGender;                        //性别
            m_iCharType = iCharType;                    //体型
            m_iStartSuiteID = iStarSuiteID;             //大法阵

            m_iWeaponID2 = iWeaponID2;                  //武器 
            m_iClothID2 = iClothID2;                    //衣服
            m_bGender2 = bGender2;                      //性别
            m_iCharType2 = iCharType2;                  //体型
            m_iStartSuiteID2 = iStarSuiteID2;           //大法阵
            
            m_iJiange = iJiange;
            m_iQianhou = iQianhou;
        }

        //开始显示角色
        public void StartShowHero()
        {
            UI_Utl.SetAvatarRenderTexture(this.avatarRawImage, this.avatarCamera);
            
            // Both rotations start at identity, so the first models face the default way; later
            // rebuilds keep whatever rotation the replaced model had.
            m_LastRotation = Quaternion.identity;
            m_LastRotation2 = Quaternion.identity;
            ShowHero();
        }
        #endregion
        void OnDestroy()
        {
            hero_parent = null;
            m_drag = null;
            if (m_StarSuiteEffectContext != null) 
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
            }
            m_StarSuiteEffectContext = null;
            // Each model goes back to the actor manager that built it; the two slots are released
            // separately because either one may be missing.
            if (m_HeroInstance != null)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                {
                    actorManager.DestroySimpleActorInstance(m_HeroInstance);   
                }
            }
            if (m_HeroInstance2 != null)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                {
                    actorManager.DestroySimpleActorInstance(m_HeroInstance2);
                }
            }
            if (m_StarSuiteEffectContext2 != null)
            {
                m_StarSuiteEffectContext2.UnExecuteEffect();
                m_StarSuiteEffectContext2 = null;
            }
        }
        #region 主副二角解析座位
        public void ShowHero()
        {
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            // The hero player serves only as the source of skeleton prefab info and as
            // customParam; the appearance comes from the stored fields, not from its attributes.
            PlayerActor playerActor = actorManager.GetHeroPlayer();
            
            // 获取英雄武器物品ID

            #region 创建角色
            eEuipJob ejob = eEuipJob.EuipJob_Common;
            int itemId = m_iWeaponID;
            // A weapon ID of 0 or less leaves the job at EuipJob_Common and skips the props
            // lookup.
            if (itemId > 0){
                ClientEquipBaseInfo equipBaseInfo = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsEquipBaseAttrByItemID((uint)itemId);
                ejob = (eEuipJob)equipBaseInfo.Job;
            }
            byte gender = m_bGender;
            
            int typeId = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(ejob, itemId, (net.ENMGender)gender);
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo = playerActor.GetSkeletonPrefabInfo((uint)typeId);

            string resourcePath = skeletonPrefabInfo.m_strHumanoidPrefabPath;
            // Both requests go out back to back and complete independently, so this method does
            // not fix the order in which the two handlers run.
            actorManager.CreateSimpleActorInstance(resourcePath, eActorType.ePlayer, false, new InitializeInstanceCallback(this._OnAvatarCreated), new ReuseInstanceCallback(this._OnAvatarCreated), playerActor);
            #endregion
            #region 创建配偶角色
            // The job is reset before the spouse lookup, so the main character's job does not
            // carry over when the spouse has no weapon.
            ejob = eEuipJob.EuipJob_Common;
            itemId = m_iWeaponID2;
            if (itemId > 0)
            {
                ClientEquipBaseInfo equipBaseInfo = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsEquipBaseAttrByItemID((uint)itemId);
                ejob = (eEuipJob)equipBaseInfo.Job;
            }
            gender = m_bGender2;

            int typeId1 = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(ejob, itemId, (net.ENMGender)gender);
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo1 = playerActor.GetSkeletonPrefabInfo((uint)typeId1);

            string resourcePath1 = skeletonPrefabInfo1.m_strHumanoidPrefabPath;
            // The spouse uses its own handler so that its model fills the second slot.
            actorManager.CreateSimpleActorInstance(resourcePath1, eActorType.ePlayer, false, new InitializeInstanceCallback(this._OnAvatarCreated2), new ReuseInstanceCallback(this._OnAvatarCreated2), playerActor);
            #endregion
        }
        /// <summary>
        /// Completion handler for the spouse model. It takes the same steps as the main handler,
        /// but with the second slot's fields and the positive offset.
        /// </summary>
        void _OnAvatarCreated2(InstanceObject instanceObject, string error, string resourcePath, object customParam)
        {
            ActorInstance actorInstance = instanceObject as ActorInstance;
            if (actorInstance == null || actorInstance.m_GameObject == null)
            {
                if (error != null)
                    Debug.Error(error);
                return;
            }
            actorInstance.m_GameObject.SetActive(true);
            // The spouse's effect is undone before its old model is dropped.
            StopSuiteEffect(m_StarSuiteEffectContext2);
            if (m_HeroInstance2 != null)
            {
                m_LastRotation2 = m_HeroInstance2.m_GameObject.transform.localRotation;
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                actorManager.DestroySimpleActorInstance(m_HeroInstance2);
                m_HeroInstance2 = null;
            }
            PlayerActor playerActor = customParam as PlayerActor;
            // customParam only has to be a PlayerActor here; the dressing below uses the stored
            // spouse fields, not its attributes.
            if (playerActor == null)
                return;
            m_HeroInstance2 = actorInstance;
            Transform t = m_HeroInstance2.m_GameObject.transform;
            t.SetParent(hero_parent.transform);
            t.position = Vector3.zero;
            t.localScale = new Vector3(50f, 50f, 50f);
            // Example: with m_iJiange 20 and m_iQianhou 5, the spouse sits at (100030, 100000,
            // 100005) and the main character at (99990, 100000, 99995). That puts them 40 apart on
            // x and 10 apart on z, around the base point (100010, 100000, 100000).
            t.localPosition = new Vector3(100010f + m_iJiange, 100000f, 100000f+m_iQianhou);
            t.localRotation = m_LastRotation2;

            // destroy navmesh agent
            NavMeshAgent navMeshAgent = t.GetComponent<NavMeshAgent>();
            // This is the same stripping as in the main handler: the gameplay components are
            // removed, and the port is kept and reset for dressing.
            if (navMeshAgent != null)
            {
                UnityEngine.Object.Destroy(navMeshAgent);
            }

            // destroy capsulecollider
            CapsuleCollider capsulecollider = t.GetComponent<CapsuleCollider>();
            if (capsulecollider != null)
            {
                UnityEngine.Object.Destroy(capsulecollider);
            }

            // destroy skilldirector
            SkillDirector skillDirector = t.GetComponent<SkillDirector>();
            if (skillDirector != null)
            {
                UnityEngine.Object.Destroy(skillDirector);
            }

            // destroy sound object
            AkGameObj avatar = t.GetComponent<AkGameObj>();
            if (avatar != null)
            {
                UnityEngine.Object.Destroy(avatar);
            }

            // destroy playercontroller
            PlayerController playerController = t.GetComponent<PlayerController>();
            if (playerController != null)
            {
                UnityEngine.Object.Destroy(playerController);
            }

            // destroy weapne and model
            PlayerPort playerPort = t.GetComponent<PlayerPort>();
            if (playerPort != null)
            {
                playerPort.Initialize(null, false, false);
            }

            Transform transPointLight = t.transform.Find("Point01/DM_Light");
            if (transPointLight != null)
            {
                transPointLight.gameObject.SetActive(false);
            }
            // Both handlers set the drag target, so the drag helper controls whichever model
            // finishes last.
            m_drag.m_kTarget = m_HeroInstance2.m_GameObject;

            if (playerPort != null)
            {
                int weaponId = m_iWeaponID2;
                playerPort.ChangeWeaponPrefab(0, weaponId);

                int clothId = m_iClothID2;
                byte gender = m_bGender2;
                int charType = m_iCharType2;
                playerPort.ChangeClothPrefab(clothId, charType, gender);
            }
            //suit effect
            eEuipJob ejob = eEuipJob.EuipJob_Common;
            int itemId = m_iWeaponID2;
            // The job is worked out again from the spouse weapon, because the suite effect needs
            // it and ShowHero's local value is gone.
            if (itemId > 0)
            {
                ClientEquipBaseInfo equipBaseInfo = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsEquipBaseAttrByItemID((uint)itemId);
                ejob = (eEuipJob)equipBaseInfo.Job;
            }
            // A suite ID of -1 means unknown. The lookup takes the local hero's current star suite
            // ID and stores it in the field, so a later rebuild reuses it unless it is still -1.
            if (m_iStartSuiteID2 == -1)
            {
                //没有收到对方的信息，重新查询一次
                SceneActor pHero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                if (pHero != null)
                {
                    EquipSuiteActorComponent pSuiteComp = pHero.GetActorComponent<EquipSuiteActorComponent>();
                    if (pSuiteComp != null)
                    {
                        m_iStartSuiteID2 = pSuiteComp.starSuiteId;
                    }
                }
            }
            // The effect is driven by the explicit job, suite ID and gender rather than by the
            // actor's own data.
            m_StarSuiteEffectContext2 = PlayOtherHeroSuiteEffect(m_HeroInstance2,ejob,m_iStartSuiteID2,m_bGender2);
        }
        /// <summary>
        /// Completion handler for the main model. It mirrors the spouse handler with the first
        /// slot's fields and the negative offset, and it does not look up a missing suite ID.
        /// </summary>
        void _OnAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object customParam)
        {
            ActorInstance actorInstance = instanceObject as ActorInstance;
            if (actorInstance == null || actorInstance.m_GameObject == null)
            {
                if (error != null)
                    Debug.Error(error);
                return;
            }
            actorInstance.m_GameObject.SetActive(true);
            StopSuiteEffect(m_StarSuiteEffectContext);
            if (m_HeroInstance != null)
            {
                m_LastRotation = m_HeroInstance.m_GameObject.transform.localRotation;
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                actorManager.DestroySimpleActorInstance(m_HeroInstance);  
                m_HeroInstance = null;
            }
            PlayerActor playerActor = customParam as PlayerActor;
            if (playerActor == null)
                return;
            m_HeroInstance = actorInstance;
            Transform t = m_HeroInstance.m_GameObject.transform;
            t.SetParent(hero_parent.transform);
            t.position = Vector3.zero;
            t.localScale = new Vector3(50f, 50f, 50f);
            // Subtracting the spacing places the main character on the opposite side of the base
            // point from the spouse.
            t.localPosition = new Vector3(100010f-m_iJiange, 100000f, 100000f-m_iQianhou);
            t.localRotation = m_LastRotation;

            // destroy navmesh agent
            NavMeshAgent navMeshAgent = t.GetComponent<NavMeshAgent>();
            if (navMeshAgent != null)
            {
                UnityEngine.Object.Destroy(navMeshAgent);
            }

            // destroy capsulecollider
            CapsuleCollider capsulecollider = t.GetComponent<CapsuleCollider>();
            if (capsulecollider != null)
            {
                UnityEngine.Object.Destroy(capsulecollider);
            }

            // destroy skilldirector
            SkillDirector skillDirector = t.GetComponent<SkillDirector>();
            if (skillDirector != null)
            {
                UnityEngine.Object.Destroy(skillDirector);
            }

            // destroy sound object
            AkGameObj avatar = t.GetComponent<AkGameObj>();
            if (avatar != null)
            {
                UnityEngine.Object.Destroy(avatar);
            }

            // destroy playercontroller
            PlayerController playerController = t.GetComponent<PlayerController>();
            if (playerController != null)
            {
                UnityEngine.Object.Destroy(playerController);
            }

            // destroy weapne and model
            PlayerPort playerPort = t.GetComponent<PlayerPort>();
            if (playerPort != null)
            {
                playerPort.Initialize(null, false, false);
            }

            Transform transPointLight = t.transform.Find("Point01/DM_Light");
            if (transPointLight != null)
            {
                transPointLight.gameObject.SetActive(false);
            }
            m_drag.m_kTarget = m_HeroInstance.m_GameObject;

            if (playerPort != null)
            {
                // Dressing uses the stored main fields: the weapon goes into port slot 0, then the
                // cloth is applied with body type and gender.
                int weaponId = m_iWeaponID;
                playerPort.ChangeWeaponPrefab(0, weaponId);

                int clothId = m_iClothID;
                byte gender = m_bGender;
                int charType = m_iCharType;
                playerPort.ChangeClothPrefab(clothId, charType, gender);
            }
            //suit effect
            eEuipJob ejob = eEuipJob.EuipJob_Common;
            int itemId = m_iWeaponID;
            if (itemId > 0)
            {
                ClientEquipBaseInfo equipBaseInfo = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsEquipBaseAttrByItemID((uint)itemId);
                ejob = (eEuipJob)equipBaseInfo.Job;
            }
            // The job is worked out again from the main weapon; the suite ID is passed as stored,
            // including -1.
            m_StarSuiteEffectContext = PlayOtherHeroSuiteEffect(m_HeroInstance,ejob,m_iStartSuiteID,m_bGender);
        }
        #endregion
        /// <summary>
        /// Wraps the suite service for a character described by explicit values; it returns null
        /// when the service is absent. The byte gender fields widen to the int parameter.
        /// </summary>
        StarSuiteEffectContext PlayOtherHeroSuiteEffect(ActorInstance instance, eEuipJob ejob, int starSuiteId, int gender)
        {
            var suiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (suiteSys != null)
                return suiteSys.PlayOtherActorSuiteEffectInUI(instance.m_GameObject, ejob, starSuiteId, gender);
            else
                return null;
        }
        /// <summary>
        /// Undoes the given effect context, if there is one.
        /// </summary>
        void StopSuiteEffect(StarSuiteEffectContext instance)
        {
            if (instance != null)
            {
                instance.UnExecuteEffect();
                instance = null;
            }
        }
    }
}
