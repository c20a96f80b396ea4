/*
 * Shows and rotates a preview model of a listed role. ShowBaseCharacter works out a skeleton type
 * from the weapon's job and the gender. It then reuses the actor held for that gender, or returns
 * it and requests a new one, whose callback parents it under the gender root and calls
 * ShowCharacter. ShowCharacter picks that actor, hides the other and loads weapon and clothes
 * through its PlayerPort; the clothes callback shows the model, and the weapon callback enables
 * shadows and swaps the star-suite effect. Update turns horizontal finger drags into rotation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
    public class Denglu : UnityEngine.MonoBehaviour
    {
        public GameObject ShowMaleRoot;
        public GameObject ShowFemaleRoot;

        /// <summary>
        /// One actor per gender, created on demand and handed back to the actor manager when the
        /// skeleton changes or this object is destroyed.
        /// </summary>
        ActorInstance m_MaleActor;
        ActorInstance m_FemaleActor;
        GameObject m_currentRoleGO;
        EActorSkeletonType m_SkeletonType;
        /// <summary>
        /// Skeleton type of the previous ShowBaseCharacter call, whichever gender it was for;
        /// compared with the new type to decide on reuse.
        /// </summary>
        EActorSkeletonType m_LastSkeletonType;
        /// <summary>
        /// Last role passed to ShowBaseCharacter. ShowCharacter refuses to run while it is null,
        /// and OnWeaponLoaded reads the weapon and star suite from it.
        /// </summary>
        net.RoleListBriefData m_roledata;
        /// <summary>
        /// Finger being tracked for a drag, or -1 when there is none; m_LastX holds that finger's x
        /// position from the previous frame.
        /// </summary>
        int m_iPressingFingerID = -1;
        float m_LastX = -1;
        public float rotateSpeed = 5;
        bool bViewChange = false;

        public CreateRole createScript;

        StarSuiteEffectContext m_StarSuiteEffectContext;

        void Awake()
        {
            m_iPressingFingerID = -1;
            GameObject createRoleRoot = GameObject.Find("CreateActor");
            // Without both roots no model can be shown, so setup stops here and
            // CreateRole.ShowRole is not set.
            if (ShowMaleRoot == null || ShowFemaleRoot == null)
                return;

            GameObject obj = GameObject.Find("UIRoot_YL/StableUI/EnterGamePanel");
            if (obj != null)
            {
                // Detached first because Destroy takes effect only at the end of the frame, so the
                // panel leaves the hierarchy at once.
                obj.transform.SetParent(null, false);
                GameObject.Destroy(obj);
                obj = null;
            }

            NetWaitingMessage.HideWaitingMessage();
            if (createRoleRoot != null)
            {
                createScript = createRoleRoot.GetComponent<CreateRole>();
                if (createScript != null)
                    CreateRole.ShowRole = this.gameObject;
            }

            // Falls back to this object only when ShowRole is still unset, such as when no
            // CreateRole component was found; a value set elsewhere is kept.
            if (CreateRole.ShowRole == null)
                CreateRole.ShowRole = this.gameObject;
        }

        void OnDestroy()
        {
            // The star-suite effect is undone before the actors go back to the manager, and each
            // held actor is handed back with the recycle callback.
            if (m_StarSuiteEffectContext != null)
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
                m_StarSuiteEffectContext = null;
            }

            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null && m_MaleActor != null)
            {
                actorMgr.DestroySimpleActorInstance(m_MaleActor, new RecycleInstanceCallback(_OnBaseRoleRecycled));
                m_MaleActor = null;
            }
            if (actorMgr != null && m_FemaleActor != null)
            {
                actorMgr.DestroySimpleActorInstance(m_FemaleActor, new RecycleInstanceCallback(_OnBaseRoleRecycled));
                m_FemaleActor = null;
            }
            ShowMaleRoot = null;
            ShowFemaleRoot = null;
            m_currentRoleGO = null;
            m_roledata = null;
            createScript = null;
            m_StarSuiteEffectContext = null;
        }

        void Update()
        {
            if (Input.touchCount > 0)
            {
                // First frame of a touch: lock onto the first touch's finger and record its x as
                // the drag start, without rotating.
                if (bViewChange == false)
                {
                    bViewChange = true;
                    Vector3 startPos = Vector3.zero;
                    if (m_iPressingFingerID < 0)
                    {
                        m_iPressingFingerID = Input.GetTouch(0).fingerId;
                    }
                    bool _bHave = false;
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        if (touch.fingerId == m_iPressingFingerID)
                        {
                            startPos = touch.position;
                            _bHave = true;
                            break;
                        }
                    }
                    // If the tracked finger is not among the current touches, the drag state is
                    // cleared so the next frame starts over.
                    if (!_bHave)
                    {
                        bViewChange = false;
                        m_iPressingFingerID = -1;
                        m_LastX = -1;
                        return;
                    }
                    m_LastX = startPos.x;
                }
                else
                {
                    Vector3 curPosEnd = Vector3.zero;
                    bool bHave = false;
                    if (m_iPressingFingerID > -1)
                    {
                        for (int i = 0; i < Input.touchCount; i++)
                        {
                            Touch touch = Input.GetTouch(i);
                            if (touch.fingerId == m_iPressingFingerID)
                            {
                                curPosEnd = touch.position;
                                bHave = true;
                                break;
                            }
                        }
                    }

                    // The tracked finger lifted while other touches stay down: no rotation
                    // happens, and the drag state is kept until every touch ends.
                    if (!bHave)
                    {
                        return;
                    }
                    // Rotation follows the x change since the previous frame; for example, a move
                    // from x=300 to x=320 gives dragX=20.
                    float dragX = curPosEnd.x - m_LastX;
                    RotateRole(dragX);
                    m_LastX = curPosEnd.x;
                }
            }
            else
            {
                bViewChange = false;
                m_iPressingFingerID = -1;
                m_LastX = -1;
            }
        }
        void RotateRole(float dis)
        {
            if (m_currentRoleGO != null)
            {
                if (m_currentRoleGO.activeSelf)
                {
                    // The angle in degrees is -dis * rotateSpeed * deltaTime, so dragX=20,
                    // rotateSpeed=5 and deltaTime=0.02 turn the model -2 degrees about its local
                    // up axis; an inactive model is not turned.
                    m_currentRoleGO.transform.Rotate(Vector3.up, -dis * rotateSpeed * Time.deltaTime, Space.Self);
                }
            }
        }

        public void ShowCharacter(net.RoleListBriefData roledata)
        {
            // m_roledata is checked here instead of the argument, so this only proceeds after
            // ShowBaseCharacter has stored a role.
            if (ShowMaleRoot == null || ShowFemaleRoot == null || m_roledata == null)
            {
                CyteTia.Debug.Error("PreSigned prefab is missing -------Denglu.ShowCharacter()");
                return;
            }

            GameObject go = GameObject.Find("xuanren/xuanrenCamera");
            if (go != null)
            {
                go.SetActive(false);
            }


            // A gender byte that matches neither value keeps the model selected before.
            if (roledata.bGender == (Byte)net.ENMGender.ENMGender_Male)
            {
                m_currentRoleGO = m_MaleActor.m_GameObject;
                if (m_FemaleActor != null && m_FemaleActor.m_GameObject != null)
                {
                    m_FemaleActor.m_GameObject.SetActive(false);
                }
            }
            else if (roledata.bGender == (Byte)net.ENMGender.ENMGender_FeMale)
            {
                m_currentRoleGO = m_FemaleActor.m_GameObject;
                if (m_MaleActor != null && m_MaleActor.m_GameObject != null)
                {
                    m_MaleActor.m_GameObject.SetActive(false);
                }
            }

            if (m_currentRoleGO != null)
            {
                // The model stays hidden while its parts load; OnClothLoaded makes it visible
                // again.
                m_currentRoleGO.SetActive(false);// 放到沒有設置裝備的角色聯接到骨骼之前
            }
            PlayerPort portComp = m_currentRoleGO.GetComponent<PlayerPort>();
            if (portComp != null)
            {
                // Reinitialises the port, then requests weapon slot 0 and the clothes for the
                // role's character type and gender; each load finishes through its own callback.
                portComp.Initialize(null, false, false);
                portComp.ChangeWeaponPrefab(0, roledata.iWeaponNo, new PlayerPort.PartLoadedCallback(OnWeaponLoaded));
                portComp.ChangeClothPrefab(roledata.iClothesNo, roledata.iCharacterType, roledata.bGender, null, new PlayerPort.PartLoadedCallback(OnClothLoaded));
            }
        }

        /// <summary>
        /// Runs when the clothes finish loading: the model hidden in ShowCharacter is shown again,
        /// and shadow casting is turned on only if the device supports shadows.
        /// </summary>
        private void OnClothLoaded(GameObject actorGameObject, object callbackParam)
        {
            if (m_currentRoleGO != null)
            {
                m_currentRoleGO.SetActive(true);// 放到沒有設置裝備的角色聯接到骨骼之前
            }
            //開啓角色投影
            if (PerformanceDetector.Instance.IsSupportShadow() && actorGameObject != null)
            {
                // Includes inactive children, so parts that are hidden now also cast shadows once
                // shown.
                SkinnedMeshRenderer[] skinnedMeshArry = actorGameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                if (skinnedMeshArry != null)
                {
                    for (int i = 0; i < skinnedMeshArry.Length; i++)
                    {
                        SkinnedMeshRenderer skinnedMesh = skinnedMeshArry[i];
                        if (skinnedMesh != null)
                        {
                            skinnedMesh.castShadows = true;
                        }
                    }
                }
                // With real shadows on, the direct child named shadow is turned off.
                Transform trans = actorGameObject.transform.FindChild("shadow");
                if (trans != null)
                {
                    trans.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Weapon-load callback; unlike OnClothLoaded, it enables shadow casting on every
        /// MeshRenderer without asking PerformanceDetector.
        /// </summary>
        private void OnWeaponLoaded(GameObject gameObject, object callbackParam)
        {
            if (gameObject != null)
            {
                //開啓武器投影
                MeshRenderer[] skinnedMeshArry = gameObject.GetComponentsInChildren<MeshRenderer>(true);
                if (skinnedMeshArry != null)
                {
                    for (int i = 0; i < skinnedMeshArry.Length; i++)
                    {
                        MeshRenderer skinnedMesh = skinnedMeshArry[i];
                        if (skinnedMesh != null)
                        {
                            skinnedMesh.castShadows = true;
                        }
                    }
                }
                eEuipJob job = this.GetEuipJob(m_roledata);
                IEquipSuiteSys suitSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                // The previous star-suite effect is undone first so only one effect context is
                // alive; the new one uses the job, star suite and gender from m_roledata.
                if (m_StarSuiteEffectContext != null)
                {
                    m_StarSuiteEffectContext.UnExecuteEffect();
                    m_StarSuiteEffectContext = null;
                }
                m_StarSuiteEffectContext = suitSys.PlayOtherActorSuiteEffectInUI(m_currentRoleGO, job, m_roledata.iStarSuiteID, (int)m_roledata.bGender);
            }
        }

        /// <summary>
        /// Serves as both the create and the reuse callback; param is the root passed by
        /// ShowBaseCharacter and tells which gender slot receives the actor.
        /// </summary>
        private void _OnBaseRoleCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            ActorInstance actor = instanceObject as ActorInstance;
            if (actor == null || actor.m_GameObject == null)
            {
                CyteTia.Debug.Error("Invalid instanceObject");
                return;
            }
            GameObject root = param as GameObject;
            // With no root, the actor is stored in neither slot and stays unparented, but its
            // transform is still reset and ShowCharacter still runs.
            if (root == null)
            {
                CyteTia.Debug.Error("Root GameObject isn't correctly passed.");
            }
            else if (root == ShowMaleRoot)
            {
                m_MaleActor = instanceObject as ActorInstance;
            }
            else if (root == ShowFemaleRoot)
            {
                m_FemaleActor = instanceObject as ActorInstance;
            }

            Transform trans = actor.m_GameObject.transform;
            if (root != null)
            {
                trans.SetParent(root.transform, false);
            }
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;

            ShowCharacter(m_roledata);
        }

        public void _OnBaseRoleRecycled(InstanceObject instanceObject, object param)
        {
            ActorInstance actor = instanceObject as ActorInstance;
            // Lets the PlayerPort release its parts through OnActorRecycled(false) as the instance
            // returns to the manager.
            PlayerPort port = actor.m_GameObject.GetComponent<PlayerPort>();
            if (port != null)
            {
                port.OnActorRecycled(false);
            }
            else
            {
                CyteTia.Debug.Error("instaceObject:{0} playerPort==null", instanceObject.m_ResourcePrefabPath);
            }
        }

        //根据武器判断job
        private eEuipJob GetEuipJob(net.RoleListBriefData roledata)
        {

            // The job stays EuipJob_Common for a weapon number of zero or below, and also when the
            // item lookup fails; for example, iWeaponNo=0 skips the lookup entirely.
            eEuipJob job = eEuipJob.EuipJob_Common;
            int tmepId = roledata.iWeaponNo;
            if (tmepId > 0)
            {
                IGamePropsSys equipmentSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                ClientEquipBaseInfo PropsBaseAttrInfo = equipmentSys.GetPropsEquipBaseAttrByItemID((uint)tmepId);
                if (PropsBaseAttrInfo == null)
                {
                    CyteTia.Debug.Error("weapon data no find");
                }
                else
                {

                    job = (eEuipJob)PropsBaseAttrInfo.Job;
                }
            }

            return job;
        }

        public void ShowBaseCharacter(net.RoleListBriefData roledata)
        {
            // Skeleton prefab paths come from the hero player, so nothing is shown until one
            // exists.
            PlayerActor mainPlayer = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (mainPlayer == null)
            {
                return;
            }
            UnityEngine.GameObject root = null;
            UnityEngine.GameObject baseRole = null;
            // 计算角色骨骼类型 
            eEuipJob job = this.GetEuipJob(roledata);
            m_SkeletonType = PlayerActor.GetUnmountedSkeletonTypeByWeapon(job, roledata.iWeaponNo, (net.ENMGender)roledata.bGender);
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            ActorInstance tempactor = null;
            if (roledata.bGender == (Byte)net.ENMGender.ENMGender_Male)
            {
                root = ShowMaleRoot;
                tempactor = m_MaleActor;
            }
            else
            {
                root = ShowFemaleRoot;
                tempactor = m_FemaleActor;
            }
            // Stored before either branch, since ShowCharacter and the creation callback both read
            // the role from this field.
            m_roledata = roledata;
            SceneActor.SkeletonPrefabInfo s_PlayerSkeletonInfo = mainPlayer.GetSkeletonPrefabInfo((uint)m_SkeletonType);
            string instanceName = s_PlayerSkeletonInfo.m_strHumanoidPrefabPath;
            // Reuse needs the same skeleton type as the previous call and an existing actor for
            // this gender; for example, a weapon whose job changes the skeleton type forces a new
            // actor.
            bool bSameSkeleton = m_LastSkeletonType == m_SkeletonType && tempactor != null;
            m_LastSkeletonType = m_SkeletonType;
            if (bSameSkeleton)
            {
                baseRole = tempactor.m_GameObject;
                ShowCharacter(roledata);
            }
            else
            {
                if (tempactor != null)
                {
                    // The old actor is returned before the new one is requested; the new instance
                    // reaches ShowCharacter through _OnBaseRoleCreated.
                    actorMgr.DestroySimpleActorInstance(tempactor, new RecycleInstanceCallback(_OnBaseRoleRecycled));
                }
                baseRole = null;
                actorMgr.CreateSimpleActorInstance(instanceName, eActorType.ePlayer, false, new InitializeInstanceCallback(_OnBaseRoleCreated), new ReuseInstanceCallback(_OnBaseRoleCreated), root, true, null);
            }
        }

    }

}
