/*
 * Builds and updates a display copy of the hero model under a UI root. The InitAvatar overloads
 * gather the appearance, either from arguments or from the hero's attributes, and derive a
 * skeleton type from weapon job and gender. When the skeleton type changes, a new model is loaded
 * asynchronously and _OnAvatarCreated replaces the old one, strips its gameplay components and
 * dresses it. When the type is unchanged, the existing model is re-dressed in place.
 * DestroyUIActor removes the model and resets the cached skeleton type so that the next InitAvatar
 * loads again.
 */
using UnityEngine;
using net;
using CyteTia;
using pelnelix;

public class CreateUIActorHandler
{
    ActorInstance m_ActorInstance;
    /// <summary>
    /// -1 means no skeleton is requested, so the next comparison in InitAvatar always differs and
    /// forces a load.
    /// </summary>
    int m_nLastSkeletonType = -1;
    GameObject m_actorRoot;
    GameObject m_goAvatarImg;
 
	/// <summary>
	/// The appearance fields are read by _OnAvatarCreated when an async load finishes, so they must
	/// be set before a load is requested.
	/// </summary>
	int	m_iClothesNO;
	int	m_iCharacterType;
	int m_iStarSuiteID = 0;
    int m_iWeaponNO;

    byte m_bGender;

    /// <summary>
    /// The star suite effect currently shown on the model; it is undone before being replaced and
    /// in DestroyUIActor.
    /// </summary>
    StarSuiteEffectContext m_StarSuiteEffectContext = null;
	
    public CreateUIActorHandler()
    {
    }

    /**@brief 删除角色信息*/
    public void DestroyUIActor()
    {
        // The suite effect is undone before the model it was played on is destroyed.
        if (m_StarSuiteEffectContext != null)
        {
            m_StarSuiteEffectContext.UnExecuteEffect();
        }
        IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (m_ActorInstance != null && actorManager != null)
        {
            actorManager.DestroySimpleActorInstance(m_ActorInstance, null, null);
            m_ActorInstance = null;
        }
	    // Resetting this means the next InitAvatar call requests a fresh model rather than
	    // re-dressing the destroyed one.
	    m_nLastSkeletonType = -1;
    }

    /// <summary>
    /// The appearance comes from the hero's current attributes through the parameterless
    /// InitAvatar.
    /// </summary>
    public void InitAvatar(GameObject goActoRoot, GameObject goAvatarImg)
    {
        m_actorRoot = goActoRoot;
        m_goAvatarImg = goAvatarImg;
        InitAvatar();
    }
	
	public void InitAvatar(GameObject goActoRoot, GameObject goAvatarImg, byte bGender, int iWeaponNO, int iClothesNO, int iCharacterType, int iStarSuiteID)
	{
        m_actorRoot = goActoRoot;
        m_goAvatarImg = goAvatarImg;

        m_iWeaponNO = iWeaponNO;
        m_iClothesNO = iClothesNO;
        m_iCharacterType = iCharacterType;
        m_iStarSuiteID = iStarSuiteID;
        m_bGender = bGender;

        // The fields are stored first because a skeleton change leads to _OnAvatarCreated, which
        // dresses the model from the fields.
        InitAvatar(bGender, iWeaponNO, iClothesNO, iCharacterType, iStarSuiteID);
	}

