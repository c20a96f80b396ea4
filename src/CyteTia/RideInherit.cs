/*
 * Runs a two-tab ride inheritance panel: one tab moves forge bonuses between rides, the other
 * moves skills. In each tab the player picks a source and a destination ride, and the selection is
 * stored as ride IDs, where 0 means an empty slot. The panel shows each ride's forge bonuses or
 * skill icons, looks up costs from IRideSystem configs keyed by the source's carry level, skill
 * levels or lock count, and enables the action button only for a valid pair. Clicking runs a
 * chain: a money check, then an optional confirmation, then ReqRefineInherit or ReqSkillInherit.
 * Results come back through IRideSystem events subscribed in OnEnable, which re-enable the button
 * on failure or play an effect and refresh on success. OnForceFocousSubpanel can preselect a pair,
 * which also drives the tab red points.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using DG.Tweening;
using pelnelix;
using net;

namespace CyteTia
{
    /// <summary>
    /// Both tabs keep separate selections and costs. Every ride lookup checks for ID 0 before
    /// calling GetRideInfo, so a 0 ID always resolves to "no ride".
    /// </summary>
    class RideInherit : RideSubPanel
    {
        const string LOCK_ICON = "locker_Alpha";
        const string UNLOCK_ICON = "locker_RGB";

        /// <summary>
        /// Source ride forge bonuses, shown as "+value". UpdateSrcRide sets these to empty text
        /// when no source resolves.
        /// </summary>
        public Text m_SrcStrengthIncText;
        public Text m_SrcAgileIncText;
        public Text m_SrcIntelligenceIncText;
        public Text m_SrcSpiritIncText;
        public Text m_SrcConstitutionIncText;

        /// <summary>
        /// Destination ride forge bonuses, filled and cleared by UpdateDstRide in the same way as
        /// the source texts.
        /// </summary>
        public Text m_DstStrengthIncText;
        public Text m_DstAgileIncText;
        public Text m_DstIntelligenceIncText;
        public Text m_DstSpiritIncText;
        public Text m_DstConstitutionIncText;

        /// <summary>
        /// Refine cost text. It shows "0" when either ride is missing or both share a carry level.
        /// </summary>
        public Text m_RefineCost;

        /// <summary>
        /// Icon boxes for the chosen rides, filled or cleared by SetRideInfo. The first pair is
        /// used by the refine tab and the ForSkill pair by the skill tab.
        /// </summary>
        public IconBox m_srcSelected;
        public IconBox m_dstSelected;
        public IconBox m_srcSelectedForSkill;
        public IconBox m_dstSelectedForSkill;

        /// <summary>
        /// Tab panels indexed by tab number. OnChangeTab refreshes index 0 as the refine tab and
        /// index 1 as the skill tab.
        /// </summary>
        public GameObject[] m_TabGroup;
        /// <summary>
        /// UpdateRideSkill writes and clears slots up to index 9 of these arrays, so each needs at
        /// least ten entries.
        /// </summary>
        public IconBox[] m_SrcSkillRidelIcon;
        public IconBox[] m_DstSkillRideIcon;
        /// <summary>
        /// One lock toggle per source skill slot. The sprite is swapped between the sprites of
        /// m_lockSprite and m_unlockSprite.
        /// </summary>
        public Image[] m_SkillLockIcon;

        public Text m_SrcRefineRideName;
        public Text m_DstRefineRideName;
        public Text m_SrcSkillRidelName;
        public Text m_DstSkillRideName;
        /// <summary>
        /// Cost texts for locking skills and for the skill inheritance itself. UpdateRideSkill
        /// resets both to "0" when the ride does not resolve.
        /// </summary>
        public Text m_LockConsume;
        public Text m_SkillInheritConsume;

        /// <summary>
        /// These images only supply sprites that are copied onto the lock toggles.
        /// </summary>
        public Image m_lockSprite;
        public Image m_unlockSprite;
        /// <summary>
        /// Currency icons for the refine cost, skill cost and lock cost. Each is set from
        /// ICurrencySys for the money type in use.
        /// </summary>
        public Image m_refineCurrency;
        public Image m_skillCurrency;
        public Image m_skillLockCurrncy;
        public SkillTips m_SkillTips;


        public Button m_BtnRefineInherit;
        public Button m_BtnSkillInherit;

        public GameObject m_RefineTab;
        public GameObject m_SkillTab;
        public GameObject m_InheritAni;

        public Text m_LockSkillTips;

        /// <summary>
        /// Starts at 0, so a first OnChangeTab(0) counts as "no change" and keeps the current
        /// refine selection.
        /// </summary>
        protected int m_iCurrentTab;

        /// <summary>
        /// Refine tab selection. Handlers store an ID only if Validate accepts it, and otherwise
        /// store 0.
        /// </summary>
        ulong m_uSrcRideID;
        ulong m_uDstRideID;

        /// <summary>
        /// Skill tab selection, stored under the same Validate rule.
        /// </summary>
        ulong m_uSrcRideIDForSkill;
        ulong m_uDstRideIDForSkill;

        /// <summary>
        /// Total skill inheritance cost that OnClickSkillInherit checks against the player's money.
        /// It is 0 when there is no destination or the carry levels match.
        /// </summary>
        uint m_currentSkillInheritConsume = 0;

        /// <summary>
        /// Preselected skill pair from OnForceFocousSubpanel. It is reloaded on tab switches,
        /// lights the skill tab red point, and is cleared after a successful inheritance from that
        /// source.
        /// </summary>
        private RideInfo m_skillInheritySrc;
        private RideInfo m_skillInheritDst;

        /// <summary>
        /// Preselected refine pair, used the same way for the refine tab.
        /// </summary>
        private RideInfo m_refineInheritSrc;
        private RideInfo m_refineInheritDst;

        /// <summary>
        /// Slot positions in the source's iSkillList, not skill IDs. RealSkillInheritRoutine
        /// converts them to IDs, and ClearLockSkill empties them whenever the source changes.
        /// </summary>
        private List<byte> m_lockSkill = new List<byte>();
        /// <summary>
        /// Lock cost config for the current lock count. UpdateLockConsume may replace it with null
        /// when no config or ride system is found.
        /// </summary>
        private LockConsume m_currentLC = new LockConsume();
        /// <summary>
        /// Money type for the skill cost. UpdateSkillInheritConsume overwrites it only after a
        /// complete cost lookup.
        /// </summary>
        private EnmMoneyType m_currentSkillInherityMoney = EnmMoneyType.ENM_MONEY_TYPE_SILVER;
        /// <summary>
        /// Refine cost config, loaded by the source carry level. UpdateRefineCost swaps in a blank
        /// instance with CurrencyNum 0 when no cost applies.
        /// </summary>
        private RefineInherit m_currentRefineCfg = new RefineInherit();



        /// <summary>
        /// Greys nothing out here; it only turns off the buttons' enabled flags when no preselected
        /// pair exists. The SetBtnState methods later manage both the flag and the grey look.
        /// </summary>
        public void Start()
        {
            if (m_refineInheritSrc == null || m_refineInheritDst == null)
            {
                this.m_BtnRefineInherit.enabled = false;
            }

            if (m_skillInheritySrc == null || m_skillInheritDst == null)
            {
                this.m_BtnSkillInherit.enabled = false;
            }

            // The returned config is discarded here, so m_currentLC keeps its instance. Zeroing
            // LockSkillNum below makes OnClickSkillInherit skip the lock money check until a skill
            // is locked.
            UpdateLockConsume(0);
            UpdateTab();

            if (m_currentLC != null)
            {
                m_currentLC.LockSkillNum = 0;
            }

            this.m_LockSkillTips.gameObject.SetActive(false);
        }



        /// <summary>
        /// Drops references to the inspector-assigned UI objects. The arrays are kept but each
        /// element is set to null.
        /// </summary>
        void OnDestroy()
        {
            this.m_SrcStrengthIncText = null;
            this.m_SrcAgileIncText = null;
            this.m_SrcIntelligenceIncText = null;
            this.m_SrcSpiritIncText = null;
            this.m_SrcConstitutionIncText = null;


            this.m_DstStrengthIncText = null;
            this.m_DstAgileIncText = null;
            this.m_DstIntelligenceIncText = null;
            this.m_DstSpiritIncText = null;
            this.m_DstConstitutionIncText = null;

            this.m_RefineCost = null;

            this.m_srcSelected = null;
            this.m_dstSelected = null;

            this.m_srcSelectedForSkill = null;
            this.m_dstSelectedForSkill = null;


            if (null != this.m_TabGroup)
            {
                for (int i = 0; i < this.m_TabGroup.Length; ++i)
                {
                    this.m_TabGroup[i] = null;
                }
            }

            if (null != this.m_SrcSkillRidelIcon)
            {
                for (int i = 0; i < this.m_SrcSkillRidelIcon.Length; ++i)
                {
                    this.m_SrcSkillRidelIcon[i] = null;
                }
            }

            if (null != this.m_DstSkillRideIcon)
            {
                for (int i = 0; i < this.m_DstSkillRideIcon.Length; ++i)
                {
                    this.m_DstSkillRideIcon[i] = null;
                }
            }

            if (null != this.m_SkillLockIcon)
            {
                for (int i = 0; i < this.m_SkillLockIcon.Length; ++i)
                {
                    this.m_SkillLockIcon[i] = null;
                }
            }


            this.m_SrcRefineRideName = null;
            this.m_DstRefineRideName = null;
            this.m_SrcSkillRidelName = null;
            this.m_DstSkillRideName = null;
            this.m_LockConsume = null;
            this.m_SkillInheritConsume = null;

            this.m_lockSprite = null;
            this.m_unlockSprite = null;
            this.m_refineCurrency = null;
            this.m_skillCurrency = null;
            this.m_skillLockCurrncy = null;

            this.m_BtnRefineInherit = null;
            this.m_BtnSkillInherit = null;

            this.m_RefineTab = null;
            this.m_SkillTab = null;

            this.m_InheritAni = null;
            this.m_LockSkillTips = null;
        }

        /// <summary>
        /// Subscription is paired with the removal in OnDisable, so handlers are attached once per
        /// enable cycle and do not pile up.
        /// </summary>
        public void OnEnable()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            if (rs != null)
            {
                rs.m_EventRefineCallback += OnRefineCallback;
                rs.m_EventSkillInherit += OnSkillInheritCallback;
            }

            // Unity stops this behaviour's coroutines when its object is deactivated, so
            // HideAnimation may not have run. Hiding the effect here keeps it from showing again
            // when the panel reopens.
            this.m_InheritAni.SetActive(false);
        }

        public void OnDisable()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            if (rs != null)
            {
                rs.m_EventRefineCallback -= OnRefineCallback;
                rs.m_EventSkillInherit -= OnSkillInheritCallback;
            }
        }

        /// <summary>
        /// Out-of-range indexes are logged and ignored. bChanged tells the refresh whether to
        /// reload the preselected pair or clear the selection; staying on the same tab only
        /// refreshes. For example, on tab 0, OnChangeTab(1) calls UpdateTab_Skill(true).
        /// </summary>
        public void OnChangeTab(int index)
        {
            if (index < 0 || index >= this.m_TabGroup.Length)
            {
                Debug.Error("錯誤的參數:" + index);
                return;
            }

            this.m_TabGroup[this.m_iCurrentTab].SetActive(false);
            this.m_TabGroup[index].SetActive(true);
            bool bChanged = (this.m_iCurrentTab != index);
            this.m_iCurrentTab = index;

            if (index == 0)
            {
                this.UpdateTab_Refine(bChanged);
            }
            else if (index == 1)
            {
                UpdateTab_Skill(bChanged);
            }
        }

        /// <summary>
        /// slot is a position in the source's iSkillList. A slot past the end, or a missing source
        /// or skill list, shows no tips.
        /// </summary>
        public void OnClickSrcSkill(int slot)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs) { return; }
            RideInfo ride = null;

            ride = (0 == this.m_uSrcRideIDForSkill) ? null : rs.GetRideInfo(this.m_uSrcRideIDForSkill);

            if (null == ride) { return; }

            if (null == ride.iSkillList) { return; }

            if (slot < ride.iSkillList.Length)
            {
                m_SkillTips.ShowTips(ride.iSkillList[slot], ride);
            }
        }

        /// <summary>
        /// Same as OnClickSrcSkill, but reads the skill tab's destination ride.
        /// </summary>
        public void OnClickDstSkill(int slot)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs) { return; }

            RideInfo ride = null;
            ride = (0 == this.m_uDstRideIDForSkill) ? null : rs.GetRideInfo(this.m_uDstRideIDForSkill);

            if (null == ride) { return; }

            if (null == ride.iSkillList) { return; }

            if (slot < ride.iSkillList.Length)
            {
                m_SkillTips.ShowTips(ride.iSkillList[slot], ride);
            }
        }

        /// <summary>
        /// Opens the ride picker with a selection callback, a per-ride filter and a callback for an
        /// empty result. The skill destination picker passes null for the last one.
        /// </summary>
        public void OnClickSelectSrcHorse()
        {
            SelectHorse.Show(OnHorseSelectSrcHorse, SrcHorseRefineFilter, OnRideEmptyForRefine);
        }

        public void OnClickSelectDstHorse()
        {
            SelectHorse.Show(OnHorseSelectDstcHorse, DstHorseRefineFilter, OnRideEmptyForRefine);
        }

        public void OnClickSelectSrcHorseForSkill()
        {
            SelectHorse.Show(this.OnHorseSelectSrcHorseForSkill, this.SrcHorseSkillFilter, this.OnRideEmptyForSkill);
        }

        public void OnClickSelectDstHorseForSkill()
        {
            SelectHorse.Show(OnHorseSelectDstcHorseForSkill, DstHorseSkillFilter, null);
        }

        /// <summary>
        /// The raw uItemId goes to SetRideInfo, which shows the placeholder tip when the ID does
        /// not resolve. If the new source equals the destination, the destination is cleared so the
        /// pair never holds one ride twice. For example, destination 5 plus a chosen source 5
        /// leaves destination 0 with its placeholder.
        /// </summary>
        public void OnHorseSelectSrcHorse(ulong uItemId)
        {
            this.m_uSrcRideID = Validate(uItemId) ? uItemId : 0;
            SetRideInfo(this.m_srcSelected, this.m_SrcRefineRideName, uItemId, "請放入老馬");

            this.UpdateSrcRide();

            if (this.m_uSrcRideID == this.m_uDstRideID)
            {
                this.m_uDstRideID = 0;
                this.UpdateDstRide();
                this.SetRideInfo(m_dstSelected, m_DstRefineRideName, this.m_uDstRideID, "請放入新馬");
            }

            this.SetBtnStateForRefine(this.m_BtnRefineInherit, this.m_uSrcRideID, this.m_uDstRideID);
        }



        /// <summary>
        /// Showing the panel replays all four selection handlers with the stored IDs. A ride that
        /// no longer resolves drops to 0, and every label, cost and button is redrawn. Sources run
        /// before destinations so the clash rule applies. Hiding does nothing here.
        /// </summary>
        public override void ToggleShowHide(bool isshow, RideInfo info)
        {
            if (isshow)
            {
                this.gameObject.SetActive(true);

                this.OnHorseSelectSrcHorse(this.m_uSrcRideID);
                this.OnHorseSelectDstcHorse(this.m_uDstRideID);
                this.OnHorseSelectSrcHorseForSkill(this.m_uSrcRideIDForSkill);
                this.OnHorseSelectDstcHorseForSkill(this.m_uDstRideIDForSkill);
            }
        }

        /// <summary>
        /// Returns true only when the ride system exists, the ID is nonzero and GetRideInfo returns
        /// a ride.
        /// </summary>
        bool Validate(ulong uRideId)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs) { return false; }

            RideInfo ride = (0 == uRideId) ? null : rs.GetRideInfo(uRideId);
            if (null == ride) { return false; }

            return true;
        }

        /// <summary>
        /// Gates each tab on the hero's level, which is 0 when there is no hero, against thresholds
        /// in RideGlobalInfo.
        /// </summary>
        void UpdateTab()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }

            int heroLevel = 0;
            IActorManager am = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor kHero = (am == null) ? null : am.GetHero();
            if (kHero != null)
            {
                heroLevel = kHero.Attribute.GetIntAttribute((int)enmAttributeType.eAttr_Level);
            }

            RideGlobalInfo info = rs.GetRideGlobalInfo();

            if (heroLevel >= info.m_iRefineInheritLevel)
            {
                this.m_RefineTab.SetActive(true);
            }
            else
            {
                // With refine locked, the skill toggle is switched on so the panel lands on the
                // skill tab. The skill tab itself may then be hidden below if the level is also
                // under its threshold.
                this.m_RefineTab.SetActive(false);
                this.m_SkillTab.GetComponent<Toggle>().isOn = true;
            }

            if (heroLevel >= info.m_iSkillInheritLevel)
            {
                this.m_SkillTab.SetActive(true);
            }
            else
            {
                this.m_SkillTab.SetActive(false);
            }
        }

        /// <summary>
        /// Enables and un-greys the button only when both IDs are nonzero and different and the
        /// source resolves with at least one skill. Otherwise it disables the button and greys it.
        /// </summary>
        void SetBtnStateForSkill(Button btn, ulong uSrc, ulong uDst)
        {
            bool bHaveSkill = false;
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            if (rs != null)
            {
                RideInfo ride = (0 == uSrc) ? null : rs.GetRideInfo(uSrc);

                if (ride != null)
                {
                    bHaveSkill = (null != ride.iSkillList) && (ride.iSkillList.Length > 0);
                }
            }

            if (0 != uSrc && 0 != uDst && uSrc != uDst && bHaveSkill != false)
            {
                btn.enabled = true;
                UI_Utl.SetButtonGrey(btn.gameObject, false);
            }
            else
            {
                btn.enabled = false;
                UI_Utl.SetButtonGrey(btn.gameObject, true);
            }
        }

        /// <summary>
        /// Same rule as SetBtnStateForSkill, except the source must report IsRefined instead of
        /// having skills.
        /// </summary>
        void SetBtnStateForRefine(Button btn, ulong uSrc, ulong uDst)
        {
            bool bRefined = false;
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            if (rs != null)
            {
                RideInfo ride = (0 == uSrc) ? null : rs.GetRideInfo(uSrc);

                if (ride != null)
                {
                    bRefined = ride.IsRefined();
                }
            }

            if (0 != uSrc && 0 != uDst && uSrc != uDst && bRefined != false)
            {
                btn.enabled = true;
                UI_Utl.SetButtonGrey(btn.gameObject, false);
            }
            else
            {
                btn.enabled = false;
                UI_Utl.SetButtonGrey(btn.gameObject, true);
            }
        }
        #region 過濾
        /// <summary>
        /// Returns true for the current refine source, for an ID that does not resolve, for a
        /// missing ride system, or for a breeding ride. It returns false only for other resolvable,
        /// non-breeding rides.
        /// </summary>
        bool DstHorseRefineFilter(ulong uRideID)
        {
            if (uRideID == m_uSrcRideID)
            {
                return true;
            }

            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return true;
            }

            RideInfo ride = (0 == uRideID) ? null : rs.GetRideInfo(uRideID);
            if (null == ride)
            {
                return true;
            }

            if (ride.IsBreeding()) { return true; }

            return false;
        }

        /// <summary>
        /// Same rule as DstHorseRefineFilter, but compared against the skill tab's source.
        /// </summary>
        bool DstHorseSkillFilter(ulong uRideID)
        {
            if (uRideID == m_uSrcRideIDForSkill)
            {
                return true;
            }

            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return true;
            }

            RideInfo ride = (0 == uRideID) ? null : rs.GetRideInfo(uRideID);
            if (null == ride)
            {
                return true;
            }

            if (ride.IsBreeding()) { return true; }

            return false;
        }
        /// <summary>
        /// Returns true for unresolvable, unrefined or breeding rides. The current destination is
        /// not excluded, because OnHorseSelectSrcHorse clears the destination on a clash.
        /// </summary>
        bool SrcHorseRefineFilter(ulong uRideID)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return true;
            }

            RideInfo ride = (0 == uRideID) ? null : rs.GetRideInfo(uRideID);
            if (null == ride)
            {
                return true;
            }

            if (!ride.IsRefined())
            {
                return true;
            }

            if (ride.IsBreeding()) { return true; }

            return false;
        }

        /// <summary>
        /// Returns true for unresolvable or breeding rides and for rides with a null or empty skill
        /// list.
        /// </summary>
        bool SrcHorseSkillFilter(ulong uRideID)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return true;
            }

            RideInfo ride = (0 == uRideID) ? null : rs.GetRideInfo(uRideID);
            if (null == ride)
            {
                return true;
            }

            if (null == ride.iSkillList || 0 == ride.iSkillList.Length)
            {
                return true;
            }
            if (ride.IsBreeding()) { return true; }
            return false;
        }
        #endregion 過濾


        /// <summary>
        /// Called by the picker when it has no ride to offer. It shows a game text tied to the tab.
        /// </summary>
        void OnRideEmptyForRefine()
        {
            IGameTextManager gtm = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (null == gtm) { return; }
            gtm.ShowGameText(ENMGameTextID.TEXTID_NO_RIDE_FOR_REFINE_INHERIT);
        }

        void OnRideEmptyForSkill()
        {
            IGameTextManager gtm = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (null == gtm) { return; }
            gtm.ShowGameText(ENMGameTextID.TEXTID_NO_RIDE_FOR_SKILL_INHERIT);
        }

        /// <summary>
        /// No clash check here. SetBtnStateForRefine keeps the button off if both IDs are equal.
        /// </summary>
        void OnHorseSelectDstcHorse(ulong uItemId)
        {
            this.m_uDstRideID = Validate(uItemId) ? uItemId : 0;
            this.SetRideInfo(m_dstSelected, m_DstRefineRideName, uItemId, "請放入新馬");
            this.UpdateDstRide();
            this.SetBtnStateForRefine(this.m_BtnRefineInherit, this.m_uSrcRideID, this.m_uDstRideID);
        }

        /// <summary>
        /// Steps run in this order: store, draw, refresh skill icons, refresh the lock tip, and
        /// compute the cost when the source resolves. The cost is computed before the clash check,
        /// but that still holds, because equal IDs mean equal carry levels and so a cost of 0.
        /// </summary>
        void OnHorseSelectSrcHorseForSkill(ulong uItemId)
        {
            m_uSrcRideIDForSkill = Validate(uItemId) ? uItemId : 0;
            RideInfo src = this.SetRideInfo(m_srcSelectedForSkill, this.m_SrcSkillRidelName, uItemId, "請放入老馬");
            UpdateSrcRideSkill();
            UpdateLockTips();
            if (src != null)
            {
                UpdateSkillInheritConsume(src);
            }            

            if (this.m_uSrcRideIDForSkill == this.m_uDstRideIDForSkill)
            {
                this.m_uDstRideIDForSkill = 0;
                this.UpdateDstRideSkill();
                SetRideInfo(m_dstSelectedForSkill, m_DstSkillRideName, this.m_uDstRideIDForSkill, "請放入新馬");
            }

            this.SetBtnStateForSkill(this.m_BtnSkillInherit, this.m_uSrcRideIDForSkill, this.m_uDstRideIDForSkill);

            // Runs last because locks are slot positions of the previous source and would point at
            // the wrong skills. The icons drawn above with the old locks are reset to unlocked
            // here.
            this.ClearLockSkill();

        }

        /// <summary>
        /// Empties the lock list, resets every lock toggle sprite, and stores the config for zero
        /// locks. That config may be null.
        /// </summary>
        void ClearLockSkill()
        {
            this.m_lockSkill.Clear();
            for (int i = 0; i < this.m_SkillLockIcon.Length; ++i)
            {
                m_SkillLockIcon[i].sprite = m_unlockSprite.sprite;
            }

            this.m_currentLC = this.UpdateLockConsume(0);
        }

        /// <summary>
        /// The skill cost depends on whether the destination's carry level matches the source's, so
        /// it is recomputed against the current source.
        /// </summary>
        void OnHorseSelectDstcHorseForSkill(ulong uItemId)
        {
            this.m_uDstRideIDForSkill = Validate(uItemId) ? uItemId : 0;
            SetRideInfo(m_dstSelectedForSkill, m_DstSkillRideName, uItemId, "請放入新馬");

            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rs != null)
            {
                RideInfo src = (0 == m_uSrcRideIDForSkill) ? null : rs.GetRideInfo(m_uSrcRideIDForSkill);
                if (null != src)
                {
                    this.UpdateSkillInheritConsume(src);
                }                
            }

            UpdateDstRideSkill();
            this.SetBtnStateForSkill(this.m_BtnSkillInherit, this.m_uSrcRideIDForSkill, this.m_uDstRideIDForSkill);
        }

        /// <summary>
        /// Sums CurrencyNum from the consume config for each source skill, looked up by skill
        /// level. Each iteration overwrites the money type, so the last skill's type is used. If
        /// the configs give 100 and 300 for two skills, the total is 400, or 0 when there is no
        /// destination or the carry levels are equal. An empty list sums to 0.
        /// </summary>
        protected void UpdateSkillInheritConsume(RideInfo kSrc)
        {
            if(kSrc==null)
            {
                return;
            }

            byte[] skillLst = kSrc.iSkillList;

            // Reset before the loop. If a lookup fails, the stored cost stays 0 while the text and
            // money type keep their old values.
            m_currentSkillInheritConsume = 0;

            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rs != null)
            {
                uint currencyNum = 0;
                bool bSucc = true;
                EnmMoneyType moneyType = EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER;
                for (int i = 0; i < skillLst.Length; ++i)
                {
                    byte skillId = skillLst[i];
                    RideSkillInfo skillInfo = rs.GetRideSkillInfo(skillId);
                    if (skillInfo == null)
                    {
                        Debug.Error("找不到座騎技能信息，消耗計算會顯示錯誤！ID = "+skillId);
                        bSucc = false;
                        break;
                    }

                    SkillInheritConsume skillConsume = rs.GetSkillInheritConsume(skillInfo.m_bySkillLevel);
                    if (skillConsume == null)
                    {
                        Debug.Error("找不到座騎技能消耗信息，消耗計算會顯示錯誤！ID = " + skillId);
                        bSucc = false;
                        break;
                    }
                    currencyNum += skillConsume.CurrencyNum;
                    moneyType = (EnmMoneyType)(skillConsume.CurrencyType);
                }

                if (bSucc)
                {

                    m_currentSkillInherityMoney = moneyType;

                    RideInfo dst = (0 == m_uDstRideIDForSkill) ? null : rs.GetRideInfo(m_uDstRideIDForSkill);
                    if (null == dst || dst.iCarryLevel == kSrc.iCarryLevel)
                    {
                        m_SkillInheritConsume.text = "0";
                        m_currentSkillInheritConsume = 0;
                    }
                    else
                    {
                        m_SkillInheritConsume.text = GetCurrencyString(currencyNum,moneyType);
                        m_currentSkillInheritConsume = currencyNum;
                    }

                    ICurrencySys csys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                    if (null != csys)
                    {
                        this.m_skillCurrency.sprite = csys.GetCurrencyIcon(moneyType);
                    }
                }

                
            }
        }

        /// <summary>
        /// Returns the resolved ride, or null after clearing the box and showing strTips. The icon
        /// comes from the ride's iRideID resource entry, while uRideId is the per-ride ID. A ride
        /// whose resource entry is missing is also treated as empty.
        /// </summary>
        protected RideInfo SetRideInfo(IconBox box, Text name, ulong uRideId, string strTips)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs) { return null; }

            RideResInfo ride_icon = null;
            RideInfo info = (0 == uRideId) ? null : rs.GetRideInfo(uRideId);
            if (null == info) { box.Clear(); name.text = strTips; return null; }

            ride_icon = (0 == info.iRideID) ? null : rs.GetRideResInfo((uint)info.iRideID);
            if (null == ride_icon) { box.Clear(); name.text = strTips; return null; }

            box.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, ride_icon.m_strIconFile);
            name.text = info.m_strRideName;
            box.SetIconQualityColor(info.bColor);
            box.SetRideLevel(info.iCarryLevel);
            RideInfo majorRide = rs.GetMajorRideInfo();
            // The arrow marks rides whose iNakeFight is higher than the major ride's, if one is set.
            if (majorRide != null && info.iNakeFight > majorRide.iNakeFight)
            {
                box.SetRideArrow(true);
            }
            else
            {
                box.SetRideArrow(false);
            }
            return info;
        }

        /// <summary>
        /// On a real tab switch, reloads the preselected pair (source first, so the clash rule
        /// applies) or clears the selection and hides the effect. It then redraws stats, cost and
        /// button. The success callback passes false, which keeps the IDs and re-reads the updated
        /// rides.
        /// </summary>
        protected void UpdateTab_Refine(bool bChanged)
        {
            if (bChanged) 
            {
                if (m_refineInheritDst != null && m_refineInheritSrc != null)
                {
                    OnHorseSelectSrcHorse(m_refineInheritSrc.ullRideGID);
                    OnHorseSelectDstcHorse(m_refineInheritDst.ullRideGID);
                }
                else
                {
                    this.m_uSrcRideID = 0;
                    this.m_uDstRideID = 0;
                    this.m_InheritAni.SetActive(false);
                    SetRideInfo(m_dstSelected, m_DstRefineRideName, 0, "請放入新馬");
                    SetRideInfo(m_srcSelected, m_SrcRefineRideName, 0, "請放入老馬");
                }
            }

            this.UpdateSrcRide();
            this.UpdateDstRide();
            SetBtnStateForRefine(this.m_BtnRefineInherit, this.m_uSrcRideID, this.m_uDstRideID);
        }

        /// <summary>
        /// Mirrors UpdateTab_Refine for the skill tab, and also hides the lock tip when the
        /// selection is cleared.
        /// </summary>
        protected void UpdateTab_Skill(bool bChanged)
        {
            if (bChanged)
            {
                if (m_skillInheritDst != null && m_skillInheritySrc != null)
                {
                    OnHorseSelectSrcHorseForSkill(m_skillInheritySrc.ullRideGID);
                    OnHorseSelectDstcHorseForSkill(m_skillInheritDst.ullRideGID);
                }
                else
                {
                    this.m_uDstRideIDForSkill = 0;
                    this.m_uSrcRideIDForSkill = 0;
                    this.m_InheritAni.SetActive(false);
                    this.m_LockSkillTips.gameObject.SetActive(false);
                    SetRideInfo(m_srcSelectedForSkill, m_SrcSkillRidelName, 0, "請放入老馬");
                    SetRideInfo(m_dstSelectedForSkill, m_DstSkillRideName, 0, "請放入新馬");
                }
            }
            this.UpdateSrcRideSkill();
            this.UpdateDstRideSkill();
            SetBtnStateForSkill(this.m_BtnSkillInherit, this.m_uSrcRideIDForSkill, this.m_uDstRideIDForSkill);
        }

        /// <summary>
        /// Gold types are shown as a plain number. Every other type is formatted by
        /// TextUtility.GetSilverStr after a cast to int.
        /// </summary>
        string GetCurrencyString(uint uiCount,EnmMoneyType type)
        {
            if (type == EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD || type == EnmMoneyType.ENM_MONEY_TYPE_GOLD)
            {
                return uiCount.ToString();
            }
            else
            {
                return TextUtility.GetSilverStr((int)uiCount);
            }
        }

        /// <summary>
        /// Uses whatever m_currentRefineCfg the caller loaded. The icon is updated only when the
        /// config's Type is nonzero.
        /// </summary>
        void UpdateRefineCost(RideInfo src, RideInfo dst)
        {
            if (null == dst || null == src || src.iCarryLevel == dst.iCarryLevel)
            {
                this.m_RefineCost.text = "0";
                // The blank config with CurrencyNum 0 makes OnClickRefine skip the money check for
                // a free refine.
                m_currentRefineCfg = new RefineInherit();
                m_currentRefineCfg.CurrencyNum = 0;
            }
            else
            {
                this.m_RefineCost.text = GetCurrencyString(m_currentRefineCfg.CurrencyNum,(EnmMoneyType)(m_currentRefineCfg.Type));
            }


            ICurrencySys csys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (null != csys && m_currentRefineCfg.Type != 0)
            {
                this.m_refineCurrency.sprite = csys.GetCurrencyIcon((EnmMoneyType)(m_currentRefineCfg.Type));
            }
        }

        /// <summary>
        /// Fills the source bonuses and loads the cost config by the source carry level, then
        /// prices the pair. With no source, it empties the texts and shows a cost of "0".
        /// </summary>
        protected void UpdateSrcRide()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo info = (0 == this.m_uSrcRideID) ? null : rs.GetRideInfo(this.m_uSrcRideID);

            if (null == info)
            {
                m_SrcAgileIncText.text = string.Empty;
                m_SrcConstitutionIncText.text = string.Empty;
                m_SrcIntelligenceIncText.text = string.Empty;
                m_SrcSpiritIncText.text = string.Empty;
                m_SrcStrengthIncText.text = string.Empty;
                m_RefineCost.text = "0";
                return;
            }

            m_SrcAgileIncText.text = "+" + info.iAgilityForge.ToString();
            m_SrcConstitutionIncText.text = "+" + info.iPhysiqueForge.ToString();
            m_SrcIntelligenceIncText.text = "+" + info.iIntelligenceForge.ToString();
            m_SrcSpiritIncText.text = "+" + info.iSpiritForge.ToString();
            m_SrcStrengthIncText.text = "+" + info.iStrengthForge.ToString();

            m_currentRefineCfg = rs.GetRefineInheritCfg(info.iCarryLevel);
            // With no config for this carry level, the error is logged and m_currentRefineCfg
            // stays null. The cost text is left as it was.
            if (m_currentRefineCfg == null)
            {
                Debug.Error("找不到對應等級的煉化傳承配置:" + info.iCarryLevel);
                return;
            }

            RideInfo dst = (0 == this.m_uDstRideID) ? null : rs.GetRideInfo(this.m_uDstRideID);

            UpdateRefineCost(info, dst);

        }

        /// <summary>
        /// Draws one icon per skill in iSkillList, then clears the remaining slots up to 10. The
        /// loop counter carries over, so clearing starts after the last drawn slot. For example,
        /// three skills draw slots 0 to 2 and clear slots 3 to 9. With no ride, all ten are cleared
        /// and both cost texts show "0".
        /// </summary>
        protected void UpdateRideSkill(ulong uRideId, IconBox[] Icon, Image[] lockIcon)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo info = (0 == uRideId) ? null : rs.GetRideInfo(uRideId);
            int i = 0;
            if (info != null)
            {
                if (null != info.iSkillList)
                {
                    for (i = 0; i < info.iSkillList.Length; ++i)
                    {
                        RideSkillInfo skillInfo = rs.GetRideSkillInfo(info.iSkillList[i]);
                        if (skillInfo != null)
                        {
                            Icon[i].SetIconImage(EnumIconBoxLayer.PropsImage_Layer, skillInfo.m_icon);
                            Icon[i].SetIconQualityColor(skillInfo.m_Color);
                            Icon[i].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            Icon[i].SelectionType = EnmuIconSelectionType.RadioSelection;
                            // Lock toggles are shown only when lockIcon is supplied, which only
                            // the source call does. Each sprite reflects whether that slot is in
                            // m_lockSkill.
                            if (lockIcon != null)
                            {
                                m_SkillLockIcon[i].sprite = m_lockSkill.Contains((byte)i) ? m_lockSprite.sprite : m_unlockSprite.sprite;
                                lockIcon[i].gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            Debug.Error("找不到坐騎技能ID" + info.iSkillList[i]);
                        }
                    }
                    // A ride with a single skill gets no visible lock toggle.
                    if (info.iSkillList.Length == 1)
                    {
                        if (lockIcon != null)
                        {
                            lockIcon[0].gameObject.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                this.m_LockConsume.text = "0";
                this.m_SkillInheritConsume.text = "0";
            }

           
            for (; i < 10; ++i)
            {
                Icon[i].Clear();
                if (lockIcon != null)
                {
                    lockIcon[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// The source view gets lock toggles and the destination view gets none.
        /// </summary>
        protected void UpdateSrcRideSkill()
        {
            this.UpdateRideSkill(m_uSrcRideIDForSkill, m_SrcSkillRidelIcon,m_SkillLockIcon);
        }

        protected void UpdateDstRideSkill()
        {
            this.UpdateRideSkill(m_uDstRideIDForSkill, m_DstSkillRideIcon,null);
        }

        /// <summary>
        /// Fills the destination bonuses. The refine config is keyed by the source's carry level,
        /// so it is reloaded here as well. Without a source, UpdateRefineCost sees null and sets
        /// the cost to 0.
        /// </summary>
        protected void UpdateDstRide()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo info = (0 == this.m_uDstRideID) ? null : rs.GetRideInfo(this.m_uDstRideID);

            if (null == info)
            {
                m_DstAgileIncText.text = string.Empty;
                m_DstConstitutionIncText.text = string.Empty;
                m_DstIntelligenceIncText.text = string.Empty;
                m_DstSpiritIncText.text = string.Empty;
                m_DstStrengthIncText.text = string.Empty;
                m_RefineCost.text = "0";
                return;
            }

            m_DstAgileIncText.text = "+" + info.iAgilityForge.ToString();
            m_DstConstitutionIncText.text = "+" + info.iPhysiqueForge.ToString();
            m_DstIntelligenceIncText.text = "+" + info.iIntelligenceForge.ToString();
            m_DstSpiritIncText.text = "+" + info.iSpiritForge.ToString();
            m_DstStrengthIncText.text = "+" + info.iStrengthForge.ToString();

            RideInfo src = (0 == this.m_uSrcRideID) ? null : rs.GetRideInfo(this.m_uSrcRideID);

            if (src != null)
            {
                this.m_currentRefineCfg = rs.GetRefineInheritCfg(src.iCarryLevel);
            }

            RideInfo srcInfo = (0 == this.m_uSrcRideID) ? null : rs.GetRideInfo(this.m_uSrcRideID);
            UpdateRefineCost(srcInfo,info);

        }

        /// <summary>
        /// Both result handlers just restart the shared inheritance effect.
        /// </summary>
        protected void PlayRefineAin(RideAttrData kSrcAttr, RideAttrData kDstAttr)
        {
            this.PlayAnimation();
        }

        protected void PlaySkillInheritAin(ulong uSrcRideId, ulong uDstRideId, byte[] iNewSkillLst, byte iSkillCount)
        {
            this.PlayAnimation();
        }

        /// <summary>
        /// Turning the effect off and then on restarts it even when it is already showing. The
        /// coroutine hides it again after two seconds.
        /// </summary>
        protected void PlayAnimation()
        {
            this.m_InheritAni.SetActive(false);
            this.m_InheritAni.SetActive(true);
            StartCoroutine(HideAnimation());
        }

        IEnumerator<WaitForSeconds> HideAnimation()
        {
            yield return new WaitForSeconds(2);
            this.m_InheritAni.SetActive(false);
        }

        /// <summary>
        /// Step one of the refine chain. When the cost is positive, RefinedCheck is passed to
        /// MoneyManager as the continuation. Otherwise it runs directly.
        /// </summary>
        public void OnClickRefine()
        {
            if (m_currentRefineCfg != null && m_currentRefineCfg.CurrencyNum > 0)
            {
                MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType)m_currentRefineCfg.Type, m_currentRefineCfg.CurrencyNum, RefinedCheck);
            }
            else
            {
                RefinedCheck();
            }          
        }

 		/// <summary>
 		/// When the destination already reports IsRefined, an OK/CANCEL box is shown and
 		/// RefineRoutine_P is its callback. Otherwise the request is sent at once.
 		/// </summary>
 		private void RefinedCheck()
        {
             IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo dst = (0 == this.m_uDstRideID) ? null : rs.GetRideInfo(this.m_uDstRideID);
            if (null == dst)
            {
                return;
            }

            if (dst.IsRefined())
            {
                IGameTextManager gtm = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (null == gtm)
                {
                    return;
                }
                 string content = gtm.GetGameText((ENMGameTextID)320089);
                 CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                                                             content,
                                                                                             false,
                                                                                             RefineRoutine_P);
             }
             else
             {
                RefineRoutine();
             }
 		}

         /// <summary>
         /// Adapter that matches the message box callback signature.
         /// </summary>
         void RefineRoutine_P(object o)
         {
             RefineRoutine();
         }

         /// <summary>
         /// Re-resolves both rides at send time, since they may have changed while dialogs were
         /// open. The button stays off until OnRefineCallback reports the result.
         /// </summary>
         public void RefineRoutine()
         {
             IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
             if (null == rs)
             {
                 return;
             }

             RideInfo src = null ;
             RideInfo dst = null ;

             src = (0 == this.m_uSrcRideID) ? null : rs.GetRideInfo(this.m_uSrcRideID);

             dst = (0 == this.m_uDstRideID) ? null : rs.GetRideInfo(this.m_uDstRideID);

             if (null == src || null == dst)
             {
                 return;
             }

             rs.ReqRefineInherit(src.ullRideGID, dst.ullRideGID);

             this.m_BtnRefineInherit.enabled = false;
             UI_Utl.SetButtonGrey(m_BtnRefineInherit.gameObject, true);
         }

        /// <summary>
        /// Start of the skill chain: the lock cost check (only when at least one skill is locked),
        /// then the inheritance cost check, then SkillCheck's confirmation, then the request. Each
        /// stage passes the next one as its callback.
        /// </summary>
        public void OnClickSkillInherit()
        {
            if (m_currentLC != null && m_currentLC.LockSkillNum > 0)
            {
                MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType)m_currentLC.Type, m_currentLC.CurrencyNum, RealSkillInheritRoutine_Check1);
            }
            else
            {
                RealSkillInheritRoutine_Check1();               
            }           
        }

        /// <summary>
        /// Second money check, using the money type and total from UpdateSkillInheritConsume.
        /// </summary>
        void RealSkillInheritRoutine_Check1()
        {
            if (m_currentSkillInheritConsume > 0)
            {
                MoneyManager.Instance.CheckMoneyIsEnough(m_currentSkillInherityMoney, m_currentSkillInheritConsume, SkillCheck);
            }
            else
            {
                SkillCheck();
            }
        }

        /// <summary>
        /// Asks for OK/CANCEL confirmation when the destination reports hasSkill. Otherwise it
        /// sends directly.
        /// </summary>
        private void SkillCheck()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo dst = null;

               dst = (0 == this.m_uDstRideIDForSkill) ? null : rs.GetRideInfo(this.m_uDstRideIDForSkill);


            if (dst.hasSkill())
            {
                IGameTextManager gtm = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (null == gtm)
                {
                    return;
                }
                 string content = gtm.GetGameText((ENMGameTextID)320090);
                 CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                                                             content,
                                                                                             false,
                                                                                             RealSkillInheritRoutine_p);
             }
             else
             {
                RealSkillInheritRoutine();
             }
        }

        void RealSkillInheritRoutine_p(object o)
        {
            RealSkillInheritRoutine();
        }

        
        /// <summary>
        /// Re-resolves both rides, then sends the source and destination IDs with the skill IDs to
        /// keep. The button stays off until OnSkillInheritCallback reports back.
        /// </summary>
        void RealSkillInheritRoutine()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo src = null;
            RideInfo dst = null;

            src = (0 == this.m_uSrcRideIDForSkill) ? null : rs.GetRideInfo(this.m_uSrcRideIDForSkill);

            dst = (0 == this.m_uDstRideIDForSkill) ? null : rs.GetRideInfo(this.m_uDstRideIDForSkill);

            if (null == src || null == dst)
            {
                return;
            }

            if (src.ullRideGID == dst.ullRideGID)
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText("原馬和目標馬不能相同", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }

            // Maps each locked slot to the source's skill ID, in lock order. For example, with a
            // source list {12, 7, 30} and slots 2 then 0 locked, the kept list is [30, 12].
            List<byte> lKeepSkillId = new List<byte>();
            if (src.iSkillList != null)
            {
                for (int i = 0; i < m_lockSkill.Count; ++i)
                {
                    lKeepSkillId.Add(src.iSkillList[(int)(m_lockSkill[i])]);
                }
            }

            rs.ReqSkillInherit(src.ullRideGID, dst.ullRideGID, lKeepSkillId);

            this.m_BtnSkillInherit.enabled = false;
            UI_Utl.SetButtonGrey(m_BtnSkillInherit.gameObject, true);
        }

        /// <summary>
        /// Toggles the lock on one source slot. Removing is always allowed. Adding stops at
        /// GetSkillLockMax for the source's skill count, and at the cap a message is shown and
        /// nothing changes. For example, with a max of 2 and [0, 2] locked, clicking 1 is refused,
        /// while clicking 0 leaves [2] and reprices for one lock.
        /// </summary>
        protected void OnLockSkill(int index)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo src = null;

            src = (0 == this.m_uSrcRideIDForSkill) ? null : rs.GetRideInfo(this.m_uSrcRideIDForSkill);

            if (null == src)
            {
                return;
            }

            byte skillNum = 0;
            if (src.iSkillList != null)
            {
                skillNum = (byte)src.iSkillList.Length;
            }

            bool bAdd = true;
            int i = 0;
            // After the loop, i is the position of the matching entry, which RemoveAt then uses.
            for (; i < m_lockSkill.Count; ++i)
            {
                if (m_lockSkill[i] == index)
                {
                    bAdd = false;
                    break;
                }
            }

            if (bAdd == false)
            {
                m_lockSkill.RemoveAt(i);
                m_SkillLockIcon[index].sprite = m_unlockSprite.sprite;
            }
            else
            {
                if (m_lockSkill.Count >= rs.GetSkillLockMax(skillNum))
                {
                    IGameTextManager gtm = GameKernel.Get (EServiceType.GameTextManager) as IGameTextManager;
                    if (null == gtm)
                    {
                        return;
                    }

                    gtm.ShowGameText(ENMGameTextID.TEXTID_REACH_MAX_LOCK_SKILL);
                    return;
                }

                m_lockSkill.Add((byte)index);
                m_SkillLockIcon[index].sprite = m_lockSprite.sprite;
            }

            // The lock cost is repriced from the new count. LockSkillNum on this config then
            // decides whether OnClickSkillInherit runs the lock money check.
            m_currentLC = UpdateLockConsume((byte)(m_lockSkill.Count));
        }

        /// <summary>
        /// Shows how many skills the current source allows to be locked, as coloured rich text. It
        /// is hidden when no source resolves.
        /// </summary>
        protected void UpdateLockTips()
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return;
            }

            RideInfo info = (0 == this.m_uSrcRideIDForSkill) ? null : rs.GetRideInfo(this.m_uSrcRideIDForSkill);
            if (null == info)
            {
                this.m_LockSkillTips.gameObject.SetActive(false);
                return;
            }

            byte skillNum = 0;
            if (info.iSkillList != null)
            {
                skillNum = (byte)info.iSkillList.Length;
            }

            byte lockMax = rs.GetSkillLockMax(skillNum);

            this.m_LockSkillTips.text = "<color=#7ED5F5>當前可鎖定</color><color=#FFFFFF>" + lockMax + "</color><color=#7ED5F5>個技能</color>";
            this.m_LockSkillTips.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shows and returns the config for the given lock count. When none is found, it logs an
        /// error, shows "0", leaves the icon unchanged and returns null.
        /// </summary>
        protected LockConsume UpdateLockConsume(byte byLockNum)
        {
            IRideSystem rs = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == rs)
            {
                return null;
            }

            LockConsume pCfg = rs.GetLockConsume(byLockNum);

            if (pCfg == null)
            {
                this.m_LockConsume.text = "0";
                Debug.Error("找不到技能鎖定配置:" + byLockNum);
            }
            else
            {
                this.m_LockConsume.text = GetCurrencyString(pCfg.CurrencyNum,(EnmMoneyType)(pCfg.Type));

                ICurrencySys csys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                if (null != csys)
                {
                    this.m_skillLockCurrncy.sprite = csys.GetCurrencyIcon((EnmMoneyType)(pCfg.Type));
                }
            }

            return pCfg;

        }

        /// <summary>
        /// On failure, re-enables the button so the player can retry. On success, plays the effect
        /// and redraws the refine tab with the same IDs. It clears the preselected pair only when
        /// the result's source matches it, then updates the red points.
        /// </summary>
        void OnRefineCallback(RideAttrData kSrcAttr, RideAttrData kDstAttr, bool bSucc)
        {
            if (!bSucc)
            {
                this.m_BtnRefineInherit.enabled = true;
                UI_Utl.SetButtonGrey(m_BtnRefineInherit.gameObject, false);
            }
            else
            {
                PlayRefineAin(kSrcAttr,kDstAttr);
                this.UpdateTab_Refine(false);


                if (m_refineInheritSrc != null && m_refineInheritDst != null && m_refineInheritSrc.ullRideGID == kSrcAttr.ullRideGID)
                {
                    m_refineInheritSrc = null;
                    m_refineInheritDst = null;

                    UpdateRedPoint();
                }
            }
        }

        void OnSkillInheritCallback(ulong uSrcRideId, ulong uDstRideId, byte[] iNewSkillLst, byte iSkillCount, bool bSucc)
        {
            // Results for any destination other than the one currently selected are ignored.
            if (uDstRideId != m_uDstRideIDForSkill)
            {
                return;
            }
            if (!bSucc)
            {
                this.m_BtnSkillInherit.enabled = true;
                UI_Utl.SetButtonGrey(m_BtnSkillInherit.gameObject, false);
            }
            else
            {
                PlaySkillInheritAin(uSrcRideId, uDstRideId, iNewSkillLst, iSkillCount);
                this.UpdateTab_Skill(false);

                if (m_skillInheritySrc != null && m_skillInheritDst != null && m_skillInheritySrc.ullRideGID == uSrcRideId)
                {

                    m_skillInheritySrc = null;
                    m_skillInheritDst = null;

                    UpdateRedPoint();
                }
            }
        }

        /// <summary>
        /// Each tab shows a red point while its preselected pair is set. The values 10 and 13 are
        /// passed unchanged to UI_Utl.ShowRedPoint.
        /// </summary>
        private void UpdateRedPoint()
        {
            if (m_refineInheritDst != null && m_refineInheritSrc != null)
            {
                  UI_Utl.ShowRedPoint(m_RefineTab.gameObject, true, 10, 13);
            }
            else
            {
                UI_Utl.ShowRedPoint(m_RefineTab.gameObject, false, 10, 13);
            }

            if (m_skillInheritDst != null && m_skillInheritySrc != null)
            {
                  UI_Utl.ShowRedPoint(m_SkillTab.gameObject, true, 10, 13);
            }
            else
            {
                UI_Utl.ShowRedPoint(m_SkillTab.gameObject, false, 10, 13);
            }
        }

        /// <summary>
        /// 打開界面時會調用
        /// </summary>
        /// <param name="reason"></param>
        /// <param name="paras"></param>
        public override void OnForceFocousSubpanel(int reason, params object[] paras)
    {
        // For reason 0, paras holds [0] an int type, [1] the source RideInfo and [2] the
        // destination RideInfo. Other reasons do nothing.
        if (reason == 0)
        {
            RideInfo srcInfo = (RideInfo)paras[1];
            RideInfo dstInfo = (RideInfo)paras[2];

            int type = (int)paras[0];
            // Type 0 preselects a refine pair and type 1 a skill pair. The other tab's pair is
            // cleared so its red point goes off.
            if (type == 0)
            {
                m_refineInheritSrc = srcInfo;
                m_refineInheritDst = dstInfo;

                m_skillInheritySrc = null;
                m_skillInheritDst = null;

                m_SkillTab.GetComponent<Toggle>().isOn = false;
                m_RefineTab.GetComponent<Toggle>().isOn = true;

                OnHorseSelectSrcHorse(srcInfo.ullRideGID);
                OnHorseSelectDstcHorse(dstInfo.ullRideGID);
                UpdateSrcRide();
                UpdateDstRide();

            }
            else if (type == 1)
            {
                m_refineInheritSrc = null;
                m_refineInheritDst = null;

                m_skillInheritySrc = srcInfo;
                m_skillInheritDst = dstInfo;

                m_RefineTab.GetComponent<Toggle>().isOn = false;
                m_SkillTab.GetComponent<Toggle>().isOn = true;

                OnHorseSelectSrcHorseForSkill(srcInfo.ullRideGID);
                OnHorseSelectDstcHorseForSkill(dstInfo.ullRideGID);
                UpdateSrcRideSkill();
                UpdateDstRideSkill();
            }
            else if (type == 2)
            {
                // Type 2 stores both pairs but opens the refine tab. The skill pair is loaded
                // later, when switching tabs calls UpdateTab_Skill(true).
                m_refineInheritSrc = srcInfo;
                m_refineInheritDst = dstInfo;
                
                m_skillInheritySrc = srcInfo;
                m_skillInheritDst = dstInfo;

                m_SkillTab.GetComponent<Toggle>().isOn = false;
                m_RefineTab.GetComponent<Toggle>().isOn = true;

                OnHorseSelectSrcHorse(srcInfo.ullRideGID);
                OnHorseSelectDstcHorse(dstInfo.ullRideGID);
                UpdateSrcRide();
                UpdateDstRide();
            }

            UpdateRedPoint();
        }
    }
    }
}
