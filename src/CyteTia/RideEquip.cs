/*
 * Shows a ride's six equipment slots, suit buttons, fight power, breeding countdown and a 3D ride
 * model, either for the local hero's major ride or for ride data supplied from outside. The data
 * lives in static fields shared by every instance. SetRideEquipInfo fills them and clears
 * displayMyRide before the panel is enabled, while OnEnable, when displayMyRide is true, reloads
 * them from the props, suit and ride services and subscribes to their change events. OnEnable then
 * fills the slots, suit buttons and model through SetEquipSlot and UpdateRideAvatar. Model loading
 * finishes asynchronously in _OnRideAvatarCreated, which also rebuilds the star and cloth effects,
 * and OnDestroy unsubscribes, recycles the model, stops the breed timer and resets the static
 * state so the next panel starts in own-ride mode.
 */
#define YLM_LOG_ERROR_ON

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using net;
using System;
using pelnelix;
using Debug = CyteTia.Debug;
using CyteTia.Framework;

namespace CyteTia
{
    public class RideEquip : MonoBehaviour
    {
        /// <summary>
        /// Affects two things: SetEquipSlot leaves boxes uncleared only for the Other usage, and
        /// the Bag usage always adds bit 15 to the icon layer mask.
        /// </summary>
        public RideEquipUsage type = RideEquipUsage.Bag;

        public RawImage avatarRawImage;
        public Camera avatarCamera;

        public IconBox[] m_IconBoxs;
        public GameObject m_equip;
        public ColorSuiteButton m_ColorSuiteBtn;
        public StarSuiteButton m_StarSuiteBtn;

        //ride avatar
        public Camera m_RideAvatarCamera;
        public AvatarDrag m_RideAvatarDrag;
        protected ActorInstance m_RideAvatarInstance;
        protected GameObject m_RideAvatarGameObj;
        /// <summary>
        /// Applied as the local rotation each time a new model instance is placed under the avatar
        /// camera: a yaw of 240 degrees around the vertical axis.
        /// </summary>
        protected Quaternion m_RideAvatarRotation = Quaternion.Euler(new Vector3(0.0f, 240.0f, 0.0f));

        //breedinfo
        public GameObject m_BreedInfo;
        public Text m_BreedState;
        public Text m_BreedLeftTime;
        public GameObject FightValue;
        /// <summary>
        /// Remaining breed seconds. UpdateRideAvatar computes it and Countdown decrements it once
        /// per timer tick; both clamp it so it never goes below zero.
        /// </summary>
        private int m_iBreedLeftTime;

        //record which slot has equip
        private List<bool> hasEquip = new List<bool>();

        /// <summary>
        /// Static, so all RideEquip instances read and write the same selected ride. OnEnable,
        /// SetRideEquipInfo and UpdateRideAvatar set it, and OnDestroy clears it.
        /// </summary>
        public static RideInfo selectedRideInfo;
        public static RideInfo LastRideInfo;
        /// <summary>
        /// In own-ride mode this holds six entries loaded from the ride bag; in display mode it
        /// holds the array passed to SetRideEquipInfo. SetEquipSlot walks its full length.
        /// </summary>
        private static GameProps[] m_equips;
        private static int rideStarSuiteId;
        private static int rideColorSuiteId;
        /// <summary>
        /// Selects the skeleton prefab and the cloth effect for the model. In own-ride mode it is
        /// re-read from the hero's ride-cloth attribute on enable, on attribute change and on slot
        /// change.
        /// </summary>
        private static int rideclothid;
        public Transform m_fightnumGrid;    //the root transform of the grid component
        public Transform m_fightnumPool;    //the node used to container all the fight value parts
        public SuiteColorEff m_ColorSuiteEff;
        private List<EffectObject> effectObjListUI = new List<EffectObject>();
        private List<EffectObject> wingEffect = new List<EffectObject>();

        // 外部表示载入时没有强化、幻化、套装信息
        private static bool displayMyRide = true;
        /// <summary>
        /// Raised once from Start, before the avatar render texture is bound.
        /// </summary>
        public event Action OnStarted;
        private float Currideid;

