/*
 * Builds a two-model fashion preview. On Awake it asks the actor manager to create a male and a
 * female copy of the hero's skeleton, and each finished copy is parented under m_ActorCamera,
 * whose output is bound to ActorAvatarRawImage. Each copy loses its gameplay components and is
 * dressed in the hero's current weapon and clothing. After two load callbacks, the model whose
 * gender differs from the hero's is hidden. ChangeHeroCloth later picks the visible model from the
 * clothing item's gender and swaps its clothing, and OnDestroy hands both instances back to the
 * actor manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FashionShopUI : MonoBehaviour
    {
        #region DataMember
        public Camera m_ActorCamera;

        public AvatarDrag m_ActorAvatarDrag;
        
        //RawImage
        public RawImage ActorAvatarRawImage;

        private ActorInstance m_MaleInstance;
        private ActorInstance m_FemaleInstance;

        /// <summary>
        /// Counts load callbacks that passed OnAvartarCreated's null checks. It is never reset, so
        /// CheckCounter hides the same model again on every later callback.
        /// </summary>
        private int m_LoadCounter = 0;

        /// <summary>
        /// Starts at 180 degrees about Y. When a model is replaced, its local rotation is saved
        /// here for the replacement, and every new model of either gender takes this rotation.
        /// </summary>
        private Quaternion m_LastRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);

        /// <summary>
        /// The gender whose model CheckCounter hides: the opposite of the hero's sex.
        /// </summary>
        private net.ENMGender m_InitHideActor;

#endregion
        private void Awake()
        {
            _InitUI();
        }

        private void OnDestroy()
        {
            // Instances are only released while the actor manager is reachable, and each field is
            // cleared right after its instance is handed back.
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMgr)
            {
                if (null != m_MaleInstance)
                {
                    actorMgr.DestroySimpleActorInstance(m_MaleInstance);

                    m_MaleInstance = null;
                }

                if (null != m_FemaleInstance)
                {
                    actorMgr.DestroySimpleActorInstance(m_FemaleInstance);

                    m_FemaleInstance = null;
                }
            }

            m_ActorCamera = null;
        }

        public void ChangeHeroCloth(uint iClothID)
        {
            var hero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();

            var iconNode = GamePropsSys.Instance.GetPropsEquipBaseAttrByItemID(iClothID);

            if (null == iconNode)
            {
                Debug.Error("找不到时装信息：" + iClothID);
                return; 
            }

            GameObject prefabModel = null;
            // Item gender 1 shows the male model and 2 the female one. Both instance fields must
            // already be set, which holds once both load callbacks have run.
            if (1 == iconNode.Gender)
            {
                prefabModel = m_MaleInstance.m_GameObject;
                m_ActorAvatarDrag.m_kTarget = m_MaleInstance.m_GameObject;
                m_MaleInstance.m_GameObject.SetActive(true);
                m_FemaleInstance.m_GameObject.SetActive(false);
            }
            else if(2 == iconNode.Gender)
            {
                prefabModel = m_FemaleInstance.m_GameObject;
                m_ActorAvatarDrag.m_kTarget = m_FemaleInstance.m_GameObject;
                m_FemaleInstance.m_GameObject.SetActive(true);
                m_MaleInstance.m_GameObject.SetActive(false);
            }
            else
            {
                // Any other gender value logs and leaves the shown model and clothing unchanged.
                Debug.Error("不男不女？请君自便，娱快返回:" + iClothID + " ," + iconNode.Gender);
                return;
            }

            var ModelPort = prefabModel.GetComponent<PlayerPort>();
            
            if (null != ModelPort)
            {
                // Clothing is applied with the hero's own sex and career, not with the gender of
                // the model being shown.
                byte bSex = hero.Attribute.GetByteAttribute((int)enAttrType.eATT_SEX);
                int byCareer = hero.Attribute.GetIntAttribute((int)enAttrType.eATT_CAREER);

                ModelPort.ChangeClothPrefab((int)iClothID, byCareer, bSex);
            }
        }

        protected void _InitUI()
        {
            var hero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();

            var byNowGender = hero.Attribute.GetByteAttribute((int)enAttrType.eATT_SEX);

            // Sex 2 hides the male model and sex 1 the female one, and the model to be hidden is
            // requested first. Any other value requests no models, so no callback arrives and
            // CheckCounter never runs.
            if (2 == byNowGender)
            {
                m_InitHideActor = net.ENMGender.ENM_GENDER_MALE;

                LoadActorModel(net.ENMGender.ENM_GENDER_MALE, _OnMaleAvatarCreated, _OnMaleAvatarCreated);
                LoadActorModel(net.ENMGender.ENM_GENDER_FEMALE, _OnFemaleAvatarCreated, _OnFemaleAvatarCreated);
            }
            else if (1 == byNowGender)
            {
                m_InitHideActor = net.ENMGender.ENM_GENDER_FEMALE;

                LoadActorModel(net.ENMGender.ENM_GENDER_FEMALE, _OnFemaleAvatarCreated, _OnFemaleAvatarCreated);
                LoadActorModel(net.ENMGender.ENM_GENDER_MALE, _OnMaleAvatarCreated, _OnMaleAvatarCreated);
            }

            // Binds the camera to the RawImage without waiting for the models, which appear when
            // their callbacks attach them under the camera.
            UI_Utl.SetAvatarRenderTexture(ActorAvatarRawImage, m_ActorCamera);
        }

        /// <summary>
        /// The skeleton is chosen from the hero's weapon job and the requested gender; with no
        /// weapon (id 0 or below) the common job is used. The hero player is handed to
        /// CreateSimpleActorInstance, and OnAvartarCreated expects a PlayerActor as its parameter.
        /// Both callers pass one callback for both creation and reuse.
        /// </summary>
        public void LoadActorModel(net.ENMGender gender, CyteTia.InitializeInstanceCallback initCallback, CyteTia.ReuseInstanceCallback reuseCallback)
        {
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;

            PlayerActor player = actorMgr.GetHeroPlayer();

            int WeaponID = player.Attribute.GetIntAttribute((int)enAttrType.eATT_WEAPONID);

            CyteTia.eEuipJob eWeaponType = CyteTia.eEuipJob.EuipJob_Common;

            if (WeaponID > 0)
            {
                ClientEquipBaseInfo newWeaponInfo = GameKernel.Get<GamePropsSys>(EServiceType.GamePropsSys).GetPropsEquipBaseAttrByItemID((uint)WeaponID);

                eWeaponType = (CyteTia.eEuipJob)newWeaponInfo.Job;
            }

            uint uiSkeletonType = (uint)PlayerActor.GetUnmountedSkeletonTypeByWeapon(eWeaponType, WeaponID, gender);
            SceneActor.SkeletonPrefabInfo newPrefabInfo = player.GetSkeletonPrefabInfo(uiSkeletonType);

            string prefabPath = newPrefabInfo.m_strHumanoidPrefabPath;
            
            actorMgr.CreateSimpleActorInstance(prefabPath, eActorType.ePlayer, false, initCallback, reuseCallback, player, true);
        }

        /// <summary>
        /// The two wrappers only tag the result with its gender; the error and resource path
        /// arguments are not read.
        /// </summary>
        void _OnMaleAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            OnAvartarCreated(instanceObject, true, param);
        }
        void OnAvartarCreated(InstanceObject instanceObject, bool bMale, object customParam)
        {
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;

            var instance = instanceObject as CyteTia.ActorInstance;
            PlayerActor player = customParam as PlayerActor;
            // If the object is not an ActorInstance, the parameter is not a PlayerActor or the
            // manager is missing, nothing happens and the load counter does not advance.
            if (null != actorMgr && null != instance && null != player)
            {
                if (bMale)
                {
                    // A later callback for the same gender replaces the earlier instance, keeping
                    // its rotation in m_LastRotation before destroying it.
                    if (null != m_MaleInstance && null != m_MaleInstance.m_GameObject)
                    {
                        m_LastRotation = m_MaleInstance.m_GameObject.transform.localRotation;

                        actorMgr.DestroySimpleActorInstance(m_MaleInstance);
                    }

                    m_MaleInstance = instance;

                    m_MaleInstance.m_GameObject.SetActive(true);

                }
                else
                {
                    if (null != m_FemaleInstance && null != m_FemaleInstance.m_GameObject)
                    {
                        m_LastRotation = m_FemaleInstance.m_GameObject.transform.localRotation;

                        actorMgr.DestroySimpleActorInstance(m_FemaleInstance);
                    }

                    m_FemaleInstance = instance;

                    m_FemaleInstance.m_GameObject.SetActive(true);
                }

                Transform trans = instance.m_GameObject.transform;

                // Models live under the camera. The local offsets put each one 200 units in front
                // of it at scale 52, with the male shifted slightly further left (-14 versus -12).
                trans.transform.SetParent(m_ActorCamera.transform);
                trans.transform.position = Vector3.zero;

                if (bMale)
                {
                    trans.transform.localPosition = new Vector3(-14.0f, -70.0f, 200.0f);
                }
                else
                {
                    trans.transform.localPosition = new Vector3(-12.0f, -70.0f, 200.0f);
                }

                trans.transform.localRotation = m_LastRotation;

                trans.transform.localScale = new Vector3(52.0f, 52.0f,52.0f);

                // Navigation, collision, skill, audio-object and controller components are removed
                // from the copy; Destroy takes effect at the end of the frame.
                NavMeshAgent navAgent = trans.GetComponent<NavMeshAgent>();
                if (null != navAgent)
                {
                    GameObject.Destroy(navAgent);
                }

                CapsuleCollider caps = trans.GetComponent<CapsuleCollider>();
                if (null != caps)
                {
                    GameObject.Destroy(caps);
                }

                SkillDirector notifier = trans.GetComponent<SkillDirector>();
                if (null != notifier)
                {
                    GameObject.Destroy(notifier);
                }

                AkGameObj akGameObj = trans.GetComponent<AkGameObj>();
                if (null != akGameObj)
                {
                    GameObject.Destroy(akGameObj);
                }

                PlayerController controller = trans.GetComponent<PlayerController>();
                if (null != controller)
                {
                    GameObject.Destroy(controller);
                }

                PlayerPort ModelPort = trans.GetComponent<PlayerPort>();
                if (null != ModelPort)
                {
                    ModelPort.Initialize(null, false, false);
                }

                // A light child at Point01/DM_Light is switched off if present.
                Transform waiguanlight = trans.transform.Find("Point01/DM_Light");
                if (null != waiguanlight)
                {
                    waiguanlight.gameObject.SetActive(false);
                }
                
                // The drag target and camera aim follow the newest model, so whichever loads last
                // stays targeted until ChangeHeroCloth switches it.
                m_ActorAvatarDrag.m_kTarget = instance.m_GameObject;

                if (null != ModelPort)
                {
                    // Weapon and clothing come from the PlayerActor parameter, so the preview
                    // starts out matching the hero's current equipment.
                    int WeaponID = player.Attribute.GetIntAttribute((int)enAttrType.eATT_WEAPONID);
                    ModelPort.ChangeWeaponPrefab(0, WeaponID);

                    int newclothid = player.Attribute.GetIntAttribute((int)enAttrType.eATT_CLOTHID);
                    byte bSex = player.Attribute.GetByteAttribute((int)enAttrType.eATT_SEX);
                    int byCareer = player.Attribute.GetIntAttribute((int)enAttrType.eATT_CAREER);
                    ModelPort.ChangeClothPrefab(newclothid, byCareer, bSex);
                }

                m_ActorCamera.transform.LookAt(m_ActorAvatarDrag.m_kTarget.transform);

                CheckCounter();
            }
        }

        private void CheckCounter()
        {
            // Example: hero sex 1 sets m_InitHideActor to female. After the second successful
            // callback the counter is 2 and the female model is hidden, leaving the male one
            // shown.
            m_LoadCounter++;

            if(m_LoadCounter >= 2)
            {
                if(net.ENMGender.ENM_GENDER_MALE == m_InitHideActor)
                {
                    m_MaleInstance.m_GameObject.SetActive(false);
                }
                else
                {
                    m_FemaleInstance.m_GameObject.SetActive(false);
                }
            }
        }

        void _OnFemaleAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            OnAvartarCreated(instanceObject, false, param);
        }
    }
}
