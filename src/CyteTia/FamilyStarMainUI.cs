/*
 * Three Unity UI behaviours for family and inventory screens. FamilyStarMainUI hosts two tabbed
 * sub-windows, equipment and help-members, and instantiates each prefab under m_SubWindowsRoot the
 * first time its tab is toggled, caching it by UIID. It refreshes the red dots on both toggles and
 * the family main UI whenever the family system raises its star-info event or the server confirms
 * an added equipment. TabControl swaps the bag, hero and ride panels and hides the ride tab when
 * there are no rides. ApplyListItem shows one join applicant and, after a confirmation box, sends
 * accept or refuse and drops the row.
 */
using System;
using System.Collections.Generic;
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 家族穿戴装备界面
    /// </summary>
    public class FamilyStarMainUI : MonoBehaviour
    {

        /* 按钮 */
        public Toggle FamilyMyEquipment;            //装备
        public Toggle FamilyHelpMem;                //帮助

        public GameObject m_SubWindowsRoot;
        /// <summary>
        /// Tab to open on Start: 0 selects the equipment tab, any other value the help tab; the
        /// public open methods set it to 1.
        /// </summary>
        public byte m_SelectWindow = 0;                 

        /// <summary>
        /// Sub-window objects keyed by (int)UIID; an entry is added once per id and never
        /// re-attached.
        /// </summary>
        private Dictionary<int, GameObject> m_DicSubWindow = new Dictionary<int, GameObject>();


        #region System Callback
        /// <summary>
        /// Subscribes in Awake, before Start runs, so a star-info update that arrives during
        /// startup still refreshes the red dots; OnDestroy removes the same handler.
        /// </summary>
        private void Awake()
        {
            IFamilySys sys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if(sys != null)
            {
                sys.eventFamilyStarInfoUpdate += OnUpdateRedPoint;
            }
        }

        /// <summary>
        /// Tears down in order: drop the event and network handlers, ask for fresh base info,
        /// destroy the cached sub-windows, then ask the UI system to destroy this panel.
        /// </summary>
        private void OnDestroy()
        {
            IFamilySys sys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (sys != null)
            {
                sys.eventFamilyStarInfoUpdate -= OnUpdateRedPoint;
            }

            NetworkSys netsys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (netsys != null)
            {
                netsys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ADD_FAMILY_STAR_EQUIP, OnPushEquipResponse, eYlmConnectorType.GameSvr);
            }

            FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();

            if (m_DicSubWindow != null)
            {
                foreach(var item in m_DicSubWindow)
                {
                    if(item.Value != null)
                    {
                        Destroy(item.Value);
                    }
                }
                m_DicSubWindow.Clear();
                // Nulling the dictionary means ClickEquipIcon and OnBagRefresh must not be called
                // after destruction.
                m_DicSubWindow = null;
            }
               
            FamilyMyEquipment = null;
            FamilyHelpMem = null;
            OnClosePanel();
        }

        /// <summary>
        /// Requests base info, opens the tab chosen by m_SelectWindow, registers for add-equip
        /// responses and paints the red dots once.
        /// </summary>
        private void Start()
        {
            FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();
            if (m_SelectWindow == 0)
            {
                if (FamilyMyEquipment != null)
                {
                    // Setting isOn to a value it already holds raises no change event, so an
                    // already-on toggle gets its handler called directly to attach and show its
                    // sub-window.
                    if (FamilyMyEquipment.isOn)
                    {
                        OnMyEquipToggleChanged(true);
                    }
                    else
                    {
                        FamilyMyEquipment.isOn = true;
                    }
                }
            }
            else {
                if (FamilyHelpMem != null)
                {
                    if (FamilyHelpMem.isOn)
                    {
                        OnHelpMemToggleChanged(true);
                    }
                    else {
                        FamilyHelpMem.isOn = true;
                    }
                }
            }

            NetworkSys netsys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (netsys != null)
            {
                netsys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ADD_FAMILY_STAR_EQUIP, OnPushEquipResponse, eYlmConnectorType.GameSvr);
            }

            OnUpdateRedPoint();
        }

        /// <summary>
        /// Failed responses leave the red dots untouched; any success, whatever the message
        /// content, triggers a full refresh.
        /// </summary>
        private void OnPushEquipResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            OnUpdateRedPoint();
        }

        #endregion

        /// <summary>
        /// Each toggle's dot is driven by its own family-system query: help points for the help
        /// tab, the equipment check for the equipment tab. Does nothing when the family system is
        /// missing.
        /// </summary>
        public void OnUpdateRedPoint()
        {
            IFamilySys sys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (sys == null)
            {
                return;
            }

            if (sys.FamilyStarIsHasHelpPoint())
            {
                if (FamilyHelpMem != null)
                {
                    UI_Utl.ShowRedPoint(FamilyHelpMem.gameObject, true, 10.0f, 13.0f);
                }
            }
            else {
                if (FamilyHelpMem != null)
                {
                    UI_Utl.ShowRedPoint(FamilyHelpMem.gameObject, false, 10.0f, 13.0f);
                }
            }

            if (sys.FamilyStarNeedShowRedPoint())
            {
                if (FamilyMyEquipment != null)
                {
                    UI_Utl.ShowRedPoint(FamilyMyEquipment.gameObject, true, 10.0f, 13.0f);
                }
            }
            else {
                if (FamilyMyEquipment != null)
                {
                    UI_Utl.ShowRedPoint(FamilyMyEquipment.gameObject, false, 10.0f, 13.0f);
                }
            }

            // The family main UI is refreshed as well, so its own display follows the same star
            // state.
            FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
            if (mainUI != null)
            {
                mainUI.UpdateUI();
            }
        }

        /// <summary>
        /// Switches to the help tab, using the same already-on rule as Start.
        /// </summary>
        public void OnOpenHelpMemUI()
        {
            m_SelectWindow = 1;
            if (FamilyHelpMem != null)
            {
                if (FamilyHelpMem.isOn)
                {
                    OnHelpMemToggleChanged(true);
                }
                else {
                    FamilyHelpMem.isOn = true;
                }
            }
        }

        /// <summary>
        /// Opens the help tab and then searches family members by the clicked player's name.
        /// </summary>
        public void OnClickHelpHyperLink(uint playerGid,string PlayerName,int itemID)
        {
            m_SelectWindow = 1;
            if (FamilyHelpMem != null)
            {
                if (FamilyHelpMem.isOn)
                {
                    OnHelpMemToggleChanged(true);
                }
                else
                {
                    FamilyHelpMem.isOn = true;
                }
            }

            FamilyMsgSender.ReqSearchFamilyStarMem(PlayerName);
        }

        public void OnMyEquipToggleChanged(bool check)
        {
            OnTabChanged(UIID.UIID_FamilyMyEquip, check);
        }
        
        public void OnHelpMemToggleChanged(bool check)
        {
            OnTabChanged(UIID.UIID_FamilyHelpMem, check);
        }

        /// <summary>
        /// Maps each of the two tab ids to its prefab; no path is set for any other id.
        /// </summary>
        private string GetObjPrefabPath(UIID id)
        {
            string objPath = string.Empty;

            switch (id)
            {
                case UIID.UIID_FamilyMyEquip:
                    {
                        objPath = "Resources/UI/Prefabs/Family/FamilyMainUI/FamilyMyEquip.prefab";
                        break;
                    }
                case UIID.UIID_FamilyHelpMem:
                    {
                        objPath = "Resources/UI/Prefabs/Family/FamilyMainUI/FamilyHelpMemUI.prefab";
                        break;
                    }
            }
            return objPath;
        }

        /// <summary>
        /// On first use for an id, attaches the prefab and stores whatever object the attach
        /// callback has set by the time Add runs; later calls only toggle the stored object's
        /// active state, and a stored null is skipped.
        /// </summary>
        private void OnTabChanged(UIID uid, bool check)
        {
            GameObject goID = null;
            if (!m_DicSubWindow.TryGetValue((int)uid, out goID))
            {
                UI_Utl.AttachPrefabToUIObj(GetObjPrefabPath(uid), m_SubWindowsRoot, (GameObject attachedObj) =>
                {
                    if (attachedObj != null)
                    {
                        goID = attachedObj;
                    }
                });
                m_DicSubWindow.Add((int)uid, goID);
            }

            if (goID != null)
            {
                goID.SetActive(check);
            }
        }

        /// <summary>
        /// Removes the whole FamilyStarMainUI through the UI system; OnDestroy also calls this.
        /// </summary>
        public void OnClosePanel()
        {
            IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_FamilyStarMainUI);
            }
        }

        /// <summary>
        /// Forwards an icon click to the equipment sub-window only if that tab has been opened and
        /// carries a FamilyEquipStar; otherwise the click is ignored.
        /// </summary>
        public void ClickEquipIcon(IconBox iconBox)
        {
            GameObject goEquipObj = null;
            if (m_DicSubWindow.TryGetValue((int)UIID.UIID_FamilyMyEquip, out goEquipObj))
            {
                FamilyEquipStar equipStar = goEquipObj.GetComponent<FamilyEquipStar>();
                if(equipStar != null)
                {
                    equipStar.ClickEquipIcon(iconBox);
                }
            }
        }

        /// <summary>
        /// Same forwarding rule as ClickEquipIcon, for bag refreshes.
        /// </summary>
        public void OnBagRefresh()
        {
            GameObject goEquipObj = null;
            if (m_DicSubWindow.TryGetValue((int)UIID.UIID_FamilyMyEquip, out goEquipObj))
            {
                FamilyEquipStar equipStar = goEquipObj.GetComponent<FamilyEquipStar>();
                if (equipStar != null)
                {
                    equipStar.OnBagRefresh();
                }
            }
        }
    }
}