        #region Overridden Methods
        private void OnEnable()
        {
            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (rs != null)
            {
                // OnDisable removes this subscription, so fight power updates only reach the panel
                // while it is enabled.
                rs.m_EventOnUpdateSingleRideInfo += _OnUpdateRideFightValue;
            }
            // In display mode the statics already hold the data from SetRideEquipInfo, so the
            // service reload is skipped and only the UI refresh at the end runs.
            if (displayMyRide == true)
            {
                IGamePropsSys gamePropsSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                if (gamePropsSys == null)
                {
                    // An early return here also skips SetEquipSlot and the avatar refresh, so the
                    // panel keeps whatever it showed before.
                    return;
                }

                // The ride bag is read as six grids, so m_IconBoxs needs at least six entries or
                // the loop throws. Each box is bound to its bag type and grid index.
                m_equips = new GameProps[6];
                for (int i = 0; i < 6; i++)
                {
                    m_IconBoxs[i].BagType = net.EnmBagType.BAG_TYPE_RIDE;
                    m_IconBoxs[i].SlotIndex = i;
                    m_equips[i] = gamePropsSys.GetProps(EnmBagType.BAG_TYPE_RIDE, i);
                }

                IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
                if (equipSuiteSys != null)
                {
                    // Removing the handler before adding it keeps a single registration when the
                    // panel is enabled repeatedly. The props and hero attribute handlers below
                    // follow the same pattern.
                    equipSuiteSys.m_OnHeroSuiteChanged -= OnRideSuitChanged;
                    equipSuiteSys.m_OnHeroSuiteChanged += OnRideSuitChanged;
                }

                gamePropsSys.OnPropsChange.UnregisterHandler(OnEquipsChange);
                gamePropsSys.OnPropsChange.RegisterHandler(OnEquipsChange);

                SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

                if (rs != null)
                {
                    rideStarSuiteId = rs.GetStarSuitID();
                    rideColorSuiteId = rs.GetColorSuitID();
                    // The previous selection is kept only to compare with the new one, so this
                    // extra prefab request happens only when the major ride has changed.
                    RideInfo rideInfoOld = selectedRideInfo;
                    selectedRideInfo = rs.GetMajorRideInfo();
                    rideclothid = heroActor.Attribute.GetIntAttribute((int)enmAttr_Type.eArr_RideCloth);
                    if (rideInfoOld != selectedRideInfo)
                    {
                        IActorManager actorManager = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
                        // A skeleton type of 1 selects the 600 prefab variant, and any other value
                        // selects the default prefab. OnIntAttrChange and UpdateRideAvatar use the
                        // same rule.
                        bool is600Ride = Singleton<GamePropsSys>.Instance.GetRideClothSkeletonType((uint)rideclothid) == 1;
                        string sPrefabPath = !is600Ride ? "Resources/Actor/Ride/M_Ri_HeroBow.prefab" : "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab";
                        // The same callback is passed for both result slots, so
                        // _OnRideAvatarCreated receives every outcome and logs an error when no
                        // usable instance arrives.
                        actorManager.CreateSimpleActorInstance(sPrefabPath, eActorType.ePlayer, true, _OnRideAvatarCreated, _OnRideAvatarCreated, null, true);
                    }
                }

                heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnIntAttrChange);
                heroActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnIntAttrChange);
            }


            // Runs in both modes, so m_equips must already be set, either by the loop above or by
            // SetRideEquipInfo, before the panel is enabled.
            SetEquipSlot();

            UpdateColorsuitBTN(rideColorSuiteId);
            UpdateStarsuitBTN(rideStarSuiteId);