    /// <summary>
    /// This overload does not write the appearance fields: on a skeleton change the new model is
    /// dressed from whatever the fields already hold, while on an unchanged skeleton the arguments
    /// are applied directly.
    /// </summary>
    public void InitAvatar(byte bGender, int iWeaponNO, int iClothesNO, int iCharacterType, int iStarSuiteID)
    {
        // 获取角色创建对象
        IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (actorManager == null)
        {
            return;
        }

        // 获取玩家对象
        SceneActor heroPlayerPort = actorManager.GetHero();
        if (heroPlayerPort == null)
        {
            return;
        }


        // The job stays Common when iWeaponNO is 0 or negative, or when no equipment data is found
        // for it.
        eEuipJob eWeaponJob = eEuipJob.EuipJob_Common;
        ClientEquipBaseInfo props;

        // 获取武器数据信息
        if (iWeaponNO > 0)
        {
            IGamePropsSys gamePropSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
            props = gamePropSys.GetPropsEquipBaseAttrByItemID((uint)iWeaponNO);
            if (props != null)
            {
                eWeaponJob = (eEuipJob)props.Job;
            }
        }

        // The same weapon job, weapon and gender always give the same skeleton type, and only a
        // change here triggers a reload.
        uint nSkeletonType = (uint)PlayerActor.GetUnmountedSkeletonTypeByWeapon(eWeaponJob, iWeaponNO, (ENMGender)bGender);

        // 如果类型改变.
        if (m_nLastSkeletonType != nSkeletonType)
        {
            // The type is recorded when the load is requested, not when it arrives, so a repeat
            // call with the same type before the load returns takes the re-dress branch and acts
            // on whatever instance is current.
            m_nLastSkeletonType = (int)nSkeletonType;
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo = heroPlayerPort.GetSkeletonPrefabInfo(nSkeletonType);

            string modelPath = skeletonPrefabInfo.m_strHumanoidPrefabPath;
            // The same method is passed as both callbacks, and the hero is passed as the parameter
            // that _OnAvatarCreated checks.
            actorManager.CreateSimpleActorInstance(modelPath, eActorType.ePlayer, false, _OnAvatarCreated, _OnAvatarCreated, heroPlayerPort, true, null);
        }
        else if (m_ActorInstance != null && m_ActorInstance.m_GameObject != null)
        {
            // Same skeleton as before: swap weapon and clothes on the existing model instead of
            // loading a new one.
            PlayerPort UIPlayerPort = m_ActorInstance.m_GameObject.GetComponent<PlayerPort>();
            if (UIPlayerPort != null)
            {
                // 武器
                UIPlayerPort.ChangeWeaponPrefab(0, iWeaponNO, null, null);

                // 衣服
                int clothesNO = iClothesNO;
                int characterType = iCharacterType;
                UIPlayerPort.ChangeClothPrefab(clothesNO, characterType, bGender, null, null, null);

                IEquipSuiteSys equipSys = ((IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys));
                if (equipSys != null)
                {
                    // The old effect is undone before the new context replaces it, so the stored
                    // context is the only effect left playing.
                    if (m_StarSuiteEffectContext != null)
                    {
                        m_StarSuiteEffectContext.UnExecuteEffect();
                    }
                    m_StarSuiteEffectContext = equipSys.PlayOtherActorSuiteEffectInUI(m_ActorInstance.m_GameObject, eWeaponJob, iStarSuiteID, bGender);
                }

            }

        }
    }


