/*
 * Runs the command panel of the map UI while the map is in a war command state. Initiate reads the
 * map state and commander status from the command system, binds the Map component, and fills the
 * info panel with a description and the attack, gather and defence flags on the small map. For
 * commanders it also requests the family or member list, and UpdateCmdFamilyList or
 * UpdateCmdMemberList rebuild the grid of toggles from that data. A command type toggle arms the
 * minimap, and ReleaseCountryWarCommand then sends the clicked position, in hundredths, for the
 * selected families or members.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;

using UnityEngine.UI;
using net;

namespace CyteTia
{
    /// <summary>
    /// GetCmdUI finds this component on the child named "Zhihui" of the map UI, so it must stay on
    /// that object.
    /// </summary>
    public class MapCmd : MonoBehaviour
    {
        /// <summary>
        /// One flag image per command type. UpdateCmdFlag(float, float, type) moves the image under
        /// the small map image and positions it there, so its parent changes once it is first
        /// shown.
        /// </summary>
        public Image m_imgAttackCmd;
        public Image m_imgGatherCmd;
        public Image m_imgDefenceCmd;

        public GameObject m_GoCmdBtn;
        public GameObject m_GoInfoBtn;

        /// <summary>
        /// The command and info toggles act as two tabs. OnCmdToggleChanged and OnInfoToggleChanged
        /// show one panel and hide the other.
        /// </summary>
        public Toggle m_CmdToggle;
        public Toggle m_InfoToggle;

        /// <summary>
        /// Holds the command type toggles. UpdateInfoPanel shows it only when the local player is a
        /// commander.
        /// </summary>
        public GameObject m_CmdToggleGroup;

        /// <summary>
        /// IsSettingCmd reports whether this panel is active in the hierarchy.
        /// </summary>
        public GameObject m_GoCmdPanel;
        public Text m_DescText;
        /// <summary>
        /// Select-all toggle. While it is on, ReleaseCountryWarCommand targets every listed family,
        /// or sends the all-members request in city war. Its handler pushes its state down to every
        /// item unless bQJTJToggleDo is false.
        /// </summary>
        public Toggle m_QJTJToggle;
        public Toggle m_AttackToggle;
        public Toggle m_GatherToggle;
        public Toggle m_DefenseToggle;

        public GameObject m_CmdPanelMemberTitle;
        /// <summary>
        /// Grid that UpdateCmdFamilyList fills with family items named "MemberItem" plus their
        /// index. Lookups by name in SetAllCmdFamilyState and ReleaseCountryWarCommand depend on
        /// that naming.
        /// </summary>
        public GameObject m_CmdPanelMemListGridGo;
        //帝国战的指挥中心
        public GameObject m_CmdPanelFamilyMemberGo;
        /// <summary>
        /// IsNoMemeberToggleStateOn checks this object's active state to choose which list to
        /// inspect.
        /// </summary>
        public GameObject m_CmdPanelFamilyListGridGo;

        public GameObject m_FamilyListGO;
        public GameObject m_MemberListGO;
        /// <summary>
        /// Template for member items. It stays as a child of the member list, and clearing,
        /// checking and collecting code skips it explicitly, so it must not be destroyed or renamed
        /// to "MemberItem" plus a number.
        /// </summary>
        public GameObject m_MemberItemGO;

        /// <summary>
        /// Set by the attack, gather and defence toggle handlers. While it is ENM_WAR_COMMAND_NONE,
        /// ReleaseCountryWarCommand sends nothing.
        /// </summary>
        public ENMWarCommandType m_CommandType;

        /// <summary>
        /// Read from the command system in Initiate. It decides which list is requested, what
        /// description is shown, and which request path ReleaseCountryWarCommand takes.
        /// </summary>
        public ENMMapStat m_EnmWarType = ENMMapStat.Normal;

        /// <summary>
        /// Bound in Initiate from the map UI root. Several handlers dereference it or its members
        /// without a check, so they assume Initiate found the Map component.
        /// </summary>
        public Map m_MapComponent;

        /// <summary>
        /// Channels are divided by 255 to get Unity's 0 to 1 range. For example, 223/255 is about
        /// 0.875. GetColorByCmdType falls back to this colour for any type other than the three
        /// commands.
        /// </summary>
        private static readonly Color m_DefaultColor = new Color(223.0f / 255, 194.0f / 255, 177.0f / 255);
        private static readonly Color m_AttackColor = new Color(255.0f / 255, 0.0f, 0.0f / 255); //红
        private static readonly Color m_GatherColor = new Color(255.0f / 255, 192.0f / 255, 0.0f / 255); //黄
        private static readonly Color m_DefenseColor = new Color(21.0f / 255, 230.0f / 255, 255.0f / 255); //蓝
        /// <summary>
        /// Removing the handler before adding it keeps at most one subscription of this delegate,
        /// even if it was already registered.
        /// </summary>
        void Start()
        {
            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            if (emperorSys != null)
            {
                emperorSys.m_OnEmperorBattleEnd -= OnEmperorBattleEnd;
                emperorSys.m_OnEmperorBattleEnd += OnEmperorBattleEnd;
            }
        }
        /// <summary>
        /// Unsubscribing here stops the emperor system from invoking a handler on a destroyed
        /// object. The inspector references are then cleared.
        /// </summary>
        void OnDestroy()
        {
            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            if (emperorSys != null)
            {
                emperorSys.m_OnEmperorBattleEnd -= OnEmperorBattleEnd;
            }
            m_imgAttackCmd = null;
            m_imgGatherCmd = null;
            m_imgDefenceCmd = null;
            m_GoCmdBtn = null;
            m_GoInfoBtn = null;
            m_CmdToggle = null;
            m_InfoToggle = null;
            m_CmdToggleGroup = null;
            m_GoCmdPanel = null;
            m_DescText = null;
            m_QJTJToggle = null;
            m_AttackToggle = null;
            m_GatherToggle = null;
            m_DefenseToggle = null;
            m_CmdPanelMemberTitle = null;
            m_CmdPanelMemListGridGo = null;
            m_CmdPanelFamilyMemberGo = null;
            m_CmdPanelFamilyListGridGo = null;
            m_FamilyListGO = null;
            m_MemberListGO = null;
            m_MemberItemGO = null;
        }

        /// <summary>
        /// Setting isOn fires the toggle's onValueChanged listeners as a user click would, so the
        /// view switches to the info tab when the battle ends.
        /// </summary>
        protected void OnEmperorBattleEnd()
        {
            m_InfoToggle.isOn = true;
        }
        /// <summary>
        /// Returns null when the map UI is not open, when it has no child named "Zhihui", or when
        /// that child carries no MapCmd.
        /// </summary>
        public static MapCmd GetCmdUI()
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            GameObject mapUIUI = kUISys.GetUI(UIID.UIID_MapUI);
            if (mapUIUI != null)
            {
                Transform TmpCmdTrans = mapUIUI.transform.Find("Zhihui");
                if (TmpCmdTrans != null)
                {
                    return TmpCmdTrans.GetComponent<MapCmd>();
                }
            }
            return null;
        }

        /// <summary>
        /// If the map UI or its Map component is missing, only m_EnmWarType is updated and nothing
        /// is drawn. Non-commanders get only the info panel and the map menu. Commanders also get
        /// the command panel reset and a list request.
        /// </summary>
        public void Initiate(EnmOpenMapCmdType eType)
        {
            ICmdSys pSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;

            m_EnmWarType = pSys.GetEnmMapStat();

            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            GameObject mapUIUI = kUISys.GetUI(UIID.UIID_MapUI);
            if (mapUIUI != null)
            {
                m_MapComponent = mapUIUI.GetComponent<Map>();
                if (m_MapComponent == null)
                {
                    return;
                }

                UpdateInfoPanel();

                if (pSys.IsCommander())
                {
                    UpdateCmdPanel(eType);
                }
                else
                {
                    m_MapComponent.m_objMapMemu.SetActive(true);
                }

            }

        }

        /// <summary>
        /// Resets the command type toggles and select-all so no command stays armed from an earlier
        /// opening. It then selects the tab named by eType. Nothing comes back here: the grids are
        /// rebuilt only when UpdateCmdFamilyList or UpdateCmdMemberList is called with response
        /// data.
        /// </summary>
        public void UpdateCmdPanel(EnmOpenMapCmdType eType)
        {
            m_AttackToggle.isOn = false;
            m_GatherToggle.isOn = false;
            m_DefenseToggle.isOn = false;

            m_QJTJToggle.isOn = false;

            if (eType == EnmOpenMapCmdType.OpenMapInfo)
            {
                m_InfoToggle.isOn = true;
            }
            else
            {
                m_CmdToggle.isOn = true;
            }


            ICmdSys pSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            if (pSys != null)
            {
                // Country war and emperor war both request the family list, and city war requests
                // the member list. In the Normal state no request is made.
                if (m_EnmWarType == ENMMapStat.CountryWarCommand)
                {
                    pSys.OnReqFamilyListInfo();
                }
                else if (m_EnmWarType == ENMMapStat.EmperorWarCommand)
                {
                    pSys.OnReqFamilyListInfo();
                }
                else if (m_EnmWarType == ENMMapStat.CityWarCommand)
                {
                    pSys.RequestCWMemberList();
                }
            }
        }

        /// <summary>
        /// Works in three steps: set the description for the war type, draw the command flags, then
        /// hide the command panel so the info view is what shows. The description step is skipped
        /// if any of the four services or the country war object is null, but the flag and hide
        /// steps still run.
        /// </summary>
        public void UpdateInfoPanel()
        {
            ICmdSys pSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            IGameTextManager pGameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            ICountrySys pCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            // pCountrySys is used before the null checks below, so the country system service must
            // exist.
            CountryWar pCountryWar = pCountrySys.GetCountryWar();
            ITimerManager pTimeManager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            if (pSys != null && pGameTextManager != null && pCountryWar != null && pTimeManager != null)
            {
                // m_DescText is only assigned when GetGameText returns true. If the text is
                // missing, the previous description stays on screen.
                string szDesc = string.Empty;
                if (m_EnmWarType == ENMMapStat.CountryWarCommand)
                {
                    SceneActor pHero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                    if (pHero != null)
                    {
                        EnmWarIdentity eWarIdentity = EnmWarIdentity.None;
                        // The identity comes from the hero's country byte attribute. The
                        // own-country war map is checked first and the ally war map second.
                        // Outside both, the identity stays None and the description is left
                        // unchanged.
                        if (pCountryWar.InCountryWarMap())
                        {
                            eWarIdentity = pCountryWar.GetCountryWarIdentityByCountryID(pHero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), EnmCountryWarType.MyCountryWar);
                        }
                        else if (pCountryWar.InAllyCountryWarMap())
                        {
                            eWarIdentity = pCountryWar.GetCountryWarIdentityByCountryID(pHero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), EnmCountryWarType.AllyCountryWar);
                        }
                        // Attack and AttackAlly share the attack description, and Defence and
                        // DefenceAlly share the defence one.
                        if (eWarIdentity == EnmWarIdentity.Attack || eWarIdentity == EnmWarIdentity.AttackAlly)
                        {
                            if (pGameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_DESC_ATTACK, out szDesc))
                            {
                                m_DescText.text = szDesc;
                            }
                        }
                        else if (eWarIdentity == EnmWarIdentity.Defence || eWarIdentity == EnmWarIdentity.DefenceAlly)
                        {
                            if (pGameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_DESC_DEFENCE, out szDesc))
                            {
                                m_DescText.text = szDesc;
                            }
                        }
                    }
                }
                else if (m_EnmWarType == ENMMapStat.EmperorWarCommand)
                {
                    IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
                    if (emperorSys != null)
                    {
                        m_DescText.text = emperorSys.cmdHintInfo;
                    }
                }
                else if (m_EnmWarType == ENMMapStat.CityWarCommand)
                {
                    // City war does not set text here. It asks the command system for city war
                    // info instead.
                    pSys.RequestCityWarInfo();
                }
            }

            if (m_EnmWarType != ENMMapStat.Normal)
            {
                if (pSys != null)
                {
                    // A commander sees a flag for every entry in the command dictionary. Any other
                    // player sees only the command given to their own family, and the type toggles
                    // are hidden.
                    if (pSys.IsCommander())
                    {
                        m_CmdToggleGroup.SetActive(true);
                        Dictionary<ENMWarCommandType, CmdInfo> ht = pSys.GetCmdInfo();
                        if (ht != null)
                        {
                            List<ENMWarCommandType> keys = new List<ENMWarCommandType>(ht.Keys);
                            for (int i = 0; i < keys.Count; ++i)
                            {
                                ENMWarCommandType type = keys[i];
                                UpdateCmdFlag(type, ht[keys[i]].CmdPosX, ht[keys[i]].CmdPosZ);
                            }
                        }
                    }
                    else
                    {
                        m_CmdToggleGroup.SetActive(false);
                        CmdInfo kInfo = pSys.GetMyFamilyCmdInfo();
                        if (kInfo != null)
                        {
                            // CmdID is cast straight to the command enum. A value of
                            // ENM_WAR_COMMAND_NONE is ignored by the private UpdateCmdFlag
                            // overload.
                            UpdateCmdFlag((ENMWarCommandType)kInfo.CmdID, kInfo.CmdPosX, kInfo.CmdPosZ);
                        }
                    }
                }
            }

            if (m_GoCmdPanel != null)
            {
                m_GoCmdPanel.SetActive(false);
            }
        }

        /// <summary>
        /// Positions arrive in hundredths of a world unit. For example, 12345 becomes 123.45 before
        /// Map.ConvertPos maps it into small map coordinates. Nothing happens without a Map
        /// component or for the NONE command.
        /// </summary>
        private void UpdateCmdFlag(ENMWarCommandType cmd, int iPosX, int iPosZ)
        {
            if (m_MapComponent != null && cmd != ENMWarCommandType.ENM_WAR_COMMAND_NONE)
            {
                float fx, fz;
                m_MapComponent.ConvertPos(iPosX / 100.0f, iPosZ / 100.0f, out fx, out fz, true);
                UpdateCmdFlag(fx, fz, cmd);
            }
        }

        /// <summary>
        /// Hides only the flag for the given type. Unknown types match no image and do nothing.
        /// </summary>
        public void ClearCmdFlag(ENMWarCommandType cmd)
        {
            Image img = null;
            switch (cmd)
            {
                case ENMWarCommandType.ENM_WAR_COMMAND_ATTACK:
                    img = m_imgAttackCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_GATHER:
                    img = m_imgGatherCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE:
                    img = m_imgDefenceCmd;
                    break;
                default:
                    break;
            }
            if (img != null)
            {
                img.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The inverse of OnCmdToggleChanged: it hides the command panel and shows the map menu.
        /// </summary>
        public void OnInfoToggleChanged()
        {
            if (m_GoCmdPanel != null)
            {
                m_GoCmdPanel.SetActive(false);
            }
            if (m_MapComponent.m_objMapMemu != null)
            {
                m_MapComponent.m_objMapMemu.SetActive(true);
            }
        }

        /// <summary>
        /// Shows the command panel and hides the map menu. IsSettingCmd then returns true.
        /// </summary>
        public void OnCmdToggleChanged()
        {
            if (m_GoCmdPanel != null)
            {
                m_GoCmdPanel.SetActive(true);
            }
            if (m_MapComponent.m_objMapMemu != null)
            {
                m_MapComponent.m_objMapMemu.SetActive(false);
            }
        }
        /// <summary>
        /// Guard flag. Code sets it false around its own writes to m_QJTJToggle so the select-all
        /// handler does not push that state to every item. Without it, unchecking one family would
        /// clear select-all and then uncheck all the other families too.
        /// </summary>
        bool bQJTJToggleDo = true;
        /// <summary>
        /// Pushes the select-all state to the family items in country and emperor war, or to the
        /// member toggles in city war. In the Normal state it does nothing.
        /// </summary>
        public void OnQJTJToggleValChanged(bool check)
        {
            if (bQJTJToggleDo)
            {
                switch (m_EnmWarType)
                {
                    case ENMMapStat.CountryWarCommand:
                    case ENMMapStat.EmperorWarCommand:
                        SetAllCmdFamilyState(check);
                        break;
                    case ENMMapStat.CityWarCommand:
                        _SetAllMemberIsOnState(check);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Unchecking any family clears select-all. Checking one turns select-all on only when
        /// every child of the family grid is on, and returns early at the first unchecked one. Each
        /// child is assumed to carry a Toggle.
        /// </summary>
        public void OnFamilyToggleValChanged(bool check)
        {
            if (!check)
            {
                bQJTJToggleDo = false;
                m_QJTJToggle.isOn = false;
                bQJTJToggleDo = true;
            }
            else
            {
                foreach (Transform t in m_CmdPanelMemListGridGo.transform)
                {
                    if (!t.GetComponent<Toggle>().isOn)
                    {
                        return;
                    }
                }
                bQJTJToggleDo = false;
                m_QJTJToggle.isOn = true;
                bQJTJToggleDo = true;
            }
        }

        /// <summary>
        /// Same rule as OnFamilyToggleValChanged, applied to the member list's children, with the
        /// template item left out of the all-on test.
        /// </summary>
        public void OnMemberToggleValChanged(bool check)
        {
            if (check)
            {
                Transform parentTrans = m_MemberItemGO.transform.parent;
                foreach (Transform t in parentTrans)
                {
                    if ((t != m_MemberItemGO.transform) && !t.GetComponent<Toggle>().isOn)
                    {
                        return;
                    }
                }

                bQJTJToggleDo = false;
                m_QJTJToggle.isOn = true;
                bQJTJToggleDo = true;
            }
            else
            {
                bQJTJToggleDo = false;
                m_QJTJToggle.isOn = false;
                bQJTJToggleDo = true;
            }
        }

        /// <summary>
        /// Hides all three flags at once. Unlike UpdateCmdFlag(), it does not check the images for
        /// null.
        /// </summary>
        public void ClearCmdFlag()
        {
            m_imgAttackCmd.gameObject.SetActive(false);
            m_imgGatherCmd.gameObject.SetActive(false);
            m_imgDefenceCmd.gameObject.SetActive(false);
        }

        /// <summary>
        /// UI siblings later in the order draw on top. Each active flag is moved to the end, attack
        /// first and defence last, so when they share a parent the defence flag ends up topmost.
        /// </summary>
        public void UpdateCmdFlag()
        {
            if ((m_imgAttackCmd != null) && m_imgAttackCmd.gameObject.activeInHierarchy)
            {
                m_imgAttackCmd.transform.SetAsLastSibling();
            }
            if ((m_imgGatherCmd != null) && m_imgGatherCmd.gameObject.activeInHierarchy)
            {
                m_imgGatherCmd.transform.SetAsLastSibling();
            }
            if ((m_imgDefenceCmd != null) && m_imgDefenceCmd.gameObject.activeInHierarchy)
            {
                m_imgDefenceCmd.transform.SetAsLastSibling();
            }
        }

        /// <summary>
        /// The map position's z becomes the UI's local y, so new Vector3(x, z) yields (x, z, 0).
        /// Reparenting under the small map image before setting localPosition makes the coordinates
        /// relative to that image.
        /// </summary>
        public void UpdateCmdFlag(float x, float z, ENMWarCommandType type)
        {
            Image img = null;
            switch (type)
            {
                case ENMWarCommandType.ENM_WAR_COMMAND_ATTACK:
                    img = m_imgAttackCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_GATHER:
                    img = m_imgGatherCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE:
                    img = m_imgDefenceCmd;
                    break;
                default:
                    break;
            }
            if (img != null)
            {
                img.gameObject.SetActive(true);
                img.transform.SetParent(m_MapComponent.m_imageSmallMap.gameObject.transform);
                img.transform.SetAsLastSibling();
                img.transform.localPosition = new Vector3(x, z);
            }
        }

        /// <summary>
        /// Puts the minimap into the current war state, then clears the command type toggles.
        /// </summary>
        public void UpdateSettingCmdInfo()
        {
            Map_MiniMap minimap = m_MapComponent.gameObject.GetComponentInChildren<Map_MiniMap>();
            if (minimap != null)
            {
                minimap.SetState(m_EnmWarType);
            }

            SetAllCmdState();
        }
        private void SetAllCmdState()
        {
            m_AttackToggle.isOn = false;
            m_DefenseToggle.isOn = false;
            m_GatherToggle.isOn = false;
        }

        /// <summary>
        /// Shows the member list and hides the family list, then destroys every clone except the
        /// template. Object.Destroy takes effect at the end of the frame, so the old children are
        /// still counted under the parent during the rest of this call.
        /// </summary>
        public void UpdateCmdMemberList(CSResCWMemberList stResCWMemberList)
        {
            m_MemberListGO.SetActive(true);
            m_FamilyListGO.SetActive(false);
            Transform parentTrans = m_MemberItemGO.transform.parent;
            foreach (Transform childTrans in parentTrans.transform)
            {
                if (childTrans.gameObject != m_MemberItemGO)
                {
                    UnityEngine.Object.Destroy(childTrans.gameObject);
                }
            }
            // Builds one item for each of the first bCnt entries of stCWPointInfo.
            for (int i = 0; i < stResCWMemberList.bCnt; ++i)
            {
                GameObject itemObj = Object.Instantiate(m_MemberItemGO) as GameObject;
                itemObj.SetActive(true);

                WarBattleCmdMemberInfo battleInfo = itemObj.GetComponent<WarBattleCmdMemberInfo>();
                Color color;
                if (battleInfo != null)
                {
                    // Name, position and power text share a colour chosen from the member's
                    // current command. For example, an attack command gives red, and an
                    // unrecognised value gives the default colour.
                    battleInfo.eType = (ENMWarCommandType)stResCWMemberList.stCWPointInfo[i].bCmd;
                    color = GetColorByCmdType(battleInfo.eType);

                    if (battleInfo.NameText != null)
                    {
                        battleInfo.NameText.text = StringUtility.UTF8BytesToString(ref stResCWMemberList.stCWPointInfo[i].szRoleName);
                        battleInfo.NameText.color = color;
                    }
                    if (battleInfo.PosText != null)
                    {
                        battleInfo.PosText.text = (GameKernel.Get(EServiceType.FamilySys) as IFamilySys).GetOfficialPosName(stResCWMemberList.stCWPointInfo[i].iPos);
                        battleInfo.PosText.color = color;
                    }
                    if (battleInfo.PowerText != null)
                    {
                        battleInfo.PowerText.text = stResCWMemberList.stCWPointInfo[i].iPower.ToString();
                        battleInfo.PowerText.color = color;
                    }

                    battleInfo.ullRoleID = stResCWMemberList.stCWPointInfo[i].ullRoleID;
                }
                Toggle toggle = itemObj.GetComponent<Toggle>();
                if (toggle != null)
                {
                    // Every new member starts checked, which matches the select-all state set
                    // after the loop.
                    toggle.isOn = true;
                }

                // The "MemberItem" plus index name is how ReleaseCountryWarCommand finds the items
                // again by index.
                itemObj.name = "MemberItem" + i;
                // A clone made without a parent sits at the scene root, so root is the clone
                // itself. Its local transform is reset after reparenting so it lays out in the
                // grid at its natural size.
                itemObj.transform.root.SetParent(parentTrans);
                itemObj.transform.localPosition = Vector3.zero;
                itemObj.transform.localScale = Vector3.one;
                itemObj.transform.localRotation = Quaternion.identity;
            }
            // With the guard flag true, this fires the select-all listeners like a user click.
            m_QJTJToggle.isOn = true;
        }

        /// <summary>
        /// Rebuilds the family grid from stFightingList. It destroys every existing child, since
        /// the family template is held separately, and creates one item per entry with its name,
        /// player count, total strength and family id. It then recolours the items and turns
        /// select-all on.
        /// </summary>
        public void UpdateCmdFamilyList(CSResFamilyListInfo kCSResFamilyListInfo)
        {
            m_MemberListGO.SetActive(false);
            m_FamilyListGO.SetActive(true);
            m_CmdPanelMemberTitle.SetActive(true);

            foreach (Transform childTrans in m_CmdPanelMemListGridGo.transform)
            {
                UnityEngine.Object.Destroy(childTrans.gameObject);
            }
            for (int i = 0; i < kCSResFamilyListInfo.bCnt; ++i)
            {
                GameObject itemObj = Object.Instantiate(m_CmdPanelFamilyMemberGo) as GameObject;
                itemObj.SetActive(true);

                WarBattleCmdFamilyInfo battleInfo = itemObj.GetComponent<WarBattleCmdFamilyInfo>();
                if (battleInfo != null)
                {
                    battleInfo.FamilyName.text = StringUtility.UTF8BytesToString(ref kCSResFamilyListInfo.stFightingList[i].szName);
                    battleInfo.FamilyNum.text = kCSResFamilyListInfo.stFightingList[i].iPlayerNum.ToString();
                    battleInfo.FamilyStrengh.text = kCSResFamilyListInfo.stFightingList[i].iTotalStrength.ToString();
                    battleInfo.ullFamilyID = kCSResFamilyListInfo.stFightingList[i].ullFamilyID;
                }

                itemObj.name = "MemberItem" + i;
                itemObj.transform.root.SetParent(m_CmdPanelMemListGridGo.transform);
                itemObj.transform.localPosition = Vector3.zero;
                itemObj.transform.localScale = Vector3.one;
                itemObj.transform.localRotation = Quaternion.identity;
            }
            // Colours each family already assigned to a command in the command system's
            // dictionary.
            UpdateCmdTextColor(m_EnmWarType);
            m_QJTJToggle.isOn = true;
        }

        /// <summary>
        /// Stores the raw hundredths position on the flag, shows the flag at the converted small
        /// map position, and recolours family items named in that command's family list. All of
        /// this is skipped without a Map component.
        /// </summary>
        public void UpdateCmdInfo(int iPosX, int iPosZ, int iCmdID, int iType)
        {
            if (m_MapComponent != null)
            {
                float fx, fz;
                m_MapComponent.ConvertPos(iPosX / 100.0f, iPosZ / 100.0f, out fx, out fz, true);
                SetFlagCmdInfo((ENMWarCommandType)iCmdID, iPosX, iPosZ);
                UpdateCmdFlag(fx, fz, (ENMWarCommandType)iCmdID);

                UpdateCmdFamilyTextColor(iCmdID, iType);
            }
        }

        /// <summary>
        /// For each family item, iCmdID 1, 2 or 3 selects the attack, gather or defence entry of
        /// the command dictionary. The item is coloured when its family id appears in that entry's
        /// FamilyList. Other IDs, and families not in the list, keep their current colour.
        /// </summary>
        private void UpdateCmdFamilyTextColor(int iCmdID, int iType)
        {
            foreach (Transform childTrans in m_CmdPanelMemListGridGo.transform)
            {
                WarBattleCmdFamilyInfo battleInfo = childTrans.GetComponent<WarBattleCmdFamilyInfo>();
                ICmdSys pCmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
                if (battleInfo != null && pCmdSys != null && pCmdSys.GetCmdInfo() != null)
                {
                    Dictionary<ENMWarCommandType, CmdInfo> ht = pCmdSys.GetCmdInfo();

                    switch (iCmdID)
                    {
                        case 1:
                            {
                                if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK))
                                {
                                    CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK];
                                    if (info != null && info.FamilyList != null)
                                    {
                                        for (int i = 0; i < info.FamilyList.Count; i++)
                                        {
                                            if (info.FamilyList[i] == battleInfo.ullFamilyID)
                                            {
                                                SetItemTextColor(childTrans, GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK));
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        case 2:
                            {
                                if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_GATHER))
                                {
                                    CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_GATHER];
                                    if (info != null && info.FamilyList != null)
                                    {
                                        for (int i = 0; i < info.FamilyList.Count; i++)
                                        {
                                            if (info.FamilyList[i] == battleInfo.ullFamilyID)
                                            {
                                                SetItemTextColor(childTrans, GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_GATHER));
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        case 3:
                            {
                                if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE))
                                {
                                    CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE];
                                    if (info != null && info.FamilyList != null)
                                    {
                                        for (int i = 0; i < info.FamilyList.Count; i++)
                                        {
                                            if (info.FamilyList[i] == battleInfo.ullFamilyID)
                                            {
                                                SetItemTextColor(childTrans, GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE));
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Records the command type and raw hundredths position on the flag's WarBattleCmdInfo.
        /// Unknown types, or a flag without that component, are left untouched.
        /// </summary>
        public void SetFlagCmdInfo( ENMWarCommandType type, int iPosX, int iPosZ)
        {
            Image img = null;
            switch (type)
            {
                case ENMWarCommandType.ENM_WAR_COMMAND_ATTACK:
                    img = m_imgAttackCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_GATHER:
                    img = m_imgGatherCmd;
                    break;
                case ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE:
                    img = m_imgDefenceCmd;
                    break;
                default:
                    break;
            }
            if (img != null)
            {
                WarBattleCmdInfo pInfo = img.gameObject.GetComponent<WarBattleCmdInfo>();
                if(pInfo != null)
                {
                    pInfo.eCmdType = type;
                    pInfo.iCmdPosX = iPosX;
                    pInfo.iCmdPosZ = iPosZ;
                }
            }
        }

        /// <summary>
        /// Checked: the minimap takes the current war state and the attack command is armed.
        /// Unchecked: the minimap returns to Normal and the command type becomes NONE. Without a
        /// minimap neither changes. The gather and defence handlers below follow the same rule.
        /// </summary>
        public void OnAttackToggleValChanged(bool check)
        {
            Map_MiniMap minimap = m_MapComponent.gameObject.GetComponentInChildren<Map_MiniMap>();
            if (minimap != null)
            {
                if (check)
                {
                    minimap.SetState(m_EnmWarType);

                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_ATTACK;
                }
                else
                {
                    minimap.SetState(ENMMapStat.Normal);
                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_NONE;
                }
            }
        }

        public void OnGatherToggleValChanged(bool check)
        {
            Map_MiniMap minimap = m_MapComponent.gameObject.GetComponentInChildren<Map_MiniMap>();
            if (minimap != null)
            {
                if (check)
                {
                    minimap.SetState(m_EnmWarType);

                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_GATHER;
                }
                else
                {
                    minimap.SetState(ENMMapStat.Normal);
                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_NONE;
                }
            }
        }

        public void OnDefenseToggleValChanged(bool check)
        {
            Map_MiniMap minimap = m_MapComponent.gameObject.GetComponentInChildren<Map_MiniMap>();
            if (minimap != null)
            {
                if (check)
                {
                    minimap.SetState(m_EnmWarType);

                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE;
                }
                else
                {
                    minimap.SetState(ENMMapStat.Normal);
                    m_CommandType = ENMWarCommandType.ENM_WAR_COMMAND_NONE;
                }
            }
        }

        /// <summary>
        /// Scales the clicked position to hundredths and truncates it, so 12.345 becomes 1234.
        /// Nothing is sent while no command type is armed. Country and emperor war send one request
        /// with the chosen family ids. City war sends either the all-members request or the chosen
        /// role ids, then colours the chosen members, shows the flag and clears the selection.
        /// </summary>
        public void ReleaseCountryWarCommand(float x, float z)
        {
            int posX = (int)(x * 100);
            int posZ = (int)(z * 100);
            ICmdSys pCmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            List<ulong> ullList = new List<ulong>();
            if (m_CommandType != ENMWarCommandType.ENM_WAR_COMMAND_NONE)
            {
                switch (m_EnmWarType)
                {
                    case ENMMapStat.CountryWarCommand:
                    case ENMMapStat.EmperorWarCommand:
                        // Walks index 0 to childCount - 1 and looks each item up by name, which
                        // depends on the "MemberItem" indices being contiguous.
                        for (int i = 0; i < m_CmdPanelMemListGridGo.transform.childCount; i++)
                        {
                            Transform childTrans = m_CmdPanelMemListGridGo.transform.Find("MemberItem" + i);
                            if (m_QJTJToggle.isOn || childTrans.GetComponent<Toggle>().isOn)
                            {
                                WarBattleCmdFamilyInfo battleInfo = childTrans.GetComponent<WarBattleCmdFamilyInfo>();
                                if (battleInfo != null)
                                {
                                    ullList.Add(battleInfo.ullFamilyID);
                                }
                            }
                        }

                        if (pCmdSys != null)
                        {
                            if (m_QJTJToggle.isOn == true)
                            {
                                // The first argument is 1 for select-all and 0 otherwise. The
                                // family count is cast to sbyte, which holds values up to 127.
                                pCmdSys.OnReqWarBattleCmd(1, posX, posZ, (sbyte)m_CommandType, (sbyte)ullList.Count, ullList);
                            }
                            else
                            {
                                pCmdSys.OnReqWarBattleCmd(0, posX, posZ, (sbyte)m_CommandType, (sbyte)ullList.Count, ullList);
                            }
                        }
                        break;
                    case ENMMapStat.CityWarCommand:
                        if (pCmdSys != null)
                        {
                            if (m_QJTJToggle != null && m_QJTJToggle.isOn)
                            {
                                pCmdSys.RequestAllCityWarCmd(posX, posZ, m_CommandType);
                            }
                            else
                            {
                                // Collects the role ids of checked member items found by name.
                                // Missing names are skipped.
                                Transform parentTrans = m_MemberItemGO.transform.parent ;
                                for (int i = 0; i < parentTrans.childCount; i++)
                                {
                                    Transform childTrans = parentTrans.Find("MemberItem" + i);
                                    if (childTrans != null && childTrans.GetComponent<Toggle>().isOn)
                                    {
                                        Toggle toggle = childTrans.GetComponent<Toggle>();
                                        if (toggle != null && toggle.isOn)
                                        {
                                            WarBattleCmdMemberInfo battleInfo = childTrans.GetComponent<WarBattleCmdMemberInfo>();
                                            if (battleInfo != null)
                                            {
                                                ullList.Add(battleInfo.ullRoleID);
                                            }
                                        }
                                    }
                                }
                                pCmdSys.RequestPlayerCityWarCmd(posX, posZ, m_CommandType, ullList);
                            }
                            // Colouring happens before the toggles are cleared below, so the
                            // colour marks which members received this command.
                            if (m_MemberItemGO.transform.parent != null)
                            {
                                foreach (Transform childItem in m_MemberItemGO.transform.parent)
                                {
                                    Toggle toggle = childItem.GetComponent<Toggle>();
                                    if (toggle != null && toggle.isOn && childItem.gameObject.activeInHierarchy)
                                    {
                                        SetItemTextColor(childItem, GetColorByCmdType(m_CommandType));
                                    }
                                }
                            }
                            UpdateCmdFlag(m_CommandType, posX, posZ);
                            // Unchecks every member once the command has been sent, ready for the
                            // next selection.
                            _SetAllMemberIsOnState(false);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        public bool IsSettingCmd()
        {
            return m_GoCmdPanel.activeInHierarchy;
        }
        /// <summary>
        /// Sets the toggle of each family item found by name. Indices with no matching child are
        /// skipped.
        /// </summary>
        private void SetAllCmdFamilyState(bool bState)
        {
            if (m_CmdPanelMemListGridGo != null)
            {
                for (int i = 0; i < m_CmdPanelMemListGridGo.transform.childCount; i++)
                {
                    Transform childTrans = m_CmdPanelMemListGridGo.transform.Find("MemberItem" + i);
                    if (childTrans != null)
                    {
                        childTrans.GetComponent<Toggle>().isOn = bState;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no toggle is on in whichever list is active. The family item grid is
        /// checked before the member list. If neither is active, the result is true.
        /// </summary>
        public bool IsNoMemeberToggleStateOn()
        {
            bool bResult = true;
            if (m_CmdPanelMemListGridGo != null && m_CmdPanelMemListGridGo.activeInHierarchy)
            {
                Toggle[] tmpToggles = m_CmdPanelMemListGridGo.GetComponentsInChildren<Toggle>();
                foreach (var t in tmpToggles)
                {
                    if (t.isOn)
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            else if (m_CmdPanelFamilyListGridGo != null && m_CmdPanelFamilyListGridGo.activeInHierarchy)
            {
                Transform parentTrans = m_MemberItemGO.transform.parent;
                foreach (Transform t in parentTrans)
                {
                    if ((t != m_MemberItemGO.transform) && t.GetComponent<Toggle>().isOn)
                    {
                        bResult = false;
                        break;
                    }
                }

            }
            return bResult;
        }

        /// <summary>
        /// Sets every active toggle under the member list's parent. If that parent is inactive,
        /// nothing changes. GetComponentsInChildren leaves out inactive objects by default.
        /// </summary>
        private void _SetAllMemberIsOnState(bool ifShow)
        {
            Transform parentTrans = m_MemberItemGO.transform.parent;
            if (parentTrans != null && parentTrans.gameObject.activeInHierarchy)
            {
                Toggle[] tmpToggles = parentTrans.GetComponentsInChildren<Toggle>();
                foreach (var t in tmpToggles)
                {
                    t.isOn = ifShow;
                }
            }
        }

        /// <summary>
        /// The cast binds before the division, so 3725.9 gives 1 hour, 2 minutes and 5 seconds.
        /// Hour and minute parts are left out when zero, but the seconds part is always appended.
        /// </summary>
        private string GetRemainTime(float fRemainTime)
        {
            int iHour = (int)fRemainTime / 3600;
            int iMinute = (int)(fRemainTime - iHour * 3600) / 60;
            int iSec = (int)(fRemainTime - iHour * 3600 - iMinute * 60);

            string strTime = string.Empty;
            if (iHour > 0)
            {
                strTime += iHour.ToString() + "小時";
            }
            if (iMinute > 0)
            {
                strTime += iMinute.ToString() + "分鐘";
            }
            strTime += iSec.ToString() + "秒";

            return strTime;
        }

        /// <summary>
        /// Gathers each command's family list from the dictionary, but only in country and emperor
        /// war. In city war the lists stay null and nothing is recoloured. The overload runs in the
        /// order attack, gather, defence, so a family in several lists ends with the defence
        /// colour.
        /// </summary>
        private void UpdateCmdTextColor(ENMMapStat eType)
        {
            if (eType != ENMMapStat.Normal)
            {
                List<ulong> ulAttackList = null;
                List<ulong> ulDefenceList = null;
                List<ulong> ulGatherList = null;
                if (eType == ENMMapStat.CountryWarCommand || eType == ENMMapStat.EmperorWarCommand)
                {
                    ICmdSys pCmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
                    if (pCmdSys.GetCmdInfo() != null)
                    {
                        Dictionary<ENMWarCommandType, CmdInfo> ht = pCmdSys.GetCmdInfo();

                        if (ht != null)
                        {
                            if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK))
                            {
                                CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK];
                                if (info != null && info.FamilyList != null)
                                {
                                    ulAttackList = info.FamilyList;
                                }
                            }

                            if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE))
                            {
                                CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE];
                                if (info != null && info.FamilyList != null)
                                {
                                    ulDefenceList = info.FamilyList;
                                }
                            }

                            if (ht.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_GATHER))
                            {
                                CmdInfo info = ht[ENMWarCommandType.ENM_WAR_COMMAND_GATHER];
                                if (info != null && info.FamilyList != null)
                                {
                                    ulGatherList = info.FamilyList;
                                }
                            }
                        }
                    }
                }
                UpdateCmdTextColor(1, ulAttackList);
                UpdateCmdTextColor(2, ulGatherList);
                UpdateCmdTextColor(3, ulDefenceList);
            }

        }
        /// <summary>
        /// Does nothing for a null list. Otherwise it colours every family item whose id appears in
        /// the list, using the colour that iCmdID 1, 2 or 3 selects.
        /// </summary>
        private void UpdateCmdTextColor(int iCmdID, List<ulong> ListID)
        {
            if (ListID != null)
            {
                foreach (Transform childTrans in m_CmdPanelMemListGridGo.transform)
                {
                    WarBattleCmdFamilyInfo battleInfo = childTrans.GetComponent<WarBattleCmdFamilyInfo>();
                    Color color = GetColorByCmdType((ENMWarCommandType)iCmdID);
                    switch (iCmdID)
                    {
                        case 1:
                            color = GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK);
                            break;
                        case 2:
                            color = GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_GATHER);
                            break;
                        case 3:
                            color = GetColorByCmdType(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE);
                            break;
                        default:
                            break;
                    }
                    for (int i = 0; i < ListID.Count; i++)
                    {
                        if (ListID[i] == battleInfo.ullFamilyID)
                        {
                            SetItemTextColor(childTrans, color);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the Text components on direct children are recoloured. Deeper descendants are not.
        /// </summary>
        private void SetItemTextColor(Transform itemTrans, Color color)
        {
            foreach (Transform childItem in itemTrans)
            {
                Text childText = childItem.GetComponent<Text>();
                if (childText != null)
                {
                    childText.color = color;
                }
            }
        }
        /// <summary>
        /// NONE and any unrecognised type map to the default colour.
        /// </summary>
        private Color GetColorByCmdType(ENMWarCommandType cmd)
        {
            switch (cmd)
            {
                case ENMWarCommandType.ENM_WAR_COMMAND_ATTACK:
                    return m_AttackColor;
                case ENMWarCommandType.ENM_WAR_COMMAND_GATHER:
                    return m_GatherColor;
                case ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE:
                    return m_DefenseColor;
                default:
                    return m_DefaultColor;
            }
        }

        /// <summary>
        /// Each call starts a separate coroutine that ticks once per second.
        /// </summary>
        public void SetTime(float fLeftTime)
        {
            StartCoroutine(_UpdateTimeTextByInterval(fLeftTime, 1));
        }

        /// <summary>
        /// Waits fInterval seconds per pass and subtracts it until the time is not positive. For
        /// example, 2.5 with an interval of 1 waits three times, through 1.5, 0.5 and -0.5. The
        /// coroutine stops if this object is disabled or destroyed.
        /// </summary>
        IEnumerator _UpdateTimeTextByInterval(float fLeftTime, float fInterval)
        {
            while (fLeftTime > 0)
            {
                yield return new WaitForSeconds(fInterval);
                fLeftTime -= fInterval;
            }
        }
    }

}