/// <summary>
/// Three-way tab switcher: each OnClick method activates one panel and hides the other two, and
/// each OnSelect method drives its toggle programmatically.
/// </summary>
public class TabControl : MonoBehaviour
{
    public GameObject m_objBag;
    public GameObject m_objHero;
    public GameObject m_objRide;

    public UnityEngine.UI.Toggle m_toggleHero;
    public UnityEngine.UI.Toggle m_toggleBag;
    public UnityEngine.UI.Toggle m_toggleRide;     
    
    /// <summary>
    /// The ride tab is shown only when the ride system reports at least one ride, e.g. a count of 0
    /// hides it and 2 shows it; if the system or toggle is missing the toggle keeps its prefab
    /// state.
    /// </summary>
    void Start()
    {
        CyteTia.IRideSystem system = (CyteTia.IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
        if (system != null)
        {
            if(m_toggleRide != null)
            {
                bool needShow = false;
                int iCount = system.GetRideCount();   
                if (iCount > 0)
                {
                    needShow = true;         
                }

                m_toggleRide.gameObject.SetActive(needShow);
            }
        }
    }

    void OnDestroy()
    {
        m_objBag = null;
        m_objHero = null;
        m_objRide = null;

        m_toggleBag = null;
        m_toggleHero = null;
        m_toggleRide = null;
    }

    /// <summary>
    /// Turns the toggle off and then on instead of just setting it on, so a toggle already on is
    /// not left with a no-op assignment.
    /// </summary>
    public void OnSelectBagTable()
    {
        m_toggleBag.isOn = false;
        m_toggleBag.isOn = true;
    }

    public void OnSelectEquipTable()
    {
        m_toggleHero.isOn = false;
        m_toggleHero.isOn = true;
    }

    public void OnSelectRideTable()
    {
        m_toggleRide.isOn = false;
        m_toggleRide.isOn = true;
    }

    /// <summary>
    /// Each OnClick method sets all three panels, so exactly one panel is active afterwards
    /// whatever the earlier state.
    /// </summary>
    public void OnClickHeroTab()
    {
        m_objBag.SetActive(false);
        m_objHero.SetActive(true);
        m_objRide.SetActive(false);
    }

    public void OnClickBagTab()
    {
        m_objBag.SetActive(true);
        m_objHero.SetActive(false);
        m_objRide.SetActive(false);
    }

    public void OnClickRideTab()
    {
        m_objBag.SetActive(false);
        m_objHero.SetActive(false);
        m_objRide.SetActive(true);
    }
}

/// <summary>
/// Scroll-list row for one join applicant; m_Data must hold a RecruitPlayerInfo, since every method
/// casts it directly.
/// </summary>
public class ApplyListItem : DynamicScrollItem
{

