/*
 * Drives the hero equipment panel: one icon box per equip-bag grid, a draggable 3D preview of the
 * hero rendered into a RawImage, fight-power digits, and the colour, star and strengthen suite
 * buttons and effects. Start fills the boxes from the props service and subscribes to item,
 * attribute and suite events; if the props service is missing it returns before any of this past
 * the avatar render texture. The hero's int-attribute changes are routed by id: fight power
 * redraws digits, weapon or cloth rebuilds or re-dresses the avatar, suite effect replays the star
 * effect, blood refreshes the icons. The avatar is created asynchronously and swapped in by
 * _OnAvatarCreated, and m_StarSuiteEffectContext is the shared handle every replay stops before
 * starting a new one. Strengthen suite effects are refreshed on enable, on suite events and by
 * named countdown coroutines, and OnDestroy undoes the subscriptions and releases the avatar.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class HeroEquip : MonoBehaviour
    {
        /// <summary>
        /// Attribute ids read through the hero's Attribute object; OnIntAttrChange switches on
        /// these same values, so they decide which attribute changes the panel reacts to.
        /// </summary>
        private const int FIGHTPOWER = 94;
        private const int PA_BLOOD = 89;
        private const int PA_WEAPON = 97;
        private const int PA_CLOTHTYPE = 98;
        private const int PA_WING = 62;
        private const int PA_SUITEFFECT = 151;
        private const int EA_HERO_GENDER = 1002;
        /// <summary>
        /// Index of the icon box whose item controls the blood-wen add button and effect in
        /// SetIconBoxEquip; it matches because Start sets each box's SlotIndex to its array
        /// position.
        /// </summary>
        private const int BLOODWEN_SLOT = 11;
        /// <summary>
        /// Keys passed to GetStrenthenSuitID to fetch the quality and the stone strengthen suite
        /// respectively.
        /// </summary>
        private const int STRENGTHEN_QUALITY = 2;
        private const int STRENGTHEN_STONE = 3;

        public RawImage avatarRawImage;
        public Camera avatarCamera;

        /// <summary>
        /// When true, SetIconBoxEquip shows items with the same display code it uses for the equip
        /// upgrade tab.
        /// </summary>
        public bool m_bIsBag;		//标记打开UI是不是背包的内容

        /// <summary>
        /// Indexed by equip-bag grid: Start sets each SlotIndex to its array index and
        /// OnEquipsChange indexes the array directly with the grid it receives, so the array must
        /// cover every grid that can report a change.
        /// </summary>
        public IconBox[] m_IconBoxs;
        public GameObject m_addBloodWen;//增加血纹按钮
        public GameObject m_addBloodWenTips;//增加血纹按钮提示
        public GameObject m_bloodWenEffect;//血纹新产生时的光效父级
        public GameObject m_equip;
        public Transform m_fightnumGrid;
        public Transform m_fightnumPool;
        public ColorSuiteButton m_ColorSuiteBtn;
        public StarSuiteButton m_StarSuiteBtn;

        //装备套装特效
        public SuiteColorEff m_ColorSuiteEff;				//套装颜色特效
        public StrengthenStoneEff m_StrenthenStoneEff;		//强化材料套装特效
        public StrengthenColorEff m_StrengthenColorEff;		//强化品质套装特效

        /// <summary>
        /// Invoked at the very end of Start, so listeners are not called when Start returned early
        /// for lack of the props service.
        /// </summary>
        public event Action OnStarted;

        /// <summary>
        /// Null until the first asynchronous avatar creation has completed.
        /// </summary>
        public GameObject hero
        {
            get
            {
                return m_HeroInstance != null ? m_HeroInstance.m_GameObject : null;
            }
        }

        private ActorInstance m_HeroInstance;
        /// <summary>
        /// Handle for the star suite effect playing on the avatar; StopSuiteEffect undoes it before
        /// each replay so the previous effect is not left running.
        /// </summary>
        private StarSuiteEffectContext m_StarSuiteEffectContext;
        private AvatarDrag m_drag;
        /// <summary>
        /// Carried across avatar rebuilds so a new skeleton keeps the angle the preview had been
        /// dragged to.
        /// </summary>
        private Quaternion m_LastRotation;
        /// <summary>
        /// Starts at -1 so the first InitAvatar call requests a new avatar instead of re-dressing a
        /// missing one.
        /// </summary>
        private int m_nLastSkeletonType = -1;

        /// <summary>
        /// Wires the panel once: render texture, icon boxes, props-change handler, avatar, fight
        /// power, suite images, strengthen effects, then OnStarted.
        /// </summary>
        void Start()
        {
            { // avatar
                UI_Utl.SetAvatarRenderTexture(avatarRawImage, avatarCamera);
            }

            // 装备强化界面：装备图标不显示血纹
            bool isForEquipUpgradeUI = (Singleton<EquipmentSys>.Instance != null) && Singleton<EquipmentSys>.Instance.IsTabOn(eEquipLianDingTab.eEquipUprade);

            // Returning here skips the icon boxes, avatar, fight power and every subscription
            // below.
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys == null)	//如果系统里没有初始化道具系统服务，则不初始化icon box信息
            {
                return;
            }

            int i = 0;
            for (; i < m_IconBoxs.Length; i++)
            {
                m_IconBoxs[i].BagType = EnmBagType.BAG_TYPE_EQUIP;
                m_IconBoxs[i].SlotIndex = i;				//已经有道具了啊，道具有index
                GameProps pProps = gamePropsSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, i);
                // Empty grids are skipped, so their boxes keep whatever they showed before.
                if (pProps != null)
                {
                    SetIconBoxEquip(m_IconBoxs[i], pProps, isForEquipUpgradeUI);			//设置装备box信息
                }
            }

            // From here OnEquipsChange can fire for any grid, and OnDestroy unregisters it.
            gamePropsSys.OnPropsChange.RegisterHandler(OnEquipsChange);		//注册装备变化消息！

            // Expects a child named "Avatar_Image" carrying AvatarDrag; its target is assigned
            // once the avatar exists in _OnAvatarCreated.
            m_drag = m_equip.transform.Find("Avatar_Image").gameObject.GetComponent<AvatarDrag>();
            m_LastRotation = Quaternion.identity;
            m_nLastSkeletonType = -1;
            InitAvatar();

            { // 战力
                SceneActor kHero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                int iFightPower = kHero.Attribute.GetIntAttribute(FIGHTPOWER);
                Singleton<EquipmentSys>.Instance.ShowFightPower(iFightPower, m_fightnumGrid, m_fightnumPool);

                // Removing first keeps a single registration of this handler on the hero's
                // attribute event.
                kHero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnIntAttrChange);
                kHero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnIntAttrChange);

                {
                    IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                    if (equipSuiteSys != null)
                    {
                        // Removed again in OnDestroy.
                        equipSuiteSys.m_OnHeroSuiteChanged += OnHeroSuiteChanged;

                        // 初始化套装
                        int suiteId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Color);
                        m_ColorSuiteBtn.SetColorSuiteImage(suiteId);
                        int starId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Star);
                        m_StarSuiteBtn.SetStarSuiteImage(starId);

                        // 初始化套装特效
                        if (m_ColorSuiteEff != null)
                            m_ColorSuiteEff.UpdateSuiteEff(suiteId);
                    }
                }
            }

            // 强化套装
            UpdateStrenthenSuitEff();
            {
                IEquipSuiteSys equipSysData = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                if (equipSysData != null)
                {
                    // Remove-then-add keeps exactly one subscription per handler on the suite
                    // service.
                    equipSysData.m_OnActiveSuite -= OnActiveSuit;
                    equipSysData.m_OnActiveSuite += OnActiveSuit;
                    equipSysData.m_OnStrengthenSuiteChanged -= OnNotifyStrengthenSuit;
                    equipSysData.m_OnStrengthenSuiteChanged += OnNotifyStrengthenSuit;
                }
            }

            if (OnStarted != null)
                OnStarted();
        }
        /// <summary>
        /// Unity calls OnEnable before Start on first activation, so the strengthen refresh runs
        /// twice at startup; each refresh restarts its countdown coroutine by name, so only one
        /// countdown of each kind runs.
        /// </summary>
        void OnEnable()
        {
            // 检查血纹
            if (Singleton<EquipmentSys>.Instance != null)
            {
                // The tip is shown when the recommended blood-wen level is 0 and hidden otherwise.
                if (Singleton<EquipmentSys>.Instance.GetRecommendBloodWenLevel() == 0)
                {
                    if (m_addBloodWenTips != null)
                        m_addBloodWenTips.SetActive(true);
                }
                else
                {
                    if (m_addBloodWenTips != null)
                        m_addBloodWenTips.SetActive(false);
                }
            }

            // 强化套装
            UpdateStrenthenSuitEff();
        }
        public void OnClickBloodWenTip()
        {
            // Expects the list to hold at least one level; the first entry is shown as the
            // required level in the game text.
            List<int> bloodWenLevels = Singleton<EquipmentSys>.Instance.GetBloodWenLevels();
            Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.UNDER_BLOODWEN_LEVEL, new string[] { bloodWenLevels[0].ToString() });
        }
        public void OnClickAddBlood()
        {
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ChooseBW);
        }

        /// <summary>
        /// Picks a skeleton from career, weapon and gender: with a weapon, career comes from that
        /// weapon's base equip info, otherwise the common job. Only a changed skeleton type
        /// requests a new avatar; with the same type the existing avatar gets the current weapon,
        /// cloth and wing in place and the star suite effect is replayed. For example, swapping a
        /// weapon for one mapping to the same skeleton takes the in-place branch.
        /// </summary>
        public void InitAvatar()
        {
            PlayerActor heroActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();
            eEuipJob career = eEuipJob.EuipJob_Common;
            int weaponType = heroActor.Attribute.GetIntAttribute(PA_WEAPON);
            if (weaponType > 0)
            {
                IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                ClientEquipBaseInfo equipBaseInfo = gamePropsSys.GetPropsEquipBaseAttrByItemID((uint)weaponType);
                career = (eEuipJob)equipBaseInfo.Job;
            }
            ENMGender gender = (ENMGender)heroActor.Attribute.GetByteAttribute(EA_HERO_GENDER);
            uint skeletonType = (uint)PlayerActor.GetUnmountedSkeletonTypeByWeapon(career, weaponType, gender);
            if (m_nLastSkeletonType != (int)skeletonType)
            {
                // Stored before the asynchronous load finishes, so another call with the same type
                // while loading does not request a second avatar.
                m_nLastSkeletonType = (int)skeletonType;

                SceneActor.SkeletonPrefabInfo skeletonPrefabInfo = heroActor.GetSkeletonPrefabInfo(skeletonType);
                string path = skeletonPrefabInfo.m_strHumanoidPrefabPath;

                IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                // The same callback handles success and failure by checking the returned instance;
                // heroActor travels as the callback's param.
                actorMgr.CreateSimpleActorInstance(
                    path,
                    eActorType.ePlayer,
                    false,
                    _OnAvatarCreated,
                    _OnAvatarCreated,
                    heroActor,
                    true);
            }
            else if (m_HeroInstance != null && m_HeroInstance.m_GameObject != null)
            {
                PlayerPort playerPort = m_HeroInstance.m_GameObject.GetComponent<PlayerPort>();
                if (playerPort != null)
                {
                    playerPort.ChangeWeaponPrefab(0, weaponType, null, null);

                    int clothType = heroActor.Attribute.GetIntAttribute(PA_CLOTHTYPE);
                    ENMGender attrGender = (ENMGender)heroActor.Attribute.GetByteAttribute(EA_HERO_GENDER);
                    int wing = heroActor.Attribute.GetIntAttribute(PA_WING);
                    playerPort.ChangeClothPrefab(clothType, wing, (byte)attrGender, null, null, null);

                    StopSuiteEffect();
                    m_StarSuiteEffectContext = PlaySuiteEffect();
                }
            }
        }

        /// <summary>
        /// Plays the hero's star suite effect on the current avatar GameObject and returns its
        /// handle, or null when the suite service is not available.
        /// </summary>
        private StarSuiteEffectContext PlaySuiteEffect()
        {
            IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (equipSuiteSys != null)
            {
                return equipSuiteSys.PlayHeroSuiteEffectInUI(m_HeroInstance.m_GameObject);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Safe to call repeatedly: the handle is cleared after the effect is undone, so a second
        /// call does nothing.
        /// </summary>
        private void StopSuiteEffect()
        {
            if (m_StarSuiteEffectContext != null)
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
                m_StarSuiteEffectContext = null;
            }
        }

        /// <summary>
        /// Called by the actor manager for both outcomes of avatar creation; on success it replaces
        /// the previous avatar, turns the copy into a display-only model and dresses it.
        /// </summary>
        private void _OnAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            ActorInstance actorInstance = instanceObject as ActorInstance;
            // On failure the error, if any, is logged and the current avatar is left untouched.
            if (actorInstance == null || actorInstance.m_GameObject == null)
            {
                if (error != null)
                {
                    Debug.Error(error);
                }
                return;
            }

            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;

            // The effect is stopped while the avatar it was attached to still exists, before that
            // avatar is destroyed.
            StopSuiteEffect();
            if (m_HeroInstance != null)
            {
                // The rotation is saved from the old avatar before it is destroyed and reapplied
                // to the new one below.
                m_LastRotation = m_HeroInstance.m_GameObject.transform.localRotation;
                actorMgr.DestroySimpleActorInstance(m_HeroInstance);
                m_HeroInstance = null;
            }

            // If param is not a PlayerActor the old avatar is already gone and the new instance is
            // not adopted, leaving no preview.
            PlayerActor heroActor = param as PlayerActor;
            if (heroActor == null)
            {
                Debug.Error("heroActor == null");
                return;
            }

            m_HeroInstance = actorInstance;

            Transform tranHero = m_HeroInstance.m_GameObject.transform;
            tranHero.SetParent(m_equip.transform, false);
            // The world position set first is replaced by the local offset on the next line;
            // offset and 64x scale are expressed in m_equip's local space.
            tranHero.position = Vector3.zero;
            tranHero.localPosition = new Vector3(100000, 100000, 100000);
            tranHero.localRotation = m_LastRotation;
            tranHero.localScale = new Vector3(64, 64, 64);

            {
                // Gameplay components are removed so the preview copy does not navigate, collide,
                // run skills, emit Wwise audio or take input; Unity's Destroy takes effect at the
                // end of the frame.
                UnityEngine.NavMeshAgent navMeshAgent = tranHero.GetComponent<UnityEngine.NavMeshAgent>();
                if (navMeshAgent != null)
                {
                    UnityEngine.Object.Destroy(navMeshAgent);
                }
            }
            {
                CapsuleCollider capsuleCollider = tranHero.GetComponent<CapsuleCollider>();
                if (capsuleCollider != null)
                {
                    UnityEngine.Object.Destroy(capsuleCollider);
                }
            }
            {
                SkillDirector skillDirector = tranHero.GetComponent<SkillDirector>();
                if (skillDirector != null)
                {
                    UnityEngine.Object.Destroy(skillDirector);
                }
            }
            {
                AkGameObj akGameObj = tranHero.GetComponent<AkGameObj>();
                if (akGameObj != null)
                {
                    UnityEngine.Object.Destroy(akGameObj);
                }
            }
            {
                PlayerController playerController = tranHero.GetComponent<PlayerController>();
                if (playerController != null)
                {
                    UnityEngine.Object.Destroy(playerController);
                }
            }

            PlayerPort playerPort = tranHero.GetComponent<PlayerPort>();
            if (playerPort != null)
            {
                // PlayerPort is kept because the weapon and cloth swaps below go through it.
                playerPort.Initialize(null);
            }

            // A light under "Point01/DM_Light" is switched off when the model has one.
            Transform tranLight = tranHero.Find("Point01/DM_Light");
            if (tranLight != null)
            {
                tranLight.gameObject.SetActive(false);
            }

            // AvatarDrag now rotates the new model instead of the destroyed one.
            m_drag.m_kTarget = m_HeroInstance.m_GameObject;

            // Weapon, cloth, wing and gender are read from the live hero at callback time, so
            // changes made during loading are applied.
            if (playerPort != null)
            {
                int weaponType = heroActor.Attribute.GetIntAttribute(PA_WEAPON);
                playerPort.ChangeWeaponPrefab(0, weaponType, null, null);
                int clothType = heroActor.Attribute.GetIntAttribute(PA_CLOTHTYPE);
                ENMGender heroGender = (ENMGender)heroActor.Attribute.GetByteAttribute(EA_HERO_GENDER);
                int wing = heroActor.Attribute.GetIntAttribute(PA_WING);
                playerPort.ChangeClothPrefab(clothType, wing, (byte)heroGender, null, null, null);
            }

            m_StarSuiteEffectContext = PlaySuiteEffect();
        }

        /// <summary>
        /// Tears down what Start set up: effect, props handler, avatar, attribute handler, suite
        /// subscriptions, countdown coroutines, then clears references.
        /// </summary>
        void OnDestroy()
        {
            // Undone directly here; the handle itself is nulled with the other references at the
            // end.
            if (m_StarSuiteEffectContext != null)
                m_StarSuiteEffectContext.UnExecuteEffect();

            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                gamePropsSys.OnPropsChange.UnregisterHandler(OnEquipsChange);
            }

            {
                IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorMgr != null)
                {
                    if (m_HeroInstance != null)
                    {
                        actorMgr.DestroySimpleActorInstance(m_HeroInstance);
                    }

                    SceneActor kHero = actorMgr.GetHero();
                    if (kHero != null)
                    {
                        kHero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnIntAttrChange);
                    }
                }
            }

            {
                IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                if (equipSuiteSys != null)
                {
                    equipSuiteSys.m_OnHeroSuiteChanged -= OnHeroSuiteChanged;
                }
            }

            // Each box reference is cleared, then the array itself.
            if (m_IconBoxs != null)
            {
                for (int i = 0; i < m_IconBoxs.Length; ++i)
                {
                    m_IconBoxs[i] = null;
                }
                m_IconBoxs = null;
            }

            // 强化装备套装
            {
                IEquipSuiteSys equipSysData = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                if (equipSysData != null)
                {
                    equipSysData.m_OnActiveSuite -= OnActiveSuit;
                    equipSysData.m_OnStrengthenSuiteChanged -= OnNotifyStrengthenSuit;
                }
            }

            // The countdowns were started by string name, and only the same name stops them.
            StopCoroutine("QualityEffCountDown");
            StopCoroutine("StoneEffCountdown");

            m_equip = null;
            m_fightnumGrid = null;
            m_fightnumPool = null;
            m_ColorSuiteBtn = null;
            m_StarSuiteBtn = null;
            m_ColorSuiteEff = null;
            m_StarSuiteEffectContext = null;
            m_drag = null;
            m_addBloodWen = null;
            m_bloodWenEffect = null;
            m_addBloodWenTips = null;
        }

        /// <summary>
        /// Refreshes only the colour and star suite button images; the colour suite effect is
        /// refreshed by Start and OnEquipsChange.
        /// </summary>
        private void OnHeroSuiteChanged()
        {
            IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (equipSuiteSys != null)
            {
                int suiteId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Color);
                m_ColorSuiteBtn.SetColorSuiteImage(suiteId);
                int starId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Star);
                m_StarSuiteBtn.SetStarSuiteImage(starId);
            }
        }

        /// <summary>
        /// Quality first, then stone; each is independent and restarts only its own countdown.
        /// </summary>
        private void UpdateStrenthenSuitEff()
        {
            UpdateStrenthenQualitySuitEff();
            UpdateStrenthenStoneSuitEff();
        }

        /// <summary>
        /// Skipped while inactive because Unity cannot start coroutines on an inactive object;
        /// OnEnable runs the refresh again once active.
        /// </summary>
        private void UpdateStrenthenStoneSuitEff()
        {
            if (!gameObject.activeInHierarchy)
                return;

            IEquipSuiteSys EquipSysData = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (EquipSysData != null)
            {
                // A null result is shown as suite id 0.
                StrengthenSuiteData QualityStrenthenSuit = EquipSysData.GetStrenthenSuitID(STRENGTHEN_STONE);
                if (m_StrenthenStoneEff != null)
                    m_StrenthenStoneEff.UpdateSuiteEff(QualityStrenthenSuit != null ? QualityStrenthenSuit.iStrengthenSuiteID : 0);

                // When the suite has time left, this refresh runs again after that many seconds:
                // with LeftSec 30 it reruns after 30 seconds, and stops scheduling once LeftSec is
                // 0 or no suite is returned.
                if (QualityStrenthenSuit != null && QualityStrenthenSuit.LeftSec > 0)
                {
                    StopCoroutine("StoneEffCountdown");
                    StartCoroutine("StoneEffCountdown", QualityStrenthenSuit.LeftSec);
                }
            }
        }

        private void UpdateStrenthenQualitySuitEff()
        {
            if (!gameObject.activeInHierarchy)
                return;

            IEquipSuiteSys EquipSysData = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (EquipSysData != null)
            {
                StrengthenSuiteData QualityStrenthenSuit = EquipSysData.GetStrenthenSuitID(STRENGTHEN_QUALITY);
                if (m_StrengthenColorEff != null)
                    m_StrengthenColorEff.UpdateSuiteEff(QualityStrenthenSuit != null ? QualityStrenthenSuit.iStrengthenSuiteID : 0);

                if (QualityStrenthenSuit != null && QualityStrenthenSuit.LeftSec > 0)
                {
                    StopCoroutine("QualityEffCountDown");
                    StartCoroutine("QualityEffCountDown", QualityStrenthenSuit.LeftSec);
                }
            }
        }

        /// <summary>
        /// Waits the given seconds then refreshes the stone effect, which may schedule the next
        /// wait.
        /// </summary>
        private IEnumerator StoneEffCountdown(int iLeftTime)
        {
            yield return new WaitForSeconds(iLeftTime);
            UpdateStrenthenStoneSuitEff();
        }

        private IEnumerator QualityEffCountDown(int iLeftTime)
        {
            yield return new WaitForSeconds(iLeftTime);
            UpdateStrenthenQualitySuitEff();
        }

        /// <summary>
        /// The suite id and time are not used; both strengthen effects are re-read from the
        /// service.
        /// </summary>
        private void OnActiveSuit(int iSuitID, int iLeftTime)
        {
            UpdateStrenthenSuitEff();
        }

        private void OnNotifyStrengthenSuit()
        {
            UpdateStrenthenSuitEff();
        }

        /// <summary>
        /// Shows the item in the box, and for the blood-wen slot also updates the add button and
        /// the effect under m_bloodWenEffect.
        /// </summary>
        private void SetIconBoxEquip(IconBox kIconBox, GameProps kProps, bool IsForEquipUpgradeUI = false)
        {
            if (kIconBox != null)
            {
                if (IsForEquipUpgradeUI || m_bIsBag)
                {
                    kIconBox.SetProps(kProps, 45135);
                }
                else
                {
                    kIconBox.SetProps(kProps, 12367);
                }

                //血纹hide，或出现
                if (kIconBox.SlotIndex == BLOODWEN_SLOT && m_bloodWenEffect != null)
                {
                    m_addBloodWen.SetActive(kProps == null);
                    ClearBloodWenEffect();
                    if (kProps == null)
                        return;
                    string bloodWenEffectName = BloodWen.GetBloodWenEffectName(kProps.Color);
                    // The effect prefab named for the item's colour is attached asynchronously;
                    // the callback resets its scale and position and moves the parent to last
                    // sibling so Unity UI draws it over its siblings.
                    UI_Utl.AttachPrefabToUIObj(bloodWenEffectName, m_bloodWenEffect, delegate(GameObject attachedObj)
                    {
                        if (attachedObj == null)
                            return;
                        attachedObj.transform.localScale = Vector2.one;
                        attachedObj.transform.localPosition = Vector3.zero;
                        m_bloodWenEffect.transform.SetAsLastSibling();
                    });
                }
            }
        }

        private void ClearBloodWenEffect()
        {
            // Unity's Destroy is deferred to the end of the frame, so childCount stays the same
            // during the loop and every child is reached by index.
            for (int i = 0; i < m_bloodWenEffect.transform.childCount; i++)
            {
                GameObject effObj = m_bloodWenEffect.transform.GetChild(i).gameObject;
                GameObject.Destroy(effObj);
            }
        }

        /// <summary>
        /// Reacts to a change in one equip-bag grid; other bag types are ignored.
        /// </summary>
        private void OnEquipsChange(EnmBagType enmBagType, int iGrid)
        {
            if (enmBagType != EnmBagType.BAG_TYPE_EQUIP)
                return;

            // iGrid indexes the array directly; a null box ends the handler before the suite
            // effects are refreshed.
            IconBox kIconBox = m_IconBoxs[iGrid];
            if (kIconBox == null)
                return;

            // 装备强化界面：装备图标不显示血纹
            bool isForEquipUpgradeUI = (Singleton<EquipmentSys>.Instance != null) && Singleton<EquipmentSys>.Instance.IsTabOn(eEquipLianDingTab.eEquipUprade);

            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                GameProps pProps = gamePropsSys.GetProps(enmBagType, iGrid);
                // Unlike Start, a null item is passed on, so an emptied grid is cleared and, for
                // the blood-wen slot, shows the add button again.
                kIconBox.Clear(false);
                SetIconBoxEquip(kIconBox, pProps, isForEquipUpgradeUI);
            }

            // Any equip change replays the star suite effect and re-reads the colour suite effect.
            StopSuiteEffect();
            m_StarSuiteEffectContext = PlaySuiteEffect();

            if (m_ColorSuiteEff != null)
            {
                IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
                if (equipSuiteSys != null)
                {
                    int suiteId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Color);
                    m_ColorSuiteEff.UpdateSuiteEff(suiteId);
                }
            }
        }

        /// <summary>
        /// Builds a child Image under parent at local (x, y) with the given size; adding
        /// RectTransform replaces the plain Transform, and the Image's transform is that same
        /// RectTransform.
        /// </summary>
        private Image CreateSpriteUI(GameObject parent, Sprite sprite, int x, int y, int width, int height)
        {
            GameObject go = new GameObject();
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            RectTransform rt = go.AddComponent<RectTransform>();
            Image img = go.AddComponent<Image>();
            img.transform.localPosition = new Vector3(x, y, 0);
            img.sprite = sprite;
            rt.sizeDelta = new Vector2(width, height);
            return img;
        }

        /// <summary>
        /// Routes a hero int-attribute change by id; ids not listed are ignored.
        /// </summary>
        private void OnIntAttrChange(int iType, int iOld, int iNew)
        {
            if (iType == FIGHTPOWER)
            {
                Singleton<EquipmentSys>.Instance.ShowFightPower(iNew, m_fightnumGrid, m_fightnumPool);
            }
            else if (iType == PA_WEAPON || iType == PA_CLOTHTYPE)
            {
                // InitAvatar decides whether the change needs a new skeleton or only new weapon
                // and cloth prefabs.
                InitAvatar();
            }
            else if (iType == PA_SUITEFFECT)
            {
                StopSuiteEffect();
                m_StarSuiteEffectContext = PlaySuiteEffect();
            }
            //血纹变化
            else if (iType == PA_BLOOD)
            {
                // Refreshes every occupied box the same way as Start; boxes for empty grids are
                // not touched.
                IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                if (gamePropsSys == null)
                {
                    return;
                }

                // 装备强化界面：装备图标不显示血纹
                bool isForEquipUpgradeUI = (Singleton<EquipmentSys>.Instance != null) && Singleton<EquipmentSys>.Instance.IsTabOn(eEquipLianDingTab.eEquipUprade);

                for (int i = 0; i < m_IconBoxs.Length; i++)
                {
                    m_IconBoxs[i].BagType = EnmBagType.BAG_TYPE_EQUIP;
                    m_IconBoxs[i].SlotIndex = i;				//已经有道具了啊，道具有index
                    GameProps pProps = gamePropsSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, i);
                    if (pProps != null)
                    {
                        SetIconBoxEquip(m_IconBoxs[i], pProps, isForEquipUpgradeUI);			//设置装备box信息
                    }
                }
            }
        }

        #region help

        public IconBox GetIconBox(int iSlot)
        {
            // Out-of-range slots return null instead of throwing.
            if (iSlot >= 0 && iSlot < m_IconBoxs.Length)
            {
                return m_IconBoxs[iSlot];
            }
            return null;
        }

        // 通过Gid 获得对应的IconBox
        public IconBox GetIconBoxWithGid(ulong itemGid)
        {
            // Linear search returning the first box whose item PropsID equals itemGid; null boxes
            // and empty boxes are skipped, and no match gives null.
            for (int i = 0; i < m_IconBoxs.Length; ++i)
            {
                IconBox one = m_IconBoxs[i];
                if (one == null)
                    continue;
                if (one.Props == null)
                    continue;
                if (one.Props.PropsID == itemGid)
                {
                    return one;
                }
            }
            return null;
        }

        public void ResetAllEquipIconBoxsEquipUpgrade()
        {
            // Sets the click behaviour of every box to equip upgrade.
            for (int i = 0; i < m_IconBoxs.Length; i++)
            {
                m_IconBoxs[i].m_eClickEventType = EnmuIconClickEventType.IconClick_EquipUpgrade;
            }
        }
        #endregion

        #region event handle

        /// <summary>
        /// 点击套装按钮
        /// </summary>
        public void OnColorSuiteBtnClick()
        {
            // Shows the attribute bonus tips for the hero's current colour suite.
            IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (equipSuiteSys != null)
            {
                int suiteId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Color);
                equipSuiteSys.DisplayAttrAddonTips(eEquipSuiteType.Color, suiteId);
            }
        }

        /// <summary>
        /// 点击升星套装按钮
        /// </summary>
        public void OnStarSuiteBtnClick()
        {
            // Shows the attribute bonus tips for the hero's current star suite.
            IEquipSuiteSys equipSuiteSys = GameKernel.Get(EServiceType.EquipSuiteSys) as IEquipSuiteSys;
            if (equipSuiteSys != null)
            {
                int suiteId = equipSuiteSys.GetHeroEquipSuiteId(eEquipSuiteType.Star);
                equipSuiteSys.DisplayAttrAddonTips(eEquipSuiteType.Star, suiteId);
            }
        }

        /// <summary>
        /// 试衣间
        /// </summary>
        public void OnFashionClick()
        {
            // The wardrobe id comes from its own enum and is cast to UIID for the load request.
            Singleton<UISys>.Instance.ReqLoadUI((UIID)eWardrobeUIID.eWardrobe);
        }

        #endregion
    }
}