    /// <summary>
    /// Reads weapon, clothes, frame and gender from the hero's attributes into the fields and then
    /// goes through the five-argument overload. It returns early and changes nothing if there is no
    /// hero player or no suite system.
    /// </summary>
    public void InitAvatar()
    {
        IActorManager actorManager = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager));

        PlayerActor tmpPlayer = actorManager.GetHeroPlayer();

        if (tmpPlayer == null)
            return;
        
        IEquipSuiteSys equipSys = ((IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys));

        if (equipSys == null)
            return;
        
        m_iWeaponNO = tmpPlayer.Attribute.GetIntAttribute((int)HeroAttribute.HA_ItemID_WEAPON);
        m_iClothesNO = tmpPlayer.Attribute.GetIntAttribute((int)HeroAttribute.HA_ItemID_CLOTHES);
        m_iCharacterType = tmpPlayer.Attribute.GetIntAttribute((int)HeroAttribute.HA_Player_FrameID);
        m_bGender = tmpPlayer.Attribute.GetByteAttribute((int)HeroAttribute.HA_GENDER);

        // The star suite id stays 0 unless a suite of a matching type is found below.
        m_iStarSuiteID = 0;

        CyteTia.EquipSuiteActorComponent equipSuiteAvatarComponent = tmpPlayer.GetActorComponent<CyteTia.EquipSuiteActorComponent>();

        if (equipSuiteAvatarComponent != null)
        {
            int suiteId = equipSuiteAvatarComponent.starSuiteId;
            ClientEquipSuiteData equipSuiteInfo = equipSys.GetEquipSuiteData(suiteId);

            if (equipSuiteInfo != null)
            {
                // Only suite type 2 or the SkillStar type qualifies; in that case the suite's
                // subtype, not its id, becomes the star suite id.
                if (equipSuiteInfo.SuiteType == 2 || equipSuiteInfo.SuiteType == (int)eEquipSuiteType.eEuipSuitType_SkillStar)
                {
                    m_iStarSuiteID = equipSuiteInfo.SuiteSubtype;
                }
            }
        }
        InitAvatar(m_bGender, m_iWeaponNO, m_iClothesNO, m_iCharacterType, m_iStarSuiteID);
    }

    /// <summary>
    /// Load callback: adopts the new instance as the display model, places it under the actor root
    /// and dresses it from the stored fields.
    /// </summary>
    void _OnAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
    {
        ActorInstance actorInstance = instanceObject as ActorInstance;
        // On a failed load, the error is logged if there is one and the current model is kept.
        if (actorInstance == null || actorInstance.m_GameObject == null)
        {
            if (error != null)
            {
                CyteTia.Debug.Error(error);
            }
            return;
        }

        // 设置模型
        if (m_ActorInstance != null)
        {
            // The previous model is destroyed before the new one is adopted.
            IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            actorManager.DestroySimpleActorInstance(m_ActorInstance, null, null);
            m_ActorInstance = null;
        }
	    
        // The hero passed to CreateSimpleActorInstance comes back here; if it is not a PlayerActor
        // the method stops, with the previous model already destroyed.
        PlayerActor heroPlayerPort = param as PlayerActor;
        if (heroPlayerPort == null)
        {
            return;
        }

        // 设置对象反射层次和摆放位置


        m_ActorInstance = actorInstance;
        m_ActorInstance.m_GameObject.SetActive(true);
        Transform transform = actorInstance.m_GameObject.transform;
        // With worldPositionStays false, the model takes its local transform relative to the actor
        // root; the position is then zeroed.
        transform.SetParent(m_actorRoot.transform, false);
        transform.position = Vector3.zero;
        transform.localPosition = Vector3.zero;
        transform.localScale = new Vector3(64.0f, 64.0f, 64.0f);
        // Navigation, collision, skill, Wwise audio and controller components are removed so the
        // copy does not behave as a scene actor; Unity destroys them at the end of the frame.
        NavMeshAgent navMeshAgent = transform.GetComponent<NavMeshAgent>();
        if (navMeshAgent != null)
        {
            GameObject.Destroy(navMeshAgent);
        }
        CapsuleCollider capsuleCollider = transform.GetComponent<CapsuleCollider>();
        if (capsuleCollider != null)
        {
            GameObject.Destroy(capsuleCollider);
        }
        SkillDirector skillDirector = transform.GetComponent<SkillDirector>();
        if (skillDirector != null)
        {
            GameObject.Destroy(skillDirector);
        }
        

        AkGameObj akGameObj = transform.GetComponent<AkGameObj>();
        if (akGameObj != null)
        {
            GameObject.Destroy(akGameObj);
        }

        PlayerController playerController = transform.GetComponent<PlayerController>();
        if (playerController != null)
        {
            GameObject.Destroy(playerController);
        }

		PlayerPort UIPlayerPort = transform.GetComponent<PlayerPort>();
        if (UIPlayerPort != null)
        {
            UIPlayerPort.Initialize(null, false, false);
        }

        // A light under this child path is switched off if the model has one.
        Transform light = transform.Find("Point01/DM_Light");
        if(light != null)
        {
            light.gameObject.SetActive(false);
        }

        // 拖拽RawImage
        if (null != m_goAvatarImg)
        {
            // The drag component on the avatar image is pointed at the new model.
            AvatarDrag avatarDrag = m_goAvatarImg.GetComponent<AvatarDrag>();
            if (null != avatarDrag)
            {
                avatarDrag.m_kTarget = m_ActorInstance.m_GameObject;
            }
        }

        // 武器
        if (UIPlayerPort != null)
        {
            UIPlayerPort.ChangeWeaponPrefab(0, m_iWeaponNO, null, null);
            // 衣服
            UIPlayerPort.ChangeClothPrefab(m_iClothesNO, m_iCharacterType, m_bGender, null, null, null);
        }

        IEquipSuiteSys equipSys = ((IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys));
        if (equipSys != null)
        {
            // The weapon job is worked out as in InitAvatar, defaulting to Common when there is no
            // weapon or no data for it.
            eEuipJob eWeaponJob = eEuipJob.EuipJob_Common;
            if (m_iWeaponNO > 0)
            {
                IGamePropsSys gamePropSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                ClientEquipBaseInfo props = gamePropSys.GetPropsEquipBaseAttrByItemID((uint)m_iWeaponNO);
                if (props != null)
                {
                    eWeaponJob = (eEuipJob)props.Job;
                }
            }
            m_StarSuiteEffectContext = equipSys.PlayOtherActorSuiteEffectInUI(m_ActorInstance.m_GameObject, eWeaponJob, m_iStarSuiteID, m_bGender);
        }
    }
}