    /* 名字 */
    public UnityEngine.UI.Text m_NameText;

    /* 等级 */
    public UnityEngine.UI.Text m_LevelText;

    /* 性别 */
    public UnityEngine.UI.Text m_SexText;

    /* 职业 */
    public UnityEngine.UI.Text m_JobText;

    /* 上线时间 */
    public UnityEngine.UI.Text m_OnlineText;

    /// <summary>
    /// Fills each assigned text field from the applicant; unassigned fields are skipped.
    /// </summary>
    public override void SetContent()
    {
        CyteTia.RecruitPlayerInfo recruitPlayer = (CyteTia.RecruitPlayerInfo)m_Data;
        if (m_NameText != null)
        {
            m_NameText.text = recruitPlayer.szRoleName;
        }
        if (m_LevelText != null)
        {
            m_LevelText.text = recruitPlayer.iLevel.ToString();
        }
        if (m_SexText != null)
        {
            // Only the male value gets the male label; any other gender value shows the female
            // label.
            m_SexText.text = (recruitPlayer.eGender == net.ENMGender.ENM_GENDER_MALE) ? "男" : "女";
        }
        if (m_JobText != null)
        {
            m_JobText.text = CyteTia.ActorUtility.GetJobNameByWeaponType((byte)recruitPlayer.eJob);
        }
        if (m_OnlineText != null)
        {
            // Only the online value shows the online label; every other status shows offline.
            m_OnlineText.text = (recruitPlayer.eOnlineStat == net.ENMOnlineStat.ENM_ONLINE_STAT_ONLINE) ? "在線" : "離線";
        }
    }

