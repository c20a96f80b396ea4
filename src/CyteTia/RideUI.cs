/*
 * Runs the ride window: it opens through the UI system, loads one tab panel at a time from
 * prefabs, and keeps six ride icons, the selected ride and the mount and free buttons in step with
 * the ride system. Show stores a focus reason and parameters in static fields and asks for the
 * window. _OnUILoaded then calls _InitUI, which requests global ride info and loads the first
 * tab's panel. When the global info arrives, OnRideGlobalInfoOK unlocks the guards, selects the
 * major ride and shows that panel. From OnEnable to OnDisable, ride system events redraw icons,
 * selection, buttons and panels through the shared selected slot, selected GID and current tab
 * index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class RideUI : MonoBehaviour
    {
        public enum ForceFocousReason
        {
            RideReinforce = 2,
            RideQianNeng = 3,
        }

        /// <summary>
        /// Prefab names indexed by tab slot. The load path is built as "Resources/UI/Prefabs/Ride/"
        /// + name + ".prefab", and its count sets the size of m_RideSubPanellist.
        /// </summary>
        public List<string> m_SubPanelNameList = new List<string>();
        /// <summary>
        /// While false, OnSelectSubPannelTab only switches EquipRoot and returns. It is cleared
        /// only around its own AddSubPannel call.
        /// </summary>
        private bool bLoadSubpanelComplete = true;
        /// <summary>
        /// Minimum seconds between accepted clicks in _TestButtonClickInterval.
        /// </summary>
        public const float m_fClickButtonInterval = 0.5f;
        /// <summary>
        /// Number of icon slots. Every icon loop runs over this count, not over the ride count.
        /// </summary>
        public const uint m_nMaxRideSlots = 6;
        public const uint m_nMaxGrowthStars = 5;

        protected const string m_strButtonStandyText = "備 戰";
        protected const string m_strButtonRestText = "休 息";
        protected const string m_strButtonMountText = "上 馬";
        protected const string m_strButtonDismountText = "下 馬";

        private IRideSystem m_RideSystem = null;
        /// <summary>
        /// One icon per slot, indexed like the ride system's ride list. Each icon's parent must
        /// have "Lock" and "Kuang" children, and the icon itself a "JiaoBiao" child.
        /// </summary>
        public IconBox[] m_RideIcons = new IconBox[m_nMaxRideSlots];
        /// <summary>
        /// One entry per name in m_SubPanelNameList. An entry stays null until its prefab has
        /// loaded.
        /// </summary>
        private RideSubPanel[] m_RideSubPanellist;
        /// <summary>
        /// Tab currently shown. Besides choosing the panel to update, it decides which extra red
        /// dots _UpdateRideIcons draws: 0 adds bred rides and 4 adds rides that CanXiLianNow.
        /// </summary>
        private int m_iCurSubpannelIdx = -1;
        private int iSubpanelLoadCount;
        public GameObject m_ForgeGuard;
        public GameObject m_SkillGuard;
        public Button m_FreeButton;
        /// <summary>
        /// Stays -1 when no prompt is due. Otherwise OnClickMount sets one of the three values
        /// matched by the switch in _OnChangeMajorRide, which picks the inherit prompt to show.
        /// </summary>
        private int hintstring = -1;
        public Button m_MountButton;
        public Text m_MountButtonText;
        public GameObject m_SubPannelTab;
        public GameObject EquipRoot;
        public RideEquip m_RideEquip;
        public GameObject m_XiLianTabButton;
        /// <summary>
        /// Ride info at the previously selected slot, captured in OnClickMount and passed to the
        /// inherit prompt in _OnChangeMajorRide.
        /// </summary>
        private RideInfo LastselectedRideInfo;

        /// <summary>
        /// -1 means no selection. Any other value is an index into both the ride system list and
        /// m_RideIcons.
        /// </summary>
        protected int m_nSelectedRideSlot = -1;
        /// <summary>
        /// Kept apart from the slot so UpdateCurSelecteRide can find the same ride after the list
        /// changes. Setting the slot to -1 does not reset it.
        /// </summary>
        protected ulong m_nSelectedRideGID;
        /// <summary>
        /// Slot that was selected before the last _SetSelectedRide call. It may be -1.
        /// </summary>
        protected int m_nLastSelectedRideSlot = -1;
        /// <summary>
        /// Time.time of the last accepted click. It starts at 0, so the first click passes only
        /// once Time.time has reached 0.5.
        /// </summary>
        protected float m_fLastClickButtonTime;

        /// <summary>
        /// The reason and parameters go into statics because they are used only later, when _InitUI
        /// forwards them to the opening panel. subpanelid travels as the load parameter and reaches
        /// _OnUILoaded as para. Each call overwrites the previous values.
        /// </summary>
        public static void Show(int subpanelid, int reason, params object[] paras)
        {
            m_paras = paras;
            m_reason = reason;
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_RideUI, _OnUILoaded, subpanelid);
            }
        }

        /// <summary>
        /// Destroys the window directly. OnClickClose goes through the ride system instead.
        /// </summary>
        public static void Close()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_RideUI);
            }
        }

        public void OnClickClose()
        {
            if (m_RideSystem != null)
            {
                m_RideSystem.CloseRideUI();
            }
        }
        public void OnHelp()
        {
            IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if (helpSys != null)
            {
                helpSys.ActiveHelpPage((uint)HelpArticals.HelpArticalID_Ride);
            }
        }
        /// <summary>
        /// The ride system is fetched lazily because _InitUI may already have fetched it. Every
        /// handler added here is removed in OnDisable, so a disabled window gets no ride events.
        /// </summary>
        public void OnEnable()
        {
            if (m_RideSystem == null)
            {
                m_RideSystem = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            }

            if (m_RideSystem != null)
            {
                m_RideSystem.m_EventOnChangeMajorRide += _OnChangeMajorRide;
                m_RideSystem.m_EventOnChangeRideState += _OnChangeRideState;
                m_RideSystem.m_EventOnUpdateRideInfo += _OnUpdateRideInfo;
                m_RideSystem.m_EventOnUpdateSingleRideInfo += _OnUpdateSingeRideInfo;
                m_RideSystem.m_OnUpdateRideCountCallback += UpdateCurSelecteRide;
                m_RideSystem.OnLiXianUpgrade.RegisterHandler(UpdateSelected); //注冊立显升级成功回调
                m_RideSystem.OnCheckRedPointEvent.RegisterHandler(CheckXiLianRedPoint); //培养摘除系统过来的检测可以培养的红点提示
            }
            // Refreshes the tab dot at once, since a change that happened while the window was
            // disabled raised no event here.
            _UpdateXilianTabButtonRedPoint();
        }

        public void OnDisable()
        {
            if (m_RideSystem != null)
            {
                m_RideSystem.m_EventOnChangeMajorRide -= _OnChangeMajorRide;
                m_RideSystem.m_EventOnChangeRideState -= _OnChangeRideState;
                m_RideSystem.m_EventOnUpdateRideInfo -= _OnUpdateRideInfo;
                m_RideSystem.m_EventOnUpdateSingleRideInfo -= _OnUpdateSingeRideInfo;
                m_RideSystem.m_OnUpdateRideCountCallback -= UpdateCurSelecteRide;
                m_RideSystem.OnLiXianUpgrade.UnregisterHandler(UpdateSelected);
                m_RideSystem.OnCheckRedPointEvent.UnregisterHandler(CheckXiLianRedPoint);
            }
        }
        /// <summary>
        /// Shows the unlock level from the global ride info. OnRideGlobalInfoOK hides this guard
        /// once the hero reaches that level. This reads m_RideSystem with no null check.
        /// </summary>
        public void OnclickForgeGuard()
        {
            IGameTextManager pGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText("等級" + m_RideSystem.GetRideGlobalInfo().m_iForgeUnlockLevel + "開啓", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }
        }
        public void OnclickSkillGuard()
        {
            IGameTextManager pGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText("等級" + m_RideSystem.GetRideGlobalInfo().m_iSkillUnlockLevel + "開啓", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }
        }

        /// <summary>
        /// 定位到某个panel
        /// </summary>
        public void LocateSubPannel(int curslot, int targetslot)
        {
            var tabobj = m_SubPannelTab.transform.GetChild(curslot);
            if ((tabobj != null))
            {
                Toggle tab = tabobj.GetComponent<Toggle>();
                tab.isOn = false;
            }
            tabobj = m_SubPannelTab.transform.GetChild(targetslot);
            if ((tabobj != null))
            {
                Toggle tab = tabobj.GetComponent<Toggle>();
                tab.isOn = true;
            }
            OnSelectSubPannelTab(targetslot);
        }

        /// <summary>
        /// Called for a tab whose toggle has changed. It reads the toggle's isOn to decide whether
        /// to show or hide that slot's panel, loading the prefab the first time the tab is shown.
        /// The icons are redrawn at the end because their red dots depend on the current tab.
        /// </summary>
        public void OnSelectSubPannelTab(int islot)
        {
            // Slots 3 and 5 hide the equipment area and every other slot shows it. This runs
            // before the loading check, so it also applies while a panel is still loading.
            if (islot == 3 || islot == 5)
            {
                EquipRoot.SetActive(false);
            }
            else
            {
                EquipRoot.SetActive(true);
            }

            if (!bLoadSubpanelComplete)
            {
                return;
            }
            var tabobj = m_SubPannelTab.transform.GetChild(islot);
            if ((tabobj != null))
            {
                Toggle tab = tabobj.GetComponent<Toggle>();
                if (tab != null)
                {
                    if (tab.isOn)
                    {
                        if (islot >= 0 && islot < m_RideSubPanellist.Length)
                        {
                            // Recorded before loading so _OnSubPanelPrefabLoaded and the red dot
                            // rules use the newly chosen tab.
                            m_iCurSubpannelIdx = islot;
                            // The element is read right after AddSubPannel, so this path expects
                            // _OnSubPanelPrefabLoaded to have filled the slot by then.
                            if (m_RideSubPanellist[islot] == null)
                            {
                                bLoadSubpanelComplete = false;
                                AddSubPannel("Resources/UI/Prefabs/Ride/" + m_SubPanelNameList[islot] + ".prefab", islot);
                                bLoadSubpanelComplete = true;
                            }
                            m_RideSubPanellist[islot].gameObject.SetActive(true);
                            // The panel is shown with the current selection, which may be null
                            // when no ride is selected.
                            m_RideSubPanellist[islot].ToggleShowHide(true, _GetSelectedRideInfo());
                        }
                        else
                        {
                            Debug.Error(islot + " larger than the size of m_RideSubPanellist");
                        }
                    }
                    else
                    {
                        if (islot >= 0 && islot < m_RideSubPanellist.Length)
                        {
                            if (m_RideSubPanellist[islot] != null)
                            {
                                m_RideSubPanellist[islot].ToggleShowHide(false, _GetSelectedRideInfo());
                                m_RideSubPanellist[islot].gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            Debug.Error(islot + " larger than the size of m_RideSubPanellist");
                        }
                    }
                }
            }

            // Example: choosing tab 4 sets m_iCurSubpannelIdx to 4, so this redraw adds red dots
            // on rides that CanXiLianNow and drops the bred-ride dots that apply only to tab 0.
            _UpdateRideIcons();
        }

        public void OnClickAddExpButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickAddStrengthButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickAddAgilityButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickAddIntelligenceButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickAddSpiritButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickAddConstitutionButton()
        {
            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        /// <summary>
        /// Selects the slot, then refreshes the equipment, avatar, buttons and current panel for
        /// it. An out-of-range slot clears the selection.
        /// </summary>
        public void OnRideIconSelected(int nSlot)
        {
            _SetSelectedRide(nSlot);
            _UpdateRideInfoUI();
        }


        /// <summary>
        /// The major ride and breeding rides are refused with a message before any confirmation.
        /// Otherwise the ride's GID is handed to the OK/CANCEL box and comes back as the argument
        /// of ComfirmFree.
        /// </summary>
        public void OnClickFree()
        {
            RideInfo rideInfo = _GetSelectedRideInfo();
            if (rideInfo != null)
            {
                if (rideInfo.ullRideGID == m_RideSystem.GetMajorRideGID())
                {
                    IGameTextManager pMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    pMgr.ShowGameText(ENMGameTextID.TEXTID_MOUNTED_RIDE_CANT_FREE);
                    return;
                }
                else if (rideInfo.bRideState==(byte)ERideState.Breeding)
                {
                    IGameTextManager pMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    pMgr.ShowGameText(ENMGameTextID.TEXTID_BREEDINGRIDE_CANT_FREE);
                    return;
                }
                string confirmText = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_FREE_RIDE_CONIFIRM);
                UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, confirmText, true, ComfirmFree, rideInfo.ullRideGID);
            }
        }

        /// <summary>
        /// The argument is the GID boxed as ulong by OnClickFree. The request is throttled like the
        /// other actions.
        /// </summary>
        private void ComfirmFree(object p)
        {
            if (_TestButtonClickInterval())
            {
                m_RideSystem.RequestFreeRide((ulong)p);
            }
        }

        /// <summary>
        /// If the selected ride is already the major ride, its state flips between Mounted and
        /// Standby. Otherwise it becomes the major ride. The inherit hint is worked out even when
        /// the throttle rejects the click, and _OnChangeMajorRide uses it once the ride system
        /// reports the new major ride.
        /// </summary>
        public void OnClickMount()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            RideInfo rideInfo = _GetSelectedRideInfo();
            if (rideInfo == null)
            {
                return;
            }
            // m_nLastSelectedRideSlot still holds the slot chosen before the current one, because
            // _SetSelectedRide moved it there.
            LastselectedRideInfo = m_RideSystem.GetRideInfo(m_nLastSelectedRideSlot);
            if (_TestButtonClickInterval())
            {
                ulong curMajorRideGID = m_RideSystem.GetMajorRideGID();
                // A GID of 0 means no major ride, so a selected ride with GID 0 never takes the
                // state toggle branch.
                if (curMajorRideGID > 0 && curMajorRideGID == rideInfo.ullRideGID)
                {
                    ERideState curState = m_RideSystem.GetRideState();
                    ERideState newState = (curState == ERideState.Mounted) ? ERideState.Standby : ERideState.Mounted;
                    m_RideSystem.RequestChangeRideState(newState);
                }
                else
                {
                    m_RideSystem.RequestSetMajorRide(rideInfo.ullRideGID);
                }
            }
            // The hint depends only on the previous ride. Refined with a skill gives 320059,
            // refined alone gives 320057, a skill alone gives 320058, and neither leaves -1. A
            // breeding target or a missing previous ride also leaves -1.
            hintstring = -1;
            if (!rideInfo.IsBreeding() && LastselectedRideInfo != null)
            {
                if (LastselectedRideInfo.IsRefined())
                {
                    if (LastselectedRideInfo.hasSkill())
                    {
                        hintstring = 320059;
                    }
                    else
                    {
                        hintstring = 320057;
                    }
                }
                else
                {
                    if (LastselectedRideInfo.hasSkill())
                    {
                        hintstring = 320058;
                    }
                }
            }
        }
        /// <summary>
        /// Switches from tab 1 to tab 3 and focuses it with mode 2, the object handed to the prompt
        /// (the previous ride) and the current selection. It is reached from the 320059 hint, so
        /// refined with a skill gives mode 2. Tab 3 must be loaded by LocateSubPannel before the
        /// next line.
        /// </summary>
        private void GoInherit2(object go)
        {
            LocateSubPannel(1, 3);
            m_RideSubPanellist[3].OnForceFocousSubpanel(0, new object[] { 2, go, _GetSelectedRideInfo() });
        }

        /// <summary>
        /// Mode 0, reached from the 320057 hint for a refined previous ride without a skill.
        /// </summary>
        private void GoInherit0(object go)
        {
            LocateSubPannel(1, 3);
            m_RideSubPanellist[3].OnForceFocousSubpanel(0, new object[] { 0, go, _GetSelectedRideInfo() });
        }
        /// <summary>
        /// Mode 1, reached from the 320058 hint for a previous ride with a skill but not refined.
        /// </summary>
        private void GoInherit1(object go)
        {
            LocateSubPannel(1, 3);
            m_RideSubPanellist[3].OnForceFocousSubpanel(0, new object[] { 1, go, _GetSelectedRideInfo() });
        }


        /// <summary>
        /// Focus reason from the last Show call, forwarded once by _InitUI. The default is -1.
        /// </summary>
        static int m_reason = -1;

        static object[] m_paras;


        /// <summary>
        /// para is the subpanelid that Show passed to ReqLoadUI, and it must be an int. The window
        /// is set up only when both the RideUI component and the ride system are present.
        /// </summary>
        public static void _OnUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            RideUI uiBehaviour = go.GetComponent<RideUI>();

            if (uiBehaviour != null)
            {
                IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                if (rideSys != null)
                {
                    uiBehaviour._InitUI((int)para);
                }
            }
        }
        /// <summary>
        /// The slot index is passed as the custom parameter so the load callback knows which list
        /// entry and tab to fill.
        /// </summary>
        private void AddSubPannel(string prefabpath, int subpanelidx)
        {
            IResourceManager pResourceManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            pResourceManager.LoadResource(prefabpath, typeof(GameObject), _OnSubPanelPrefabLoaded, subpanelidx, true);
        }

        /// <summary>
        /// On any load error the slot stays null and the matching tab keeps its toggle state.
        /// </summary>
        private void _OnSubPanelPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (!string.IsNullOrEmpty(error))
            {
                Debug.Error("Failed to load ride UI sub panel. Error: " + error);
                return;
            }

            if (resource == null || customParam == null)
            {
                Debug.Error("Failed to load ride UI sub panel.");
                return;
            }

            GameObject subpanel = UnityEngine.Object.Instantiate(resource) as GameObject;
            RectTransform subpaneltrans = subpanel.GetComponent<RectTransform>();
            // Layout values are saved before reparenting because SetParent keeps the world
            // position by default, which changes the local values. They are restored afterwards so
            // the panel keeps its prefab layout under Root.
            Vector3 subpos = subpaneltrans.localPosition;
            Vector2 subanchoredPosition = subpaneltrans.anchoredPosition;
            Vector2 subsizeDelta = subpaneltrans.sizeDelta;
            subpanel.transform.SetParent(this.gameObject.transform.GetChild(0).FindChild("Root"));
            subpanel.transform.localScale = Vector3.one;
            subpanel.GetComponent<RectTransform>().localPosition = subpos;
            subpanel.GetComponent<RectTransform>().anchoredPosition = subanchoredPosition;
            subpanel.GetComponent<RectTransform>().sizeDelta = subsizeDelta;
            int curidx = (int)customParam;
            // Only the panel for the current tab starts active. The tab toggle is set to match
            // below.
            subpanel.SetActive(curidx == m_iCurSubpannelIdx ? true : false);
            m_RideSubPanellist[curidx] = subpanel.GetComponent<RideSubPanel>();
            // BigInit gives the panel a reference back to this window before it is first shown.
            m_RideSubPanellist[curidx].BigInit(this);
            var tabobj = m_SubPannelTab.transform.GetChild(curidx);
            if ((tabobj != null))
            {
                Toggle tab = tabobj.GetComponent<Toggle>();
                if (tab != null)
                {
                    tab.isOn = (curidx == m_iCurSubpannelIdx ? true : false);
                }
            }
            else
            {
                Debug.Error("頁簽個數超過註冊的panel名字個數，請在RideUI中填寫要加載的子panel的prefab名字");
            }

            iSubpanelLoadCount++;
        }

        /// <summary>
        /// One dot on the training tab button. It shows whenever the ride system reports that any
        /// training can be done now.
        /// </summary>
        private void _UpdateXilianTabButtonRedPoint()
        {
            if (m_RideSystem != null)
            {
                bool canXilian = m_RideSystem.CanXiLianNow();
                UI_Utl.ShowRedPoint(m_XiLianTabButton, canXilian, 10f, 13f);
            }
        }

        /// <summary>
        /// Recomputes both the tab dot and all icon dots from the ride system.
        /// </summary>
        private void CheckXiLianRedPoint(bool bShow)
        {
            if (m_RideSystem == null)
            {
                return;
            }
            _UpdateXilianTabButtonRedPoint();
            _UpdateRideIcons();
        }

        /// <summary>
        /// Redraws only the icon of the ride with GID uGID, stopping at the first match or at the
        /// ride count. Unlike _UpdateRideIcons, it shows the bred-ride and training dots whatever
        /// tab is open.
        /// </summary>
        private void _UpdateSelected(ulong uGID)
        {
            if (m_RideSystem == null)
            {
                return;
            }
            int count = m_RideSystem.GetRideCount();

            var majorRideInfo = m_RideSystem.GetMajorRideInfo();

            RideInfo rideInfo = null;
            RideResInfo rideResInfo = null;
            for (int i = 0; i < m_nMaxRideSlots; i++)
            {
                rideInfo = null;
                rideResInfo = null;
                if (i >= count)
                {
                    break;
                }
                IconBox iconBox = m_RideIcons[i];
                rideInfo = m_RideSystem.GetRideInfo(i);
                if (rideInfo == null || iconBox == null) continue;
                if (rideInfo.ullRideGID == uGID)
                {
                    rideResInfo = m_RideSystem.GetRideResInfo((uint)rideInfo.iRideID);
                    iconBox.gameObject.transform.parent.FindChild("Lock").gameObject.SetActive(false);
                    if (rideResInfo != null)
                    {
                        string strImageFile = rideResInfo.m_strIconFile;
                        iconBox.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, strImageFile);
                        iconBox.SetRideLevel(rideInfo.iCarryLevel);

                        // Colors above white get a quality frame. White and below clear the color
                        // and effect layers, so a ride whose color drops loses its old frame.
                        if (rideInfo.bColor > (int)SchemeColor.SCHEME_COLOR_WHITE)
                        {
                            iconBox.SetIconQualityColor(rideInfo.bColor);
                        }
                        else
                        {
                            iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
                            iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
                        }

                        // Icon state 1 marks the major ride and 2 a breeding ride. Any other ride
                        // gets 0.
                        if (rideInfo.ullRideGID == m_RideSystem.GetMajorRideGID())
                        {
                            iconBox.SetRideState(1);
                        }
                        else if (rideInfo.IsBreeding())
                        {
                            iconBox.SetRideState(2);
                        }
                        else
                        {
                            iconBox.SetRideState(0);
                        }
                        // Without a major ride no ride gets the arrow.
                        if (!rideInfo.IsBreeding() && majorRideInfo != null && rideInfo.iNakeFight > majorRideInfo.iNakeFight)
                        {
                            iconBox.SetRideArrow(true);
                            UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                        }
                        else if (rideInfo.IsBreeded())
                        {
                            UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                        }
                        else if (m_RideSystem.CanXiLianNow(rideInfo))
                        {
                            UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                        }
                        else
                        {
                            iconBox.SetRideArrow(false);
                            UI_Utl.ShowRedPoint(iconBox.gameObject, false, 10f, 13f);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Handler for the upgrade event. Only the new GID is redrawn, and then the tab dot is
        /// rechecked.
        /// </summary>
        private void UpdateSelected(ulong uOldGID, ulong uNewGID)
        {
            _UpdateSelected(uNewGID);
            _UpdateXilianTabButtonRedPoint();
        }

        /// <summary>
        /// Runs when the ride count changes. If the selected ride is still present, only its slot
        /// is updated. If it is gone, the slot before it is chosen and the info area is redrawn.
        /// Example: with slot 3 selected and that ride freed, slot 2 becomes selected. With slot 0
        /// selected, slot 0 is kept. With no rides left, _SetSelectedRide(0) leaves no selection.
        /// </summary>
        private void UpdateCurSelecteRide()
        {
            int newSlotIndex = -1;
            int count = m_RideSystem.GetRideCount();
            for (int i = 0; i < count; ++i)
            {
                var rideInfo = m_RideSystem.GetRideInfo(i);
                if (rideInfo.ullRideGID == m_nSelectedRideGID)
                {
                    newSlotIndex = i;
                    break;
                }
            }

            _UpdateRideIcons();

            bool bNeedUpdate = false;
            if (newSlotIndex == -1)
            {
                newSlotIndex = m_nSelectedRideSlot - 1 >= 0 ? m_nSelectedRideSlot - 1 : 0;
                bNeedUpdate = true;
            }
            _SetSelectedRide(newSlotIndex);
            if (bNeedUpdate)
            {
                _UpdateRideInfoUI();
            }
        }

        /// <summary>
        /// Redraws the icons and selects the major ride's slot. With no major ride the slot stays
        /// -1, which clears the selection before the info area is redrawn.
        /// </summary>
        private void _UpdateRideSlot()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            _UpdateRideIcons();

            int newMajorRideSlot = -1;
            ulong majorRideGID = m_RideSystem.GetMajorRideGID();
            int count = m_RideSystem.GetRideCount();
            for (int i = 0; i < count; ++i)
            {
                RideInfo info = m_RideSystem.GetRideInfo(i);
                if (info.ullRideGID == majorRideGID)
                {
                    newMajorRideSlot = i;
                    break;
                }
            }

            // 自动跳转到当前骑乘
            _SetSelectedRide(newMajorRideSlot);
            _UpdateRideInfoUI();
        }

        /// <summary>
        /// Fetches the ride system if needed, asks for global ride info and listens for its reply
        /// once. It then sizes the panel list to the name list and loads the requested tab.
        /// curpanel must be a valid index into m_SubPanelNameList.
        /// </summary>
        protected void _InitUI(int curpanel)
        {
            if (m_RideSystem == null)
            {
                m_RideSystem = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            }

            if (m_RideSystem == null)
            {
                return;
            }

            m_RideSystem.ReqRideGlobalInfo();
            m_RideSystem.m_OnGlobalInfoOkCallBack += this.OnRideGlobalInfoOK;
            m_iCurSubpannelIdx = curpanel;
            m_RideSubPanellist = new RideSubPanel[m_SubPanelNameList.Count];
            AddSubPannel(@"Resources/UI/Prefabs/Ride/" + m_SubPanelNameList[m_iCurSubpannelIdx] + ".prefab", m_iCurSubpannelIdx);
            if (curpanel != (int)RideSubPanelType.EquipMentSubPanel)
            {
                // Every tab except the equipment panel receives the reason and parameters stored
                // by Show. The element is read right after AddSubPannel, so this expects the load
                // callback to have already filled it.
                m_RideSubPanellist[m_iCurSubpannelIdx].OnForceFocousSubpanel(m_reason, m_paras);
            }
        }

        /// <summary>
        /// One-shot reply to ReqRideGlobalInfo. It removes itself after use, so a later global info
        /// reply does not reselect the major ride.
        /// </summary>
        private void OnRideGlobalInfoOK()
        {
            // The level stays 0 when there is no hero, so neither guard opens then.
            int heroLevel = 0;
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor heroInfo = (actorMgr == null) ? null : actorMgr.GetHero();
            if (heroInfo != null)
            {
                heroLevel = heroInfo.Attribute.GetIntAttribute((int)PropertyID.PROPERTY_MUTICHARACTERCURLEVEL);
            }
            else
            {
                IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                pGameTextMgr.ShowGameText("你看到這個說明極其可怕的事情發生了1", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }

            // A guard hides when the hero's level reaches its unlock level. Example: with an
            // unlock level of 30, a hero at level 30 opens it and a hero at 29 does not.
            if (heroLevel >= m_RideSystem.GetRideGlobalInfo().m_iSkillUnlockLevel)
            {
                m_SkillGuard.SetActive(false);
            }

            if (heroLevel >= m_RideSystem.GetRideGlobalInfo().m_iForgeUnlockLevel)
            {
                m_ForgeGuard.SetActive(false);
            }

            _UpdateRideSlot();
            m_RideSystem.m_OnGlobalInfoOkCallBack -= this.OnRideGlobalInfoOK;
            // The current panel is shown only now, with the major ride selected by
            // _UpdateRideSlot.
            m_RideSubPanellist[m_iCurSubpannelIdx].ToggleShowHide(true, _GetSelectedRideInfo());
        }
        /// <summary>
        /// Returns the icon of the first slot whose ride has this ride ID. An id of -1 matches the
        /// first slot. All six slots are scanned whatever the ride count, and each slot's info is
        /// dereferenced. The result is null when nothing matches.
        /// </summary>
        public IconBox GetIconBoxById(int id)
        {
            for (int i = 0; i < m_nMaxRideSlots; i++)
            {
                RideInfo info = null;
                info = m_RideSystem.GetRideInfo(i);
                if (info.iRideID == id || id == -1)
                {
                    return m_RideIcons[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Redraws all six icons. Slots below the ride count hold rides. Slots from there up to
        /// m_iCurMaxRideCOunt are empty but unlocked, and the rest show a lock. Example: with 2
        /// rides and a maximum of 4, slots 0-1 are filled, 2-3 are open and 4-5 are locked.
        /// </summary>
        protected void _UpdateRideIcons()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            int count = m_RideSystem.GetRideCount();

            var majorRideInfo = m_RideSystem.GetMajorRideInfo();

            for (int i = 0; i < m_nMaxRideSlots; i++)
            {
                RideInfo rideInfo = null;
                RideResInfo rideResInfo = null;
                IconBox iconBox = m_RideIcons[i];

                if (i < count)
                {
                    rideInfo = m_RideSystem.GetRideInfo(i);
                    rideResInfo = m_RideSystem.GetRideResInfo((uint)rideInfo.iRideID);
                    iconBox.gameObject.transform.parent.FindChild("Lock").gameObject.SetActive(false);
                }
                else if (i < m_RideSystem.GetRideGlobalInfo().m_iCurMaxRideCOunt)
                {
                    iconBox.gameObject.transform.parent.FindChild("Lock").gameObject.SetActive(false);
                }
                else
                {
                    iconBox.gameObject.transform.parent.FindChild("Lock").gameObject.SetActive(true);
                }
                // An icon is drawn only when the ride's resource info exists. Otherwise it is
                // cleared like an empty slot, including being made NonSelectable.
                if (rideResInfo != null)
                {
                    string strImageFile = rideResInfo.m_strIconFile;
                    iconBox.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, strImageFile);
                    iconBox.SetRideLevel(rideInfo.iCarryLevel);

                    if (rideInfo.bColor > (int)SchemeColor.SCHEME_COLOR_WHITE)
                    {
                        iconBox.SetIconQualityColor(rideInfo.bColor);
                    }
                    else
                    {
                        iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
                        iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
                    }

                    if (rideInfo.ullRideGID == m_RideSystem.GetMajorRideGID())
                    {
                        iconBox.SetRideState(1);
                    }
                    else if (rideInfo.IsBreeding())
                    {
                        iconBox.SetRideState(2);
                    }
                    else
                    {
                        iconBox.SetRideState(0);
                    }
                    // Dots go to the first matching case, in order. A non-breeding ride stronger
                    // than the major ride gets the arrow and a dot (for example 1200 against
                    // 1000). A bred ride gets a dot on tab 0, and a trainable ride gets one on tab
                    // 4. Without a major ride the first case never applies.
                    if (!rideInfo.IsBreeding() && majorRideInfo != null && rideInfo.iNakeFight > majorRideInfo.iNakeFight)
                    {
                        iconBox.SetRideArrow(true);
                        UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                    }
                    else if (m_iCurSubpannelIdx == 0 && rideInfo.IsBreeded())
                    {
                        UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                    }
                    else if (m_iCurSubpannelIdx == 4 && m_RideSystem.CanXiLianNow(rideInfo))
                    {
                        UI_Utl.ShowRedPoint(iconBox.gameObject, true, 10f, 13f);
                    }
                    else
                    {
                        iconBox.SetRideArrow(false);
                        UI_Utl.ShowRedPoint(iconBox.gameObject, false, 10f, 13f);
                    }
                }
                else
                {
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsImage_Layer, false);
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
                    UI_Utl.ShowRedPoint(iconBox.gameObject, false, 10f, 13f);
                    iconBox.SetRideState(0);
                    iconBox.SetRideArrow(false);
                    iconBox.SelectionType = EnmuIconSelectionType.NonSelectable;
                    iconBox.SetRideLevel(-1);
                    Transform t = iconBox.transform.FindChild("JiaoBiao");
                    t.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Saves the old slot first, since OnClickMount reads it. A slot outside the ride list
        /// leaves the selection at -1 and changes neither the frames nor the stored GID. A valid
        /// slot moves the "Kuang" frame to that icon and updates the mount button dot.
        /// </summary>
        protected void _SetSelectedRide(int nSlot)
        {
            if (m_RideSystem == null)
            {
                return;
            }

            m_nLastSelectedRideSlot = m_nSelectedRideSlot;
            m_nSelectedRideSlot = -1;
            if (nSlot >= 0 && nSlot < m_RideSystem.GetRideCount())
            {
                m_nSelectedRideSlot = nSlot;
                RideInfo rideInfo = _GetSelectedRideInfo();
                m_nSelectedRideGID = rideInfo.ullRideGID;
                for (int i = 0; i < m_RideIcons.Length; ++i)
                {
                    m_RideIcons[i].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
                }
                m_RideIcons[m_nSelectedRideSlot].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(true);
                // The mount button gets a red dot when the selected ride is stronger than the
                // major ride, if one is set, and not breeding.
                RideInfo majorRide = m_RideSystem.GetMajorRideInfo();
                if (majorRide != null && rideInfo.iNakeFight > majorRide.iNakeFight && !rideInfo.IsBreeding())
                {
                    UI_Utl.ShowRedPoint(m_MountButton.gameObject, true, 10f, 13f);
                }
                else
                {
                    UI_Utl.ShowRedPoint(m_MountButton.gameObject, false, 10f, 13f);
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or when the stored slot lies past the end of a
        /// shrunken ride list.
        /// </summary>
        protected RideInfo _GetSelectedRideInfo()
        {
            if (m_RideSystem != null)
            {
                int count = m_RideSystem.GetRideCount();
                if (m_nSelectedRideSlot >= 0 && m_nSelectedRideSlot < count)
                {
                    return m_RideSystem.GetRideInfo(m_nSelectedRideSlot);
                }
            }
            return null;
        }

        /// <summary>
        /// The equipment area shows only when the stored GID is the major ride's. The current tab's
        /// panel must already be loaded because it is updated unconditionally.
        /// </summary>
        protected void _UpdateRideInfoUI()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            m_RideEquip.ShowHideEquip(m_nSelectedRideGID == m_RideSystem.GetMajorRideGID());
            _UpdateRideAvatar();
            _UpdateButtons();

            m_RideSubPanellist[m_iCurSubpannelIdx].UpdateSubPanel(_GetSelectedRideInfo());
        }

        protected void _UpdateRideAvatar()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            RideInfo rideInfo = _GetSelectedRideInfo();

            m_RideEquip.UpdateRideAvatar(rideInfo);
        }

        /// <summary>
        /// Free needs a selection. Mount is disabled and greyed when the selected ride is already
        /// the major ride, and its label is set to the same text in every case.
        /// </summary>
        protected void _UpdateButtons()
        {
            if (m_RideSystem == null)
            {
                return;
            }

            RideInfo rideInfo = _GetSelectedRideInfo();
            m_FreeButton.interactable = (rideInfo != null);
            if (rideInfo != null && rideInfo.ullRideGID == m_RideSystem.GetMajorRideGID())
            {
                m_MountButton.interactable = false;
                UI_Utl.SetButtonGrey(m_MountButton.gameObject, true);
            }
            else
            {
                m_MountButton.interactable = true;
                UI_Utl.SetButtonGrey(m_MountButton.gameObject, false);
            }

            m_MountButtonText.text = m_strButtonStandyText;
        }

        /// <summary>
        /// A rejected click does not move the stored time, so repeated fast clicks do not extend
        /// the wait. Example: accepted at 10.0, rejected at 10.3 with a hint, and accepted again at
        /// 10.5.
        /// </summary>
        protected bool _TestButtonClickInterval()
        {
            float curTime = Time.time;
            float deltaTime = curTime - m_fLastClickButtonTime;
            if (deltaTime >= m_fClickButtonInterval)
            {
                m_fLastClickButtonTime = curTime;
                return true;
            }

            IGameTextManager pGameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (pGameTextMgr != null)
            {
                pGameTextMgr.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
            }

            return false;
        }

        /// <summary>
        /// Fired by the ride system when the major ride changes. The prompt chosen by the last
        /// OnClickMount is shown first, and OK leads to the matching GoInherit handler with the
        /// previous ride. Then the new major ride's slot is selected and the buttons are refreshed.
        /// </summary>
        public void _OnChangeMajorRide(ulong rideGID)
        {
            if (LastselectedRideInfo != null)
            {

                switch (hintstring)
                {
                    case 320059:
                        string gotext = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_PROPERTY_INHERIT_1);

                        UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, gotext, true, GoInherit2, LastselectedRideInfo);
                        break;
                    case 320057:
                        string goinherittext0 = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_PROPERTY_INHERIT_3);
                        UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, goinherittext0, true, GoInherit0, LastselectedRideInfo);
                        break;
                    case 320058:
                        string goinherittext = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_PROPERTY_INHERIT_2);
                        UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, goinherittext, true, GoInherit1, LastselectedRideInfo);
                        break;
                    default:
                        break;
                }
            }
            _UpdateRideSlot();
            _UpdateButtons();
        }

        public void _OnChangeRideState(ERideState rideState)
        {
            _UpdateButtons();
        }
        /// <summary>
        /// Only a selection that now lies past the end is moved, to the last slot. Example: slot 4
        /// selected and 3 rides left gives slot 2. With an empty list the old frame is hidden, if
        /// its slot is within the six icons, and the selection becomes -1.
        /// </summary>
        public void _OnUpdateRideInfo(List<RideInfo> rideInfos)
        {
            int count = rideInfos.Count;
            if (m_nSelectedRideSlot >= count)
            {
                int slot = count - 1;
                if (slot >= 0)
                {
                    m_RideIcons[slot].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(true);
                }
                else
                {
                    if (m_nSelectedRideSlot < m_nMaxRideSlots)
                    {
                        m_RideIcons[m_nSelectedRideSlot].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
                    }
                }
                _SetSelectedRide(slot);
            }

            _UpdateRideInfoUI();
        }

        /// <summary>
        /// With no ride selected no panel is updated now. Only the visible panel is updated now; every loaded panel is
        /// marked dirty so hidden ones can refresh when shown.
        /// </summary>
        public void _OnUpdateSingeRideInfo(RideInfo rideInfo)
        {
            // The match is by GID, not by slot, so an update for another ride never redraws the
            // visible panel.
            RideInfo selected = _GetSelectedRideInfo();
            if (selected != null && rideInfo.ullRideGID == selected.ullRideGID)
            {
                m_RideSubPanellist[m_iCurSubpannelIdx].UpdateSubPanel(rideInfo);
            }

            // The visible panel is marked dirty too, along with every loaded hidden one.
            for (int i = 0; i < m_RideSubPanellist.Length; i++)
            {
                if (m_RideSubPanellist[i] != null)
                {
                    m_RideSubPanellist[i].isDirty = true;
                }
            }
        }
    }

}
