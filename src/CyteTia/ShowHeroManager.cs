/*
 * Shows the local hero player as a 3D model in a UI avatar view. Start binds the camera to the raw
 * image and calls ShowHero, which picks a skeleton prefab from the hero's weapon and gender and
 * asks the actor manager to build it. The build finishes in _OnAvatarCreated, which replaces any
 * earlier model, strips gameplay components, dresses the new one and starts its suite effect. The
 * current model, its rotation and its effect context are shared state: each rebuild carries the
 * old rotation over, and OnDestroy undoes the effect and hands the model back to the actor
 * manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.Framework;
namespace CyteTia
{
    public class ShowHeroManager : MonoBehaviour {
        public RawImage avatarRawImage;
        public Camera avatarCamera;
        public GameObject hero_parent;
        public AvatarDrag m_drag;
        
        /// <summary>
        /// Model currently on show; it is replaced on each rebuild and handed back to the actor
        /// manager in OnDestroy.
        /// </summary>
        ActorInstance m_HeroInstance = null;
        /// <summary>
        /// Rotation copied from the outgoing model so the replacement faces the same way; it stays
        /// identity until a model has been replaced.
        /// </summary>
        Quaternion m_LastRotation;
        /// <summary>
        /// Effect started for the current model; it is undone before the model changes and when
        /// this component is destroyed.
        /// </summary>
        StarSuiteEffectContext m_StarSuiteEffectContext = null;
        // Use this for initialization
        void Start ()
        {
            UI_Utl.SetAvatarRenderTexture(this.avatarRawImage, this.avatarCamera);

            m_LastRotation = Quaternion.identity;
            // ShowHero only requests the model; it appears later, when _OnAvatarCreated runs.
            ShowHero();
        }
        void OnDestroy()
        {
            hero_parent = null;
            m_drag = null;
            if (m_StarSuiteEffectContext != null) 
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
            }
            m_StarSuiteEffectContext = null;
            if (m_HeroInstance != null)
            {
                // The instance was built by the actor manager, so it is handed back there rather
                // than destroyed directly.
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                {
                    actorManager.DestroySimpleActorInstance(m_HeroInstance);   
                }
            }
        }
        public void ShowHero()
        {
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            PlayerActor playerActor = actorManager.GetHeroPlayer();
            // 获取英雄武器物品ID
            eEuipJob ejob = eEuipJob.EuipJob_Common;
            // The job defaults to common; a weapon item ID of 0 or less skips the props lookup, so
            // an unarmed hero keeps EuipJob_Common.
            int itemId = playerActor.Attribute.GetIntAttribute((int)EntityAttributeEnum.MAX_WEAPON_ID);
            if (itemId > 0){
                ClientEquipBaseInfo equipBaseInfo = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsEquipBaseAttrByItemID((uint)itemId);
                ejob = (eEuipJob)equipBaseInfo.Job;
            }
            byte gender = playerActor.Attribute.GetByteAttribute((int)net.EntityAttributeDef.ATTUIBUTE_TYPE_GENDER);
            
            // Job, weapon ID and gender together choose the skeleton type, and that type's
            // humanoid prefab path is the resource to load.
            int typeId = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(ejob, itemId, (net.ENMGender)gender);
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo = playerActor.GetSkeletonPrefabInfo((uint)typeId);

            string resourcePath = skeletonPrefabInfo.m_strHumanoidPrefabPath;
            // The same handler serves both a fresh instance and a reused one, and the hero player
            // rides along as customParam for dressing the model later.
            actorManager.CreateSimpleActorInstance(resourcePath, eActorType.ePlayer, false, new InitializeInstanceCallback(this._OnAvatarCreated), new ReuseInstanceCallback(this._OnAvatarCreated), playerActor);
        }
        /// <summary>
        /// Completion handler for CreateSimpleActorInstance; it may run after this component has
        /// already been destroyed.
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
            // Unity's overloaded equality makes a destroyed MonoBehaviour compare equal to null,
            // so a model that arrives after destruction is given back to the actor manager instead
            // of being shown.
            if (this == null)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorManager != null)
                    actorManager.DestroySimpleActorInstance(actorInstance);
                return;
            }
            actorInstance.m_GameObject.SetActive(true);
            // The old effect is stopped before the old model is destroyed, since that effect was
            // started on the old model.
            StopSuiteEffect();
            if (m_HeroInstance != null)
            {
                // The rotation is saved before the destroy so the new model can take it over once
                // it is placed.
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
            // The model is scaled up 50 times and set at a fixed local offset from hero_parent;
            // the marriage view shifts the same x base of 100010 by its spacing values.
            t.localScale = new Vector3(50f, 50f, 50f);
            t.localPosition = new Vector3(100010f, 100000f, 100000f);
            t.localRotation = m_LastRotation;

            // destroy navmesh agent
            NavMeshAgent navMeshAgent = t.GetComponent<NavMeshAgent>();
            // The model is built as an ePlayer actor, so its navigation, collision, skill, sound
            // and controller components are removed here.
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
                // The port is reset rather than removed, because the code below uses it again to
                // attach the hero's weapon and clothing.
                playerPort.Initialize(null, false, false);
            }

            Transform transPointLight = t.transform.Find("Point01/DM_Light");
            if (transPointLight != null)
            {
                transPointLight.gameObject.SetActive(false);
            }
            // The drag helper now targets the new model.
            m_drag.m_kTarget = m_HeroInstance.m_GameObject;

            if (playerPort != null)
            {
                int weaponId = playerActor.Attribute.GetIntAttribute((int)EntityAttributeEnum.MAX_WEAPON_ID);
                // Weapon, cloth, gender and body type are read from the live attributes at this
                // point, not at the time ShowHero ran.
                playerPort.ChangeWeaponPrefab(0, weaponId);

                int clothId = playerActor.Attribute.GetIntAttribute((int)EntityAttributeEnum.MAX_EQUIP_ID);
                byte gender = playerActor.Attribute.GetByteAttribute((int)net.EntityAttributeDef.ATTUIBUTE_TYPE_GENDER);
                int charType = playerActor.Attribute.GetIntAttribute((int)net.EntityAttributeDef.ATTUIBUTE_TYPE_CHAR_TYPE);
                playerPort.ChangeClothPrefab(clothId, charType, gender);
            }
            //suit effect
            m_StarSuiteEffectContext = PlaySuiteEffect();
        }
        StarSuiteEffectContext PlaySuiteEffect()
        {
            var suiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            // Returns null when the suite service is absent, and in that case there is nothing to
            // undo later.
            if (suiteSys != null)
                return suiteSys.PlayHeroSuiteEffectInUI(m_HeroInstance.m_GameObject);
            else
                return null;
        }
        void StopSuiteEffect()
        {
            if (m_StarSuiteEffectContext != null)
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
                m_StarSuiteEffectContext = null;
            }
        }
    }
}