    /// <summary>
    /// Asks for confirmation first; the applicant's role ID is passed as the callback parameter, so
    /// the request is sent only when the player confirms.
    /// </summary>
    public void OnClickAgreeButton()
    {
        CyteTia.IUISys system = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
        CyteTia.RecruitPlayerInfo recruitPlayer = (CyteTia.RecruitPlayerInfo)m_Data;
        if (system != null)
        {
            system.NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL,
            "您確定批准" + recruitPlayer.szRoleName + "加入家族嗎？",
            false,
            new CyteTia.MessageboxCallBack(_AgreeCallback), recruitPlayer.ullRoleID, null);
        }
    }

    /// <summary>
    /// Receives the boxed role ID given to NotifyMessage and unboxes it as UInt64, then sends the
    /// accept answer.
    /// </summary>
    void _AgreeCallback(object para)
    {
        CyteTia.FamilyMsgSender.RequestAnswerJoinFamily(net.EnmAnswerJoinFamily.ENM_ANSWER_JOIN_FAMILY_ACCEPT, (UInt64)para);
        CyteTia.FamilyManagePanelUI ui = CyteTia.FamilyManagePanelUI.GetFamilyManagePanelUI();
        if (ui != null && ui.ApplyScrollContent != null)
        {
            // Builds a bare RecruitPlayerInfo holding only the role ID for Remove; whether it
            // matches the shown row depends on how ApplyScrollContent compares items.
            CyteTia.RecruitPlayerInfo recruitPlayerInfo = new CyteTia.RecruitPlayerInfo();
            recruitPlayerInfo.ullRoleID = (UInt64)para;
            ui.ApplyScrollContent.Remove(recruitPlayerInfo);
        }
    }

    /// <summary>
    /// Refuse path, mirroring OnClickAgreeButton with a refusal prompt.
    /// </summary>
    public void OnCLickDisagreeButton()
    {
        CyteTia.IUISys system = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
        CyteTia.RecruitPlayerInfo recruitPlayer = (CyteTia.RecruitPlayerInfo)m_Data;
        if (system != null)
        {
            system.NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL,
            "您確定拒絕" + recruitPlayer.szRoleName + "加入家族嗎？",
            false,
            new CyteTia.MessageboxCallBack(_DisagreeCallback), recruitPlayer.ullRoleID, null);
        }
    }

    /// <summary>
    /// Sends the refuse answer and removes the row the same way as the accept callback.
    /// </summary>
    void _DisagreeCallback(object para)
    {
        CyteTia.FamilyMsgSender.RequestAnswerJoinFamily(net.EnmAnswerJoinFamily.ENM_ANSWER_JOIN_FAMILY_REFUSE, (UInt64)para);
        CyteTia.FamilyManagePanelUI ui = CyteTia.FamilyManagePanelUI.GetFamilyManagePanelUI();
        if (ui != null && ui.ApplyScrollContent != null)
        {
            CyteTia.RecruitPlayerInfo recruitPlayerInfo = new CyteTia.RecruitPlayerInfo();
            recruitPlayerInfo.ullRoleID = (UInt64)para;
            ui.ApplyScrollContent.Remove(recruitPlayerInfo);
        }
    }
}
