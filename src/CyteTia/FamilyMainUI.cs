/*
 * Drives the family main window: a row of tab toggles, each of which loads its panel prefab under
 * SubPanelRoot when switched on and destroys it when switched off. Awake subscribes to the family
 * system's leave event and its per-tab red-point events, and OnDestroy removes the same handlers,
 * so the two lists must stay in step. Start refreshes the tab row, hides the manage tab unless the
 * player holds the recruit right, and opens the info tab. Several methods fetch the family system
 * reference again when it is null, because the lookup in Awake can come back null.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyMainUI : MonoBehaviour
    {
        public Color SelfTextColor;
        public Color OtherTextColor;

        /// <summary>
        /// This class never adds listeners to these toggles itself. The On...Changed handlers below
        /// are reached only through wiring set up outside this code, apart from Start calling the
        /// info handler directly.
        /// </summary>
        public Toggle FamilyInfoToggle;
        public Toggle FamilyActToggle;
        public Toggle FamilyWelfareToggle;
        public Toggle FamilySkillToggle;
        public Toggle FamilyManageToggle;
        public Toggle FamilyBattleToggle;
        public Toggle FamilyTaichangToggle;

        public GameObject SubPanelRoot;

        /// <summary>
        /// Each hidden GameObject field holds the panel currently loaded for one tab. Null means
        /// the panel is not loaded, and both the load guard and the destroy branch of that tab's
        /// handler rely on this.
        /// </summary>
        [HideInInspector]
        public GameObject TaiChangeGO;

        [HideInInspector]
        public GameObject InfoGO;
        [HideInInspector]
        public GameObject ActGO;
        [HideInInspector]
        public GameObject WelfareGO;
        [HideInInspector]
        public GameObject SkillGO;
        [HideInInspector]
        public GameObject ManageGO;
        [HideInInspector]
        public GameObject BattleGO;

        /// <summary>
        /// Cached family service, which may be null when the kernel lookup fails. Most methods
        /// repeat the lookup before using it.
        /// </summary>
        private IFamilySys m_kFamilySys = null;

        /// <summary>
        /// Returns null when the UI system has no live instance of this window, so callers must
        /// check the result.
        /// </summary>
        public static FamilyMainUI GetFamilyMainUI()
        {
            GameObject uiGo = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_FamilyMainUI);
            if (uiGo == null)
            {
                return null;
            }
            return uiGo.GetComponent<FamilyMainUI>();
        }

        private void Awake()
        {
            // The as cast yields null rather than throwing when the service is missing. In that
            // case no events are subscribed, and red points change only when ShowRedPoint or
            // UpdateUI is called.
            m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (m_kFamilySys != null)
            {
                // Leaving the family closes this window through OnClosePanel.
                m_kFamilySys.onLeaveFamily += OnClosePanel;
                m_kFamilySys.eventOnInfoRedPointChange += _OnInfoRedPointChange;
                m_kFamilySys.eventOnActRedPointChange += _OnActRedPointChange;
                m_kFamilySys.eventOnWelfareRedPointChange += _OnWelfareRedPointChange;
                m_kFamilySys.eventOnManageRedPointChange += _OnManageRedPointChange;
                m_kFamilySys.eventOnBattleRedPointChange += _OnBattleRedPointChange;
                m_kFamilySys.eventOnTaiChangRedPointChange += _OnTaiChangeRedPointChange;
            }
        }

        private void Start()
        {
            // UpdateUI runs before any tab is opened, so the Taichang tab's visibility and the red
            // points are already set.
            UpdateUI();
            if (null == m_kFamilySys)
            {
                m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            }
            if (null != m_kFamilySys)
            {
                if (FamilyManageToggle != null)
                {
                    // The manage tab is shown only when the player has the RECRUITE right. Its
                    // active state is decided here, at startup.
                    FamilyManageToggle.gameObject.SetActive(m_kFamilySys.IfHasRight(ENMFamilyRight.RECRUITE));
                }
            }
            if (FamilyInfoToggle != null)
            {
                // Unity's Toggle raises onValueChanged only when isOn actually changes. If the
                // info toggle is already on, its handler is called directly to load the info
                // panel; otherwise setting isOn to true fires the handler through the toggle's
                // wiring.
                if (FamilyInfoToggle.isOn)
                {
                    OnInfoToggleValChanged(true);
                }
                else
                {
                    FamilyInfoToggle.isOn = true;
                }
            }
        }
        private void OnDestroy()
        {
            // The lookup is repeated in case Awake got null. Removing a handler that was never
            // added to a C# event does nothing, so the unsubscribe list below works either way.
            if (null == m_kFamilySys)
            {
                m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            }
            if (null != m_kFamilySys)
            {
                m_kFamilySys.onLeaveFamily -= OnClosePanel;
                m_kFamilySys.eventOnInfoRedPointChange -= _OnInfoRedPointChange;
                m_kFamilySys.eventOnActRedPointChange -= _OnActRedPointChange;
                m_kFamilySys.eventOnWelfareRedPointChange -= _OnWelfareRedPointChange;
                m_kFamilySys.eventOnManageRedPointChange -= _OnManageRedPointChange;
                m_kFamilySys.eventOnBattleRedPointChange -= _OnBattleRedPointChange;
                m_kFamilySys.eventOnTaiChangRedPointChange -= _OnTaiChangeRedPointChange;
            }
            // The panel objects are only forgotten here. None of them is explicitly destroyed by
            // this method.
            FamilyInfoToggle = null;
            FamilyActToggle = null;
            FamilyWelfareToggle = null;
            FamilySkillToggle = null;
            FamilyManageToggle = null;
            FamilyBattleToggle = null;
            SubPanelRoot = null;
            TaiChangeGO = null;
            InfoGO = null;
            ActGO = null;
            WelfareGO = null;
            SkillGO = null;
            ManageGO = null;
            BattleGO = null;
        }
        //#处理控件红点相关
        private void _OnInfoRedPointChange(bool newVal)
        {
            // Each per-tab handler redraws the red point on its own toggle only, and skips toggles
            // left null by OnDestroy. All tabs and ShowRedPoint pass the same two numbers.
            if (FamilyInfoToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyInfoToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }

        private void _OnActRedPointChange(bool newVal)
        {
            if (FamilyActToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyActToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }

        private void _OnWelfareRedPointChange(bool newVal)
        {
            if (FamilyWelfareToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyWelfareToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }
        private void _OnManageRedPointChange(bool newVal)
        {
            if (FamilyManageToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyManageToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }
        private void _OnBattleRedPointChange(bool newVal)
        {
            if (FamilyBattleToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyBattleToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }
        private void _OnTaiChangeRedPointChange(bool newVal)
        {
            if (FamilyTaichangToggle != null)
            {
                UI_Utl.ShowRedPoint(FamilyTaichangToggle.gameObject, newVal, 10.0f, 13.0f);
            }
        }
        /// <summary>
        /// Hides the Taichang tab first, then shows it again only if some city in the country
        /// system's Taichang list is occupied by this family and its iMapID is not 8. For example,
        /// a list whose only entry is owned by this family on map 8 leaves the tab hidden. A
        /// missing country system, manager or list returns early, and that also skips the red-point
        /// refresh at the end.
        /// </summary>
        public void UpdateUI()
        {
            if (null == m_kFamilySys)
            {
                m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            }
            FamilyTaichangToggle.gameObject.SetActive(false);

            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);

            if (countrySys == null)
                return;

            TaiChangMgr taichangMgr = countrySys.taiChangMgr;
            if (taichangMgr == null)
                return;

            List<TaiChangCityInfo> infoList = taichangMgr.GetTaiChangList(-1);
            if (infoList == null)
                return;

            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].ullOccupyFamilyGID == m_kFamilySys.familyGID && infoList[i].iMapID != 8)
                {
                    FamilyTaichangToggle.gameObject.SetActive(true);
                    // One qualifying city is enough, so the scan stops at the first match.
                    break;
                }
            }
            // Red points are drawn only for a player who is in a family.
            if (null != m_kFamilySys && m_kFamilySys.IfHasFamily())
            {
                ShowRedPoint();
            }
        }

        private void _OnRedPointChange(bool show)
        {
            ShowRedPoint();
        }
        /// <summary>
        /// Reads every tab's current flag from the family system and redraws the six red points in
        /// one pass, whereas each event handler touches one toggle. The Taichang tab's point
        /// follows ifHasTaiChangeOfficalPosSet rather than a flag named for red points.
        /// </summary>
        public void ShowRedPoint()
        {
            if (null == m_kFamilySys)
            {
                m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            }
            if (null != m_kFamilySys)
            {
                //#info
                bool ifRedPoint = false;
                ifRedPoint = m_kFamilySys.ifHasInfoRedPoint;
                UI_Utl.ShowRedPoint(FamilyInfoToggle.gameObject, ifRedPoint, 10.0f, 13.0f);
                //#act
                ifRedPoint = m_kFamilySys.ifHasActRedPoint;
                UI_Utl.ShowRedPoint(FamilyActToggle.gameObject, ifRedPoint, 10.0f, 13.0f);
                //#welfare
                ifRedPoint = m_kFamilySys.ifHasWelfareRedPoint;
                UI_Utl.ShowRedPoint(FamilyWelfareToggle.gameObject, ifRedPoint, 10.0f, 13.0f);
                //#manage
                ifRedPoint = m_kFamilySys.ifHasManageRedPoint;
                UI_Utl.ShowRedPoint(FamilyManageToggle.gameObject, ifRedPoint, 10.0f, 13.0f);
                //#battle
                ifRedPoint = m_kFamilySys.ifHasBattleRedPoint;
                UI_Utl.ShowRedPoint(FamilyBattleToggle.gameObject, ifRedPoint, 10.0f, 13.0f);

                ifRedPoint = m_kFamilySys.ifHasTaiChangeOfficalPosSet;
                UI_Utl.ShowRedPoint(FamilyTaichangToggle.gameObject, ifRedPoint, 10.0f, 13.0f);

            }
        }
        /// <summary>
        /// Opens the fund management window with OnFamilyManageFundUIOK as the load callback and
        /// eType passed alongside it. The callback casts its para argument back to eOpenType, and
        /// with the default eNull it returns without switching tabs.
        /// </summary>
        public void DoOpenManageFamilyTreasury(eOpenType eType = eOpenType.eNull)
        {
            if (null == m_kFamilySys)
            {
                return;
            }

            IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == kUISys)
            {
                return;
            }
            kUISys.ReqLoadUI(UIID.UIID_FamilyManageFundUI, null, null, UILayer.UILayer_Illegal, OnFamilyManageFundUIOK, eType);
        }
        /// <summary>
        /// Performs the same load as DoOpenManageFamilyTreasury but with no callback and no
        /// parameter, so nothing switches the fund window's tab after it opens.
        /// </summary>
        public void OnManageFamilyTreasury()
        {
            if(null == m_kFamilySys)
            {
                return;
            }

            IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == kUISys)
            {
                return;
            }
            kUISys.ReqLoadUI(UIID.UIID_FamilyManageFundUI, null, null, UILayer.UILayer_Illegal, null, null);
        }
        private void OnFamilyManageFundUIOK(object para, GameObject go)
        {
            eOpenType eType = (eOpenType)(int)para;
            if (eOpenType.eNull == eType)
            {
                return;
            }

            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null == kUISys)
            {
                return;
            }

            FamilyManageFundUI kFamilyManageFundUI = kUISys.GetUI<FamilyManageFundUI>(UIID.UIID_FamilyManageFundUI);
            if (kFamilyManageFundUI == null)
            {
                return;
            }

            // Only eOpenDonateGoodsUI switches the fund window to its donate tab. Any other value
            // that is not eNull leaves the window as it loaded.
            if (eType == eOpenType.eOpenDonateGoodsUI)
            {
                kFamilyManageFundUI.ToggleByType(EnumFamilyManageFundUITab.eDonateToggle);
            }

            return;
        }

        /// <summary>
        /// Runs on the family system's leave event and can also be called directly. If the info tab
        /// is on, the info panel's OnClickHighlightAnnouncement runs before the UI system destroys
        /// this window, with false as the second argument.
        /// </summary>
        public void OnClosePanel()
        {
            if (FamilyInfoToggle != null && FamilyInfoToggle.isOn)
            {
                FamilyInfoPanelUI infoPanelUI = FamilyInfoPanelUI.GetFamilyInfoPanelUI();
                if (infoPanelUI != null)
                {
                    infoPanelUI.OnClickHighlightAnnouncement();
                }
            }
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                kUISys.DestroyUI(UIID.UIID_FamilyMainUI, false);
            }
        }

        /// <summary>
        /// Every toggle handler follows one pattern. When switched on, it attaches the tab's prefab
        /// under SubPanelRoot unless a panel is already stored, and records the new object when the
        /// attach callback fires. When switched off, it destroys the stored panel and nulls the
        /// field. Nothing happens if the UI system is unavailable.
        /// </summary>
        public void OnInfoToggleValChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    //加载信息面板
                    if (null == InfoGO)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyInfoPanelUI.prefab", SubPanelRoot.gameObject, (_go) => {
                            InfoGO = _go;
                        });
                    }
                }
                else if (null != InfoGO)
                {
                    // Unity defers Destroy to the end of the frame, so the field is nulled
                    // immediately. The next switch-on then attaches a fresh panel instead of
                    // reusing the dying one.
                    UnityEngine.Object.Destroy(InfoGO);
                    InfoGO = null;
                }
            }
        }

        /// <summary>
        /// The Taichang toggle is visible only when UpdateUI found a city held by this family.
        /// </summary>
        public void OnTaiChangeToggleValChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    if (null == TaiChangeGO)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyTaiChangPanel.prefab", SubPanelRoot.gameObject, (_go) => {
                            TaiChangeGO = _go;
                        });
                    }
                }
                else if (null != TaiChangeGO)
                {
                    UnityEngine.Object.Destroy(TaiChangeGO);
                    TaiChangeGO = null;
                }
            }
        }

        /// <summary>
        /// The manage toggle is reachable only when Start left it active for a player with the
        /// recruit right.
        /// </summary>
        public void OnManageToggleChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(null != kUISys)
            {
                if (check)
                {
                    if (null == ManageGO)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyManagePanelUI.prefab", SubPanelRoot.gameObject, (_go)=>{
                            ManageGO = _go;
                        });
                    }
                }
                else if (null != ManageGO)
                {
                    UnityEngine.Object.Destroy(ManageGO);
                    ManageGO = null;
                }
            }
        }

        /// <summary>
        /// The activity tab's red point is driven by eventOnActRedPointChange and by ShowRedPoint.
        /// </summary>
        public void OnActivityToggleChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    if (null == ActGO)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyActPanelUI.prefab", SubPanelRoot.gameObject, (_go) => {
                            ActGO = _go;
                        });
                    }
                }
                else if (null != ActGO)
                {
                    UnityEngine.Object.Destroy(ActGO);
                    ActGO = null;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the other tabs, with the welfare red point coming from
        /// eventOnWelfareRedPointChange.
        /// </summary>
        public void OnWelfareToggleChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    //加载社团福利面板
                    if (WelfareGO == null)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyWelfarePanelUI.prefab", SubPanelRoot.gameObject, (_go) => {
                            WelfareGO = _go;
                        });
                    }
                }
                else if (null != WelfareGO)
                {
                    UnityEngine.Object.Destroy(WelfareGO);
                    WelfareGO = null;
                }
            }
        }

        public void OnSkillToggleChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    //加载社团技能面板
                    if (SkillGO == null)
                    {
                        // The skill panel prefab comes from a FamilySkill folder rather than the
                        // FamilyMainUI folder the other tabs use. The skill tab also has no
                        // red-point handler and no entry in ShowRedPoint.
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/FamilySkill/FamilySkillUI.prefab", SubPanelRoot.gameObject, (_go) => {
                            SkillGO = _go;
                        });
                    }
                }
                else if (null != SkillGO)
                {
                    UnityEngine.Object.Destroy(SkillGO);
                    SkillGO = null;
                }
            }
        }
        /// <summary>
        /// The battle tab uses the same load-once, destroy-when-off cycle as the other tabs.
        /// </summary>
        public void OnBattleToggleChanged(bool check)
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != kUISys)
            {
                if (check)
                {
                    //加载社团战斗面板
                    if (BattleGO == null)
                    {
                        UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Family/FamilyMainUI/FamilyBattlePanelUI.prefab", SubPanelRoot.gameObject, (_go) => {
                            BattleGO = _go;
                        });
                    }
                }
                else if (null != BattleGO)
                {
                    UnityEngine.Object.Destroy(BattleGO);
                    BattleGO = null;
                }
            }
        }
    }
}