            // Refreshes the breed info, fight power and model for the selected ride; in display
            // mode that is the ride passed to SetRideEquipInfo.
            UpdateRideAvatar(selectedRideInfo);
        }

        private void OnDestroy()
        {
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                gamePropsSys.OnPropsChange.UnregisterHandler(OnEquipsChange);
            }

            IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
            if (equipSuiteSys != null)
            {
                equipSuiteSys.m_OnHeroSuiteChanged -= OnRideSuitChanged;
            }

            IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor heroActor;
            if (actorManager != null)
            {
                heroActor = actorManager.GetHero();
                if (heroActor != null)
                {
                    heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnIntAttrChange);
                }
            }

            if (actorManager != null && m_RideAvatarInstance != null)
            {
                // Recycling goes through _OnRideAvatarRecycled, which also destroys the star and
                // cloth effects attached to the model.
                actorManager.DestroySimpleActorInstance(m_RideAvatarInstance, _OnRideAvatarRecycled, null);
            }

            ITimerManager timerSys = (ITimerManager)CyteTia.Framework.GameKernel.Get(EServiceType.TimerManager);
            if (timerSys != null)
            {
                // Stops the per-second breed countdown so Countdown does not touch labels after
                // they are released.
                timerSys.UnRegisterTimer(EnmTimerID.BreedCountdown);
            }

            LastRideInfo = null;

            // Restores own-ride mode, so a later panel reloads from the services unless
            // SetRideEquipInfo is called again first.
            displayMyRide = true;
            m_equips = null;
            m_ColorSuiteBtn = null;
            m_StarSuiteBtn = null;
            m_RideAvatarCamera = null;
            m_RideAvatarDrag = null;
            m_RideAvatarGameObj = null;
            m_BreedInfo = null;
            m_BreedState = null;
            m_BreedLeftTime = null;
            FightValue = null;
            selectedRideInfo = null;
            LastRideInfo = null;
            m_ColorSuiteEff = null;
            for (int i = 0; i < m_IconBoxs.Length; i++)
            {
                m_IconBoxs[i] = null;
            }
        }

        private void OnDisable()
        {
            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (rs != null)
            {
                rs.m_EventOnUpdateSingleRideInfo -= _OnUpdateRideFightValue;
            }
        }
        /// <summary>
        /// Ignores updates for rides other than the selected one, and all updates when nothing is
        /// selected.
        /// </summary>
        private void _OnUpdateRideFightValue(RideInfo info)
        {
            if (selectedRideInfo == null
                || info.ullRideGID != selectedRideInfo.ullRideGID)
            {
                return;
            }
            Singleton<EquipmentSys>.Instance.ShowFightPower(info.iFight, m_fightnumGrid, m_fightnumPool);
        }


        #endregion

        /// <summary>
        /// Linear search over the slots that skips missing boxes and boxes without props. It
        /// compares each Props.PropsID with the given id and returns the first match, or null.
        /// </summary>
        public IconBox GetIconBoxWithGid(ulong itemGid)
        {
            if (m_IconBoxs == null) return null;

            for (int i = 0; i < m_IconBoxs.Length; i++)
            {
                IconBox iconbox = m_IconBoxs[i];
                if (iconbox == null)
                {
                    continue;
                }
                if (iconbox.Props == null)
                {
                    continue;
                }
                if (iconbox.Props.PropsID == itemGid)
                {
                    return iconbox;
                }
            }
            return null;
        }

        /// <summary>
        /// Hiding clears the props layers of every box flagged in hasEquip and resets the color
        /// suit effect to id 0. Showing re-applies each flagged box's current props with the layer
        /// mask below and restores the suit effect for the current mode.
        /// </summary>
        public void ShowHideEquip(bool bShow)
        {
            bool isUpgradeOn = ((Singleton<EquipmentSys>.Instance != null) && Singleton<EquipmentSys>.Instance.IsTabOn(eEquipLianDingTab.eEquipUprade));

            for (int i = 0; i < hasEquip.Count; i++)
            {
                if (hasEquip[i] == true)
                {
                    if (!bShow)
                    {
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsImage_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsLock_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsStarImg_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsStarNum_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsLock_Layer);
                        m_IconBoxs[i].ClearLayer(EnumIconBoxLayer.PropsPrefix_Layer);
                    }
                    else
                    {
                        // Worked mask: bits 0, 1, 3, 6, 12 and 13 give 1+2+8+64+4096+8192 = 12363,
                        // and adding bit 15 (32768) gives 45131.
                        int DisplayLayerFlag = (1 << 0) |
                                               (1 << 1) |
                                               (1 << 3) |
                                               (1 << 6) |
                                               (1 << 12) |
                                               (1 << 13);

                        if (isUpgradeOn || type == RideEquipUsage.Bag)
                            DisplayLayerFlag |= (1 << 15);

                        m_IconBoxs[i].SetProps(m_IconBoxs[i].Props, DisplayLayerFlag);
                    }
                }

            }

            if (!bShow)
            {
                m_ColorSuiteEff.UpdateSuiteEff(0);
            }
            else
            {
                IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
                // Own-ride mode reads the color suit live from the ride system, while display mode
                // uses the id stored by SetRideEquipInfo.
                int suitId = displayMyRide ? rs.GetColorSuitID() : rideColorSuiteId;
                m_ColorSuiteEff.UpdateSuiteEff(suitId);
            }

        }

        private void UpdateColorsuitBTN(int RideColorSuiteId)
        {
            if (m_ColorSuiteBtn)
            {
                m_ColorSuiteBtn.SetColorSuiteImage(RideColorSuiteId);
            }
        }

        private void UpdateStarsuitBTN(int RideStarSuiteId)
        {
            if (m_StarSuiteBtn)
            {
                m_StarSuiteBtn.SetStarSuiteImage(RideStarSuiteId);
            }
        }

        /// <summary>
        /// Switches to display mode for ride data supplied from outside. It must run before the
        /// panel is enabled, because OnEnable only overwrites these statics while displayMyRide is
        /// true; the values persist until OnDestroy or the next own-ride OnEnable.
        /// </summary>
        public static void SetRideEquipInfo(GameProps[] equips, int suitcolorid, int starcolorid, int clothid, RideInfo info)
        {
            displayMyRide = false;
            selectedRideInfo = info;
            m_equips = equips;
            rideStarSuiteId = starcolorid;
            rideColorSuiteId = suitcolorid;
            rideclothid = clothid;
        }

        /// <summary>
        /// Only restores own-ride mode. The stored equips and ids stay until the next OnEnable
        /// reloads them from the services.
        /// </summary>
        public static void Fallback()
        {
            displayMyRide = true;
        }

        /// <summary>
        /// Rebuilds hasEquip with one entry per m_equips element. An entry is true whenever the
        /// slot's IconBox exists, even if the slot holds nothing, and false only for a missing box.
        /// OnEquipsChange later sets entries from actual slot contents. m_IconBoxs must be at least
        /// as long as m_equips.
        /// </summary>
        private void SetEquipSlot()
        {
            hasEquip.Clear();
            for (int i = 0; i < m_equips.Length; i++)
            {
                IconBox kIconBox = m_IconBoxs[i];
                if (kIconBox != null)
                {
                    // Boxes in the Other usage are not cleared, so an empty slot keeps whatever it
                    // showed before.
                    if (type != RideEquipUsage.Other)
                        kIconBox.Clear();
                    if (m_equips[i] != null)
                    {
                        SetIconBoxRideEquip(kIconBox, m_equips[i]);
                    }
                    hasEquip.Add(true);
                }
                else
                {
                    hasEquip.Add(false);
                }
            }

        }

        void Start()
        {
            if (OnStarted != null)
            {
                OnStarted();
            }

            // Binds the avatar camera's output to the raw image after listeners of OnStarted have
            // run.
            UI_Utl.SetAvatarRenderTexture(avatarRawImage, avatarCamera);
        }

        /// <summary>
        /// Only ride-cloth changes are handled. The id is read back from the hero attribute rather
        /// than taken from iNew, and a new model is requested so the skeleton matches the cloth.
        /// </summary>
        private void OnIntAttrChange(int iType, int iOld, int iNew)
        {
            if (iType == (int)enmAttr_Type.eArr_RideCloth)
            {
                IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                SceneActor heroActor = actorManager.GetHero();
                rideclothid = heroActor.Attribute.GetIntAttribute((int)enmAttr_Type.eArr_RideCloth);
                bool is600Ride = Singleton<GamePropsSys>.Instance.GetRideClothSkeletonType((uint)rideclothid) == 1;
                string sPrefabPath = !is600Ride ? "Resources/Actor/Ride/M_Ri_HeroBow.prefab" : "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab";
                actorManager.CreateSimpleActorInstance(sPrefabPath, eActorType.ePlayer, true, _OnRideAvatarCreated, _OnRideAvatarCreated, null, true);
            }
        }

        /// <summary>
        /// Takes ids from the ride system in own-ride mode and from the stored statics otherwise.
        /// It updates both buttons, rebuilds the star effect on the model and applies the same
        /// color id to the suit effect.
        /// </summary>
        private void OnRideSuitChanged()
        {
            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            int suitid = displayMyRide ? rs.GetColorSuitID() : rideColorSuiteId;
            UpdateColorsuitBTN(suitid);
            UpdateStarsuitBTN(displayMyRide ? rs.GetStarSuitID() : rideStarSuiteId);

            UpdateStarEffect();

            if (m_ColorSuiteEff != null)
            {
                m_ColorSuiteEff.UpdateSuiteEff(suitid);
            }

        }

        private void OnEquipsChange(net.EnmBagType enmBagType, int iGrid)
        {
            // Only ride-bag grids 0 to 5 map to icon boxes; other bags and higher grids are
            // ignored.
            if (enmBagType != net.EnmBagType.BAG_TYPE_RIDE ||
                iGrid >= 6)
            {
                return;
            }

            IconBox kIconBox = m_IconBoxs[iGrid];
            if (kIconBox == null)
            {
                return;
            }

            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (rs != null)
            {
                // Ride-bag contents belong to the major ride, so changes are not drawn while a
                // different ride is selected.
                if (selectedRideInfo != null && selectedRideInfo.ullRideGID != rs.GetMajorRideGID())
                    return;
            }


            IGamePropsSys gamePropsSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
            GameProps kProps;
            if (gamePropsSys != null)
            {
                kProps = gamePropsSys.GetProps(enmBagType, iGrid);
                // The box is cleared before the refill so an emptied slot shows nothing, and
                // hasEquip follows the new contents.
                kIconBox.Clear();
                if (kProps != null)
                {
                    SetIconBoxRideEquip(kIconBox, kProps);
                    hasEquip[iGrid] = true;
                }
                else
                {
                    hasEquip[iGrid] = false;
                }
            }
            SceneActor heroActor = (CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            // The ride cloth id is re-read after every ride-slot change that gets this far.
            rideclothid = heroActor.Attribute.GetIntAttribute((int)enmAttr_Type.eArr_RideCloth);
        }

        /// <summary>
        /// Sets the tips type by mode. The base mask uses bits 0, 1, 6, 12 and 13 (12355); own-ride
        /// mode adds bit 3 (12363), and an active upgrade tab or the Bag usage adds bit 15.
        /// </summary>
        private void SetIconBoxRideEquip(IconBox kIconBox, GameProps kProps)
        {
            bool isUpgradeOn = ((Singleton<EquipmentSys>.Instance != null) && Singleton<EquipmentSys>.Instance.IsTabOn(eEquipLianDingTab.eEquipUprade));
            if (kIconBox != null)
            {
                kIconBox.m_eTipsType = displayMyRide ? EnmuTipsType.Ride_Equip_Other : EnmuTipsType.Ride_Equip_Other_Display;

                int DisplayLayerFlag = (1 << 0) |
                                       (1 << 1) |
                                       (1 << 6) |
                                       (1 << 12) |
                                       (1 << 13);

                if (displayMyRide)
                    DisplayLayerFlag |= (1 << 3);

                if (isUpgradeOn || type == RideEquipUsage.Bag)
                    DisplayLayerFlag |= (1 << 15);

                kIconBox.SetProps(kProps, DisplayLayerFlag);
            }

        }

        public void OnColorSuiteBtnClick()
        {
            IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
            if (equipSuiteSys != null)
            {
                IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
                int colorSuitId = displayMyRide ? rs.GetColorSuitID() : rideColorSuiteId;
                // Opens the attribute tips for the color suit id that is currently shown: the live
                // id for your own ride, or the stored id in display mode.
                equipSuiteSys.DisplayAttrAddonTips(eEquipSuiteType.RideColor, colorSuitId);
            }
        }

        /// <summary>
        /// Builds star suit effects on the model only in display mode or for the hero's major ride,
        /// and removes them otherwise. Creation is skipped while effectObjListUI is non-empty, so a
        /// rebuild needs DestroyUIStarEffect first, as UpdateStarEffect does.
        /// </summary>
        public void UpdateRideUIEffect(PlayerPort pp, ulong ridegid)
        {
            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (pp == null || rs == null)
            {
                return;
            }

            if (!displayMyRide || ridegid == rs.GetMajorRideGID())
            {
                IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
                if (equipSuiteSys != null)
                {
                    int starsuitid = displayMyRide ? rs.GetStarSuitID() : rideStarSuiteId;
                    ClientEquipSuiteData equipSuiteData = equipSuiteSys.GetEquipSuiteData(starsuitid);
                    if (equipSuiteData != null)
                    {
                        if (effectObjListUI.Count != 0)
                            return;

                        List<int> effectlist = new List<int>();
                        // The suite subtype selects the effect resource ids. Each effect is
                        // created on the model's root object and collected so it can be destroyed
                        // later.
                        RideSystem.GetRideEffectRes(equipSuiteData.SuiteSubtype, effectlist);
                        pp.InitDummyObjects();
                        for (int i = 0; i < effectlist.Count; ++i)
                        {
                            GameObject effectDummyObject = pp.gameObject;

                            if (effectDummyObject != null)
                            {
                                List<EffectObject> effectObjList = GameKernel.Get<IEffectManager>(EServiceType.EffectManager)
                                    .CreateEffect(
                                        effectlist[i],
                                        0,
                                        true,
                                        effectDummyObject,
                                        false);
                                effectObjListUI.AddRange(effectObjList);
                            }
                        }
                    }
                    else
                    {
                        // With no suite data for the id, any leftover star effects are removed.
                        if (effectObjListUI.Count != 0)
                            DestroyUIStarEffect();
                    }
                }
            }
            else
            {
                DestroyUIStarEffect();
            }
        }

        /// <summary>
        /// Destroys each tracked star effect and empties the list, which lets UpdateRideUIEffect
        /// create effects again.
        /// </summary>
        public void DestroyUIStarEffect()
        {
            for (int i = 0; i < effectObjListUI.Count; ++i)
            {
                IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (effectMgr != null)
                {
                    effectMgr.DestroyEffect(effectObjListUI[i]);
                }
            }
            effectObjListUI.Clear();

        }

        /// <summary>
        /// Destroys each effect held in wingEffect and empties the list. It runs before a new cloth
        /// effect is set and when the model is recycled.
        /// </summary>
        public void DestroyClothEffect()
        {
            for (int i = 0; i < wingEffect.Count; ++i)
            {
                IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (effectMgr != null)
                {
                    effectMgr.DestroyEffect(wingEffect[i]);
                }
            }
            wingEffect.Clear();
        }

        public void OnStarSuiteBtnClick()
        {
            IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
            if (equipSuiteSys != null)
            {
                IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);

                int starsuitid = displayMyRide ? rs.GetStarSuitID() : rideStarSuiteId;
                equipSuiteSys.DisplayAttrAddonTips(eEquipSuiteType.RideStar, starsuitid);
            }
        }

        /// <summary>
        /// Makes info the selected ride, then refreshes the suit buttons, breed info, fight power
        /// and model in that order. A null info or a missing ride system leaves everything
        /// unchanged.
        /// </summary>
        public void UpdateRideAvatar(RideInfo info)
        {

            if (info == null)
            {
                return;
            }
            IRideSystem rs = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (rs == null)
            {
                return;
            }

            selectedRideInfo = info;
            if (info.ullRideGID == rs.GetMajorRideGID())
            {
                // The major ride shows its real suits and star effect. Another of your own rides
                // shows id 0 on both buttons, and in display mode the buttons for a non-major ride
                // are left unchanged.
                OnRideSuitChanged();
            }
            else if (displayMyRide == true)
            {
                UpdateColorsuitBTN(0);
                UpdateStarsuitBTN(0);
            }

            if (displayMyRide == true)
            {
                //update breedinfo
                if (selectedRideInfo.IsBreeding() && m_BreedInfo != null)
                {
                    double CurServerTime = (CyteTia.Framework.Singleton<NetworkSys>.Instance).GetServerSecond(eYlmConnectorType.GameSvr);

                    float time = rs.GetBreedDuration();
                    // Worked example: a duration of 3600, a start of 1000 and a server time of
                    // 1600 give 3600 - 600 = 3000 seconds left. A negative result is clamped to 0,
                    // which shows the finished text.
                    m_iBreedLeftTime = (int)(time - (CurServerTime - selectedRideInfo.iBreedStartTime));
                    if (m_iBreedLeftTime < 0)
                    {
                        m_iBreedLeftTime = 0;
                    }
                    if (m_iBreedLeftTime == 0)
                    {
                        m_BreedState.text = "繁育完成";
                        m_BreedLeftTime.text =
                            (CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager)
                                .GetGameText(ENMGameTextID.Hero_BreedFinish);
                    }
                    else
                    {
                        m_BreedState.text = "繁育中";
                        m_BreedLeftTime.text = SecondToTimeString(m_iBreedLeftTime) + "後生出二代馬";
                    }

                    m_BreedInfo.SetActive(true);
                    // The countdown starts only after the label holds the computed time, so each
                    // tick continues from that value.
                    SetIntervalTimer();
                    // While breeding, the breed panel takes the place of the fight value display;
                    // otherwise the fight value is shown again.
                    FightValue.SetActive(false);
                }
                else if (m_BreedInfo != null)
                {
                    m_BreedInfo.SetActive(false);
                    FightValue.SetActive(true);
                }
            }
            //update fightvalue
            Singleton<EquipmentSys>.Instance.ShowFightPower(info.iFight, m_fightnumGrid, m_fightnumPool);

            //update avatar
            RideResInfo resInfo = null;
            if (selectedRideInfo != null)
            {
                resInfo = rs.GetRideResInfo((uint)selectedRideInfo.iRideID);
            }

            IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (resInfo != null)
            {
                IRideSystem ridesys = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
                // Display mode uses the stored cloth and your own major ride uses the hero's
                // cloth. Any other ride of your own gets 0, which also feeds the skeleton choice
                // below.
                int rideclothID = 0;
                if (!displayMyRide)
                    rideclothID = rideclothid;
                else if (selectedRideInfo.ullRideGID == ridesys.GetMajorRideGID())
                {
                    rideclothID = rideclothid;
                }

                bool is600Ride = Singleton<GamePropsSys>.Instance.GetRideClothSkeletonType((uint)rideclothID) == 1;
                string sPrefabPath = !is600Ride ? "Resources/Actor/Ride/M_Ri_HeroBow.prefab" : "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab";
                actorManager.CreateSimpleActorInstance(sPrefabPath, eActorType.ePlayer, true, _OnRideAvatarCreated, _OnRideAvatarCreated, null, true);
            }
            else
            {
                // Without resource info for the ride, only an existing model is recycled and no
                // new one is requested.
                if (m_RideAvatarInstance != null)
                {
                    actorManager.DestroySimpleActorInstance(m_RideAvatarInstance, _OnRideAvatarRecycled, null);
                }
            }
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds without zero padding. For example, 3725
        /// gives hour 1, leftSec 125, min 2 and sec 5, so the result is "1:2:5".
        /// </summary>
        protected string SecondToTimeString(int second)
        {
            int hour = second / 3600;

            int leftSec = (second - hour * 3600);

            int min = leftSec / 60;

            int sec = second - hour * 3600 - min * 60;

            return string.Format("{0}:{1}:{2}", hour, min, sec);
        }

        /// <summary>
        /// Unregistering first keeps a single BreedCountdown timer, which calls Countdown every 1.0
        /// second until OnDestroy removes it.
        /// </summary>
        protected void SetIntervalTimer()
        {
            ITimerManager timerSys = (ITimerManager)CyteTia.Framework.GameKernel.Get(EServiceType.TimerManager);
            if (timerSys != null)
            {
                timerSys.UnRegisterTimer(EnmTimerID.BreedCountdown);
                timerSys.RegistIntervalTimer(EnmTimerID.BreedCountdown, Countdown, null, 1.0f);
            }
        }

        protected void Countdown(object para)
        {
            // Decrements once per tick. When it reaches zero it shows the finished state; the
            // timer keeps running and the value stays at 0.
            m_iBreedLeftTime--;

            if (m_iBreedLeftTime < 0)
            {
                m_iBreedLeftTime = 0;
            }

            if (m_iBreedLeftTime == 0)
            {
                m_BreedState.text = "繁育完成";
                m_BreedLeftTime.text =
                    (CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager)
                        .GetGameText(ENMGameTextID.Hero_BreedFinish);
            }
            else
            {
                m_BreedLeftTime.text = SecondToTimeString(m_iBreedLeftTime) + "後生出二代馬";
            }

        }

        //update avatar effect
        private void UpdateStarEffect()
        {
            // Needs both a selected ride and a loaded model. Existing star effects are destroyed
            // first so the non-empty guard in UpdateRideUIEffect allows a rebuild.
            if (selectedRideInfo == null) return;
            if (m_RideAvatarGameObj == null) return;

            PlayerPort playerPort = m_RideAvatarGameObj.GetComponent<PlayerPort>();
            DestroyUIStarEffect();
            UpdateRideUIEffect(playerPort, selectedRideInfo.ullRideGID);
        }

        /// <summary>
        /// Handles every model load outcome. Any previous instance is recycled first so only one
        /// model stays under the camera, and the new instance is configured only while a ride is
        /// selected.
        /// </summary>
        private void _OnRideAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            if (m_RideAvatarInstance != null)
            {
                IActorManager actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                actorManager.DestroySimpleActorInstance(m_RideAvatarInstance, _OnRideAvatarRecycled, null);
            }

            m_RideAvatarInstance = instanceObject as ActorInstance;
            if (m_RideAvatarInstance != null && m_RideAvatarInstance.m_GameObject != null)
            {
                if (selectedRideInfo != null)
                {
                    m_RideAvatarGameObj = m_RideAvatarInstance.m_GameObject;
                    m_RideAvatarGameObj.SetActive(true);

                    PlayerPort playerPort = m_RideAvatarGameObj.GetComponent<PlayerPort>();
                    IRideSystem ridesys = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
                    int rideclothID = 0;
                    if (!displayMyRide)
                        rideclothID = rideclothid;
                    else if (selectedRideInfo.ullRideGID == ridesys.GetMajorRideGID())
                    {
                        rideclothID = rideclothid;
                    }
                    // Puts the selected ride's prefab and cloth onto the loaded skeleton. The
                    // cloth id follows the same rule as in UpdateRideAvatar.
                    playerPort.ChangeRidePrefab(null, selectedRideInfo.iRideID, rideclothID);

                    UpdateStarEffect();

                    // Dummy objects are initialised and old cloth effects removed before the new
                    // cloth effect is attached.
                    playerPort.InitDummyObjects();
                    DestroyClothEffect();
                    playerPort.SetRideClothEffect(rideclothID);

                    // Parents the model to the avatar camera with a fixed local pose: offset (0,
                    // -71, 200), the stored rotation and a uniform scale of 40.
                    m_RideAvatarGameObj.transform.SetParent(m_RideAvatarCamera.transform, false);
                    m_RideAvatarGameObj.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
                    m_RideAvatarGameObj.transform.localPosition = new Vector3(0.0f, -71.0f, 200.0f);
                    m_RideAvatarGameObj.transform.localRotation = m_RideAvatarRotation;
                    m_RideAvatarGameObj.transform.localScale = new Vector3(40.0f, 40.0f, 40.0f);

                    // Points drag rotation at the new model so the player rotates this instance
                    // and not a recycled one.
                    m_RideAvatarDrag.m_kTarget = m_RideAvatarGameObj;

                }


            }
            else
            {
                Debug.Error("Create RideAvatar instance failed.");
            }
        }

        /// <summary>
        /// Clears star and cloth effects and drops both model references, so later UpdateStarEffect
        /// calls find no model and return early.
        /// </summary>
        private void _OnRideAvatarRecycled(InstanceObject instanceObject, object param)
        {
            DestroyUIStarEffect();
            DestroyClothEffect();
            m_RideAvatarInstance = null;
            if (m_RideAvatarGameObj)
            {
                m_RideAvatarGameObj.transform.SetParent(null);
            }
            m_RideAvatarInstance = null;
            m_RideAvatarGameObj = null;

        }

        public IconBox GetIconBox(int iSlot)
        {
            // Out-of-range slots return null instead of throwing.
            if (iSlot >= 0 && iSlot < m_IconBoxs.Length)
            {
                return m_IconBoxs[iSlot];
            }

            return null;
        }

        public void ResetAllEquipIconBoxsEquipUpgrade()
        {
            // Switches every slot's click handling to the upgrade action; this assumes no box
            // entry is null.
            for (int i = 0; i < m_IconBoxs.Length; i++)
            {
                m_IconBoxs[i].m_eClickEventType = EnmuIconClickEventType.IconClick_EquipUpgrade;
            }
        }
    }
}
