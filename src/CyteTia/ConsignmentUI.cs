/*
 * Runs the consignment market screen. It builds the category toggle menu from the consignment
 * system's category tables and switches between the buy panel, the sell panel and the list of the
 * player's own consigned items. It also gathers search text, level, quality and sub-quality
 * filters and column sort choices into m_filterInfo. Each filter or sort change pushes the whole
 * m_filterInfo to IConsignmentSys through UpdateFilterInfo; results come back through the
 * Update... methods, which pass them to the list, selection and detail views. Start resets the
 * shared static state and opens the buy panel, and the column layout and sort column live in
 * static fields shared by all instances.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia.Framework;
using UiEffect;




namespace CyteTia
{
    /// <summary>
    /// Holds the scene references for the buy, sell and sold-list panels, the generated category
    /// toggles, the filter dropdowns and the four list column headers; most handlers look up
    /// IConsignmentSys through GameKernel on each call rather than caching it.
    /// </summary>
    public class ConsignmentUI : MonoBehaviour
    {
        //寄售UI操作脚本
        public static string[] strcolumnTitle = { "物品名稱", "等級", "單價", "剩餘時間", "總價" };
        /// <summary>
        /// Three groups of four indexes into strcolumnTitle, one group per column type: type 0 is
        /// {0,1,3,2}, type 1 is {0,3,2,4} and type 2 is {0,2,4,3}, the same values as commonColumn,
        /// goldColumn and consignColumn. Entry i + type * 4 gives the title of header position i,
        /// so type must stay within 0 to 2.
        /// </summary>
        public static int[] allColumn = { 0, 1, 3, 2, 0, 3, 2, 4, 0, 2, 4, 3 };

        public int[] commonColumn = { 0, 1, 3, 2 };
        public int[] goldColumn = { 0, 3, 2, 4 };
        public int[] consignColumn = { 0, 2, 4, 3 };

        /// <summary>
        /// Static, so the current column layout carries over between instances; SetColumnName(-1)
        /// in Start puts it back to 0.
        /// </summary>
        private static int columnType = 0;
        /// <summary>
        /// Holds a strcolumnTitle index (the sorted column's title), not a header position;
        /// OnClickSort compares it with the clicked column to decide whether to flip the direction.
        /// </summary>
        public static int sortIndex = 0;

        public static int GetColumnType()
        {
            return columnType;
        }

        /// <summary>
        /// Passed to OnBuyToggle at the end of Start; when false, Start leaves the buy panel as it
        /// was and skips the panel-open notification.
        /// </summary>
        public bool isAutoReq = true;

        public GameObject sellMainObj;
        public GameObject buyMainObj;

        public GameObject root = null;
        public Toggle[] FunctionToggleList;
        public GameObject toggleRoot;
        public GameObject btnSaledList;
        public Text txtSaledList;

        public GameObject buyToggleGameObject;
        public GameObject consignToggleGameObject;

        public ConsignmentSelectItemView selectItemView;
        public ConsignorItemListView saledListView;
        public GameObject goSaledList;

        public ConsignorItemListView itemListView;

        public InputField searchInput;

        public Toggle[] MainMenuToggleList;

        public ConsignmentItemDetail itemDetail;

        public GameObject levelFilterBtn;
        public GameObject levelFilterRect;
        public Text levelFilterText;

        public GameObject qualityFilterBtn;
        public GameObject qualityFilterRect;
        public Text qualityFilterText;

        public GameObject subQualityFilterBtn;
        public GameObject subQualityFilterRect;
        public Text subQualityFilterText;

        /// <summary>
        /// Top of the default level range, used both by the m_filterInfo initializer and by Start
        /// and ResetFilterInfo.
        /// </summary>
        public const int maxLevel = 200;

        public GameObject[] arrows;
        public Text[] ColumnNames;

        /// <summary>
        /// False while the headers show the neutral layout from SetColumnName(-1), which makes
        /// OnClickSort return without doing anything.
        /// </summary>
        private bool ifInteractable;

        public delegate void OnAllToggleInitialized();
        /// <summary>
        /// Invoked once, at the end of OnTogglePrefabLoaded, only when the toggle build runs to
        /// completion; any early return there skips it.
        /// </summary>
        public OnAllToggleInitialized onAllToggleInitializedCallback;		

        /// <summary>
        /// Clears every inspector reference and array slot, so the destroyed component keeps no
        /// references to scene objects. The static columnType and sortIndex are not reset here and
        /// stay into the next instance until its Start runs.
        /// </summary>
        void OnDestroy()
        {
            sellMainObj = null;
            buyMainObj = null;
            root = null;
            if (FunctionToggleList != null)
            {
                for (int i = 0; i < FunctionToggleList.Length; ++i)
                {
                    FunctionToggleList[i] = null;
                }
            }
            FunctionToggleList = null;
            toggleRoot = null;
            btnSaledList = null;
            txtSaledList = null;
            buyToggleGameObject = null;
            consignToggleGameObject = null;
            selectItemView = null;
            saledListView = null;
            goSaledList = null;
            itemListView = null;
            searchInput = null;
            if (MainMenuToggleList != null)
            {
                for (int i = 0; i < MainMenuToggleList.Length; ++i)
                {
                    MainMenuToggleList[i] = null;
                }
            }
            MainMenuToggleList = null;
            itemDetail = null;
            levelFilterBtn = null;
            levelFilterRect = null;
            levelFilterText = null;
            qualityFilterBtn = null;
            qualityFilterRect = null;
            qualityFilterText = null;
            subQualityFilterBtn = null;
            subQualityFilterRect = null;
            subQualityFilterText = null;
            if (arrows != null)
            {
                for (int i = 0; i < arrows.Length; ++i)
                {
                    arrows[i] = null;
                }
            }
            arrows = null;
            if (ColumnNames != null)
            {
                for (int i = 0; i < ColumnNames.Length; ++i)
                {
                    ColumnNames[i] = null;
                }
            }
            ColumnNames = null;
            toggleTemplate = null;
            subToggleTemplate = null;
        }
        // Use this for initialization
        void Start()
        {
            // The order matters: the list view state and the static category ids are reset before
            // any request goes out, and ResetFilterInfo pushes the filter to the system before
            // OnBuyToggle sends the panel-open notification.
            ConsignorItemListView.consignListViewState = ConsignListViewState.ALL;
            InitToggleList();
            HideFilterBtns();
            ConsignorMenuToggle.CurCategoryId = 0;
            ConsignorSubMenuToggle.CurSubcateId = 0;

            // ResetFilterInfo further down replaces m_filterInfo completely, so these two
            // assignments only last until it runs.
            m_filterInfo.maxIxdefen = maxLevel;
            m_filterInfo.sortType = net.ENMSortType.ENM_SORT_TYPE_ASC;

            IConsignmentSys consignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            if (consignmentSys != null)
            {
                consignmentSys.ConsignmentStatus = EN_ConsignmentStatus.EN_ConsignmentStatus_Browse;
                sortIndex = 0;
                consignmentSys.ReqRoleConsignmentItemList();
            }
            // Puts the headers in the neutral type-0 layout with the sort arrows hidden and
            // sorting disabled until a caller picks a real column type.
            SetColumnName(-1);
            ResetFilterInfo();
            OnBuyToggle(isAutoReq);
        }

        public GameObject toggleTemplate;
        public GameObject subToggleTemplate;

        /// <summary>
        /// Builds the toggles at once by calling the loader callback directly with null arguments;
        /// OnTogglePrefabLoaded ignores its parameters and uses the toggleTemplate and
        /// subToggleTemplate fields instead.
        /// </summary>
        public void InitToggleList()
        {
            IResourceManager resourceManager = ((IResourceManager)GameKernel.Get(EServiceType.ResourceManager));
            if (resourceManager == null) return;
            OnTogglePrefabLoaded(null, null, null, null);
        }

        void OnTogglePrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // Creates one main toggle per top-level category and, under each, one hidden sub
            // toggle per entry in maps[category ID]. All of them are siblings under toggleRoot.
            // When a template is missing, the system is absent or either table comes back null,
            // nothing is built and the callback is not raised.
            if (toggleRoot == null || toggleTemplate == null || subToggleTemplate == null) return;
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys == null) return;
            List<pelnelix.C_ConsignmentCateIDConf> cateIDConfs = null;
            Dictionary<int, List<pelnelix.C_ConsignmentCateIDConf>> maps = null;
            consignmentSys.GetConsignmentCateInfo(ref cateIDConfs, ref maps);
            if (cateIDConfs == null || maps == null) return;
            // Sized to the category count before building; a slot stays null when Instantiate or
            // the Toggle lookup fails, and OnClickToggleItem skips such slots.
            MainMenuToggleList = new Toggle[cateIDConfs.Count];
            for (int i = 0; i < cateIDConfs.Count; ++ i)
            {
                GameObject obj = Instantiate(toggleTemplate) as GameObject;
                if (obj == null) continue;
                obj.SetActive(true);
                obj.transform.SetParent(toggleRoot.transform, false);
                // Keeps the template's x and y but sets local z to 0 after reparenting with
                // worldPositionStays false.
                obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);
                obj.transform.localScale = Vector3.one;
                ConsignorMenuToggle menuToggle = obj.GetComponent<ConsignorMenuToggle>();
                if (menuToggle != null)
                {
                    // The same prefab carries both toggle behaviours; a main entry turns on
                    // ConsignorMenuToggle and turns off ConsignorSubMenuToggle, and sub entries do
                    // the reverse below.
                    menuToggle.enabled = true;
                    menuToggle.cateIdConf = cateIDConfs[i];
                    menuToggle.type = (pelnelix.ConsignmentCateID)cateIDConfs[i].ID;
                    menuToggle.consignmentUI = this;
                    menuToggle.parent = toggleRoot.transform;
                    if (menuToggle.normalName != null)
                    {
                        menuToggle.normalName.text = StringUtility.UTF8BytesToString(ref cateIDConfs[i].Name);
                    }
                }
                
                ConsignorSubMenuToggle menu = obj.GetComponent<ConsignorSubMenuToggle>();
                if(menu != null)
                {
                    menu.enabled = false;
                    menu.cateIdConf = cateIDConfs[i];
                }

                Toggle toggle = obj.GetComponent<Toggle>();
                if (toggle != null)
                {
                    // All main toggles share toggleRoot's ToggleGroup, so turning one on through
                    // the UI turns the others off.
                    toggle.group = toggleRoot.GetComponent<ToggleGroup>();
                    MainMenuToggleList[i] = toggle;
                }
                if (menuToggle != null && toggle != null)
                    toggle.onValueChanged.AddListener(menuToggle.OnToggleValueChange);
                if (menuToggle != null && menuToggle.arrowGo != null && toggle != null)
                {
                    // The arrow object's active state follows the toggle, shown while the toggle
                    // is on and hidden while it is off.
                    toggle.onValueChanged.AddListener(menuToggle.arrowGo.SetActive);
                }

                List<pelnelix.C_ConsignmentCateIDConf> subs = null;
                maps.TryGetValue(cateIDConfs[i].ID, out subs);
                // A category with no entry in maps gets no sub toggles and keeps a null
                // subMenuToggleList.
                if (subs == null) continue;
                if (menuToggle != null)
                {
                    menuToggle.subMenuToggleList = new ConsignorSubMenuToggle[subs.Count];
                    for (int j = 0; j < subs.Count; ++j)
                    {
                        GameObject go = Instantiate(subToggleTemplate) as GameObject;
                        if (go == null) continue;
                        go.SetActive(true);
                        // Reparented with world position kept, but the local position is
                        // overwritten a few lines later from the main toggle's position.
                        go.transform.SetParent(toggleRoot.transform);
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);
                        ConsignorMenuToggle subToggle = go.GetComponent<ConsignorMenuToggle>();
                        if (subToggle != null)
                        {
                            subToggle.enabled = false;
                        }

                        ConsignorSubMenuToggle subMenuToggle = go.GetComponent<ConsignorSubMenuToggle>();
                        if (subMenuToggle != null)
                        {
                            subMenuToggle.enabled = true;
                            subMenuToggle.cateIdConf = subs[j];
                            subMenuToggle.consignmentUI = this;
                            if (subMenuToggle.normalName != null)
                            {
                                subMenuToggle.normalName.text = StringUtility.UTF8BytesToString(ref subs[j].SubName);
                            }
                        }
                        Toggle toggle1 = go.GetComponent<Toggle>();
                        if (toggle1 != null)
                        {
                            // Sub toggles join a ToggleGroup on their main toggle's object rather
                            // than toggleRoot's group; allowSwitchOff lets the selected sub entry
                            // be turned off again.
                            toggle1.group = menuToggle.GetComponent<ToggleGroup>();
                            toggle1.group.allowSwitchOff = true;
                            toggle1.onValueChanged.AddListener(subMenuToggle.OnToggleValueChange);
                            if (toggle1.graphic != null)
                            {
                                GameObject go1 = toggle1.graphic.gameObject;
                                if (go1 != null)
                                {
                                    GradientColor gradientColor = go1.GetComponent<GradientColor>();
                                    if(gradientColor != null)
                                    {
                                        // The checkmark graphic and the background graphic get
                                        // separate gradient pairs from ConsignmentCommDef.
                                        gradientColor.colorLeft = ConsignmentCommDef.subToggleCheckColorLeft;
                                        gradientColor.colorRight = ConsignmentCommDef.subToggleCheckColorRight;
                                    }
                                }
                            }
                            if (toggle1.targetGraphic != null)
                            {
                                GameObject go1 = toggle1.targetGraphic.gameObject;
                                if (go1 != null)
                                {
                                    GradientColor gradientColor = go1.GetComponent<GradientColor>();
                                    if (gradientColor != null)
                                    {
                                        gradientColor.colorLeft = ConsignmentCommDef.subToggleTargetColorLeft;
                                        gradientColor.colorRight = ConsignmentCommDef.subToggleTargetColorRight;
                                    }
                                }
                            }
                        }
                        // A null subMenuToggle is stored as well, so entries in subMenuToggleList
                        // can be null; the sub toggle is then hidden right after setup.
                        menuToggle.subMenuToggleList[j] = subMenuToggle;
                        go.SetActive(false);
                    }
                }
            }

            if (onAllToggleInitializedCallback != null)
            {
                onAllToggleInitializedCallback();
            }

            // Set after the callback runs, so code inside onAllToggleInitializedCallback still
            // sees false here.
            m_toggleListInitialized = true;
        }

        /// <summary>
        /// Switches between the sell panel and the list of items already consigned, swapping the
        /// button label and ConsignmentStatus between Sell and SelledList. Only the branch that
        /// opens the list closes the tips UI and calls OnConsignmentPanelOpen.
        /// </summary>
        public void OnClickSaledList()
        {
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));

            if (goSaledList != null && goSaledList.gameObject.activeSelf)
            {
                goSaledList.gameObject.SetActive(false);
                if (sellMainObj != null)
                {
                    sellMainObj.SetActive(true);
                }
                consignmentSys.ConsignmentStatus =
                    EN_ConsignmentStatus.EN_ConsignmentStatus_Sell;
                txtSaledList.text = "寄售列表";
            }
            else 
            {
                if (buyMainObj != null)
                {
                    buyMainObj.SetActive(false);
                }
                if (sellMainObj != null)
                {
                    sellMainObj.SetActive(false);
                    btnSaledList.SetActive(true);
                }
                if (goSaledList != null)
                {
                    goSaledList.gameObject.SetActive(true);
                    IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (sys != null)
                    {
                        sys.DestroyUI(UIID.UIID_ConsignmentTips_UI, false);
                    }
                }
                consignmentSys.ConsignmentStatus =
                    EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList;

                btnSaledList.GetComponentInChildren<Text>().text = "寄售";
                consignmentSys.OnConsignmentPanelOpen();
            }
        }

        /// <summary>
        /// Toggle.onValueChanged also fires when a toggle turns off, so only the toggle that turns
        /// on does the work. Shows the buy panel, hides the sell panel, its list button and the
        /// sold list, closes the tips UI, then notifies the system.
        /// </summary>
        public void OnBuyToggle(bool isOn)
        {
            if (!isOn) return;

            if (buyMainObj != null)
            {
                buyMainObj.SetActive(true);
            }

            IUISys sys1 = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (sys1 != null)
            {
                sys1.DestroyUI(UIID.UIID_ConsignmentTips_UI, false);
            }
            if (sellMainObj != null)
            {
                sellMainObj.SetActive(false);
                btnSaledList.SetActive(false);
            }
            if (goSaledList != null)
            {
                goSaledList.SetActive(false);
            }
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys != null)
            {
                consignmentSys.OnConsignmentPanelOpen();
            }
        }

        /// <summary>
        /// Reuses sellMainObj when it already exists. Otherwise it attaches the sell prefab under
        /// root and takes selectItemView from it. In that case OnConsignmentPanelOpen runs inside
        /// the attach callback, after the prefab is in place, and runs even when the attach
        /// returned null.
        /// </summary>
        public void OnConsignToggle(bool isOn)
        {
            if (!isOn) return;
            if (buyMainObj != null)
            {
                buyMainObj.SetActive(false);
            }
            if (sellMainObj != null)
            {
                sellMainObj.SetActive(true);
                btnSaledList.SetActive(true);
                btnSaledList.GetComponentInChildren<Text>().text = "寄售列表";
            }
            if (goSaledList != null)
            {
                goSaledList.SetActive(false);
            }

            if (sellMainObj != null)
            {
                IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
                if (consignmentSys != null)
                {
                    consignmentSys.OnConsignmentPanelOpen();
                }
            }
            else
            {
                UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Consignment/Consignment_Sell.prefab", root, ((attachedObj) =>
                {
                    if (attachedObj != null)
                    {
                        sellMainObj = attachedObj;
                        sellMainObj.transform.localPosition = new Vector3(-551.97f, 263, 0);
                        sellMainObj.SetActive(true);
                        selectItemView = sellMainObj.GetComponent<ConsignmentSelectItemView>();
                    }
                    btnSaledList.SetActive(true);
                    btnSaledList.GetComponentInChildren<Text>().text = "寄售列表";
                    IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
                    if (consignmentSys != null)
                    {
                        consignmentSys.OnConsignmentPanelOpen();
                    }
                }));
            }
        }

        /// <summary>
        /// Only notifies the system that the panel opened; no panels are switched here.
        /// </summary>
        public void OnSellAsSilverToggle(bool isOn)
        {
            if (!isOn) return;
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys != null)
            {
                consignmentSys.OnConsignmentPanelOpen();
            }
        }

        /// <summary>
        /// The three filter dropdowns act as one menu. Clicking a button closes its rect if open;
        /// otherwise it closes whichever other rect is open and opens its own, so at most one of
        /// the three m_*Filtering flags is true. Nothing happens unless all three rects are
        /// assigned.
        /// </summary>
        public void OnClicksubQualityFilterBtn()
        {
            if (qualityFilterRect == null || levelFilterRect == null || subQualityFilterRect == null)
                return;
            if (m_subQualityFiltering)
            {
                subQualityFilterRect.SetActive(false);
                m_subQualityFiltering = false;
            }
            else
            {
                if (m_levelFiltering)
                {
                    levelFilterRect.SetActive(false);
                    m_levelFiltering = false;
                }
                if (m_qualityFiltering)
                {
                    qualityFilterRect.SetActive(false);
                    m_qualityFiltering = false;
                }
                subQualityFilterRect.SetActive(true);
                m_subQualityFiltering = true;
            }
        }

        public void OnClickQualityFilterBtn()
        {
            if (qualityFilterRect == null || levelFilterRect == null || subQualityFilterRect == null)
                return;
            if (m_qualityFiltering)
            {
                qualityFilterRect.SetActive(false);
                m_qualityFiltering = false;
            }
            else
            {
                if (m_levelFiltering)
                {
                    levelFilterRect.SetActive(false);
                    m_levelFiltering = false;
                }
                if (m_subQualityFiltering)
                {
                    subQualityFilterRect.SetActive(false);
                    m_subQualityFiltering = false;
                }
                qualityFilterRect.SetActive(true);
                m_qualityFiltering = true;
            }
        }

        public void OnClickLevelFilterBtn()
        {
            if (qualityFilterRect == null || levelFilterRect == null || subQualityFilterRect == null)
                return;
            if (m_levelFiltering)
            {
                levelFilterRect.SetActive(false);
                m_levelFiltering = false;
            }
            else
            {
                if (m_qualityFiltering)
                {
                    qualityFilterRect.SetActive(false);
                    m_qualityFiltering = false;
                }
                if (m_subQualityFiltering)
                {
                    subQualityFilterRect.SetActive(false);
                    m_subQualityFiltering = false;
                }
                levelFilterRect.SetActive(true);
                m_levelFiltering = true;
            }
        }

        /// <summary>
        /// Closes the shop center UI and the consignment tips UI through the UI system; this
        /// component does not deactivate anything itself.
        /// </summary>
        public void OnClickCloseBtn()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_ShopCenterUI, false);
                uiSys.DestroyUI(UIID.UIID_ConsignmentTips_UI, false);
            }
        }

        public void DoEffect()
        {
            if (sellMainObj != null)
            {
                // Fetches the selection view from sellMainObj each time instead of using the
                // selectItemView field.
                ConsignmentSelectItemView selectItemView = sellMainObj.GetComponent<ConsignmentSelectItemView>();
                selectItemView.DoEffect();
            }
        }

        /// <summary>
        /// Sets isOn for the given toggle and clears it for every other main toggle; a toggle not
        /// in the list leaves all of them set to off.
        /// </summary>
        public void OnClickToggleItem(Toggle toggle)
        {
            if (MainMenuToggleList == null) return;
            for (int i = 0; i < MainMenuToggleList.Length; ++i )
            {
                if (MainMenuToggleList[i] == null) continue;
                MainMenuToggleList[i].isOn = (MainMenuToggleList[i] == toggle);
            }
        }

        /// <summary>
        /// Forwards the server's money and item lists to the sold-list view; that view takes each
        /// array before its count, the reverse of this method's parameter order.
        /// </summary>
        public void UpdateRoleConsignmentItemList(byte moneyNum, net.ClientConsignmentMoneyInfo[] moneyList, byte itemNum, net.ClientConsignmentItemInfo[] itemList)
        {
            if (saledListView == null)
                return;
            saledListView.UpdateRoleConsignmentItemList(moneyList, moneyNum, itemList, itemNum);
        }

        public void UpdateRoleConsignmentItemList(byte num, net.CSItemInfo[] list)
        {
        }

        public void UpdateRoleConsignableItemList()
        {
            if (selectItemView == null)
                return;
            selectItemView.UpdateRoleConsignableItemList();
        }

        public void UpdateItemInfoAfterSell()
        {
            if (selectItemView == null)
                return;
            selectItemView.ResetInfo(true, true);
        }
        /// <summary>
        /// Server counts arrive as bytes and are widened to int for the list view; this item
        /// overload and the money overload below share the same shape.
        /// </summary>
        public void UpdateConsignmentItemList(byte num, net.ClientConsignmentItemInfo[] list)
        {
            if (itemListView == null)
                return;
            itemListView.UpdateItemList(list, (int)num);
        }

        public void UpdateConsignmentItemList(byte num, net.ClientConsignmentMoneyInfo[] list)
        {
            if (itemListView == null)
                return;
            itemListView.UpdateItemList(list, (int)num);
        }

        /// <summary>
        /// A null item hides the detail panel's content. Otherwise the item's stCSItemInfo is
        /// turned into GameProps; if the props system or the build fails, neither setter runs and
        /// the panel keeps what it showed before.
        /// </summary>
        public void UpdateSelectedConsignmentItemDetail(net.ClientConsignmentItemInfo item)
        {
            if (item == null)
            {
                itemDetail.SwitchPanelActivatedObject(false,false);
                return;
            }
            if (itemDetail != null)
            {
                IGamePropsSys gamePropsSys = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys));
                if (gamePropsSys == null) return;
                
                GameProps gameprops = gamePropsSys.BuildGameProps(item.stCSItemInfo);
                if (gameprops == null)
                    return;
                Byte positionIdx = 0;
                itemDetail.SetGamePropsInfo(net.EnmBagType.BAG_TYPE_BEGIN, positionIdx, gameprops);
                itemDetail.UpdateBuyInfo(item);
            }
        }

        /// <summary>
        /// Money listings have no GameProps to build, so only the buy info is refreshed.
        /// </summary>
        public void UpdateSelectedConsignmentMoneyDetail(net.ClientConsignmentMoneyInfo item)
        {
            if (item == null)
            {
                itemDetail.SwitchPanelActivatedObject(false, false);
                return;
            }
            if (itemDetail != null)
            {
                itemDetail.UpdateBuyInfo(item);
            }
        }

        /// <summary>
        /// Each flag shows or hides its own filter button; a null button is skipped.
        /// </summary>
        public void UpdateAvailableFilterItem(bool quality,bool subQuality, bool level)
        {
            if (levelFilterBtn != null)
            {
                levelFilterBtn.SetActive(level);
            }
            if (qualityFilterBtn != null)
            {
                qualityFilterBtn.SetActive(quality);
            }
            if (subQualityFilterBtn != null)
            {
                subQualityFilterBtn.SetActive(subQuality);
            }
        }

        /// <summary>
        /// Puts the three filter labels back to their defaults, replaces m_filterInfo with a fresh
        /// default (top level maxLevel, ascending sort), clears sortIndex and pushes the result.
        /// Header arrows and columnType are left alone.
        /// </summary>
        public void ResetFilterInfo()
        {
            levelFilterText.text = "全部等級";
            qualityFilterText.text = "全部顏色";
            subQualityFilterText.text = "全部品質";
            m_filterInfo = new FilterInfo(maxLevel, 0, 0, 0, 0, net.ENMSortType.ENM_SORT_TYPE_ASC);
            sortIndex = 0;
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys != null)
            {
                consignmentSys.UpdateFilterInfo(m_filterInfo);
            }
        }

         /// <summary>
         /// Keeps the level and quality filters but goes back to ascending order on page 0, for
         /// example when the list is reloaded without clearing the user's filters.
         /// </summary>
         public void ResetFilterInfoPart()
         {
             m_filterInfo.sortType = net.ENMSortType.ENM_SORT_TYPE_ASC;
             m_filterInfo.pageNo = 0;
             sortIndex = 0;
             IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
             if (consignmentSys != null)
             {
                 consignmentSys.UpdateFilterInfo(m_filterInfo);
             }         
         }

        /// <summary>
        /// Changes only the field that matches type, then pushes the whole m_filterInfo; an
        /// unmatched type still sends the current filter unchanged.
        /// </summary>
        public void UpdateFilterInfo(EN_FilterType type, int value, int value1 = 0)
        {
            if (type == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                m_filterInfo.minIxdefen = value;
                // A start-level filter always sets both bounds, so callers passing only value get
                // a maxIxdefen of 0.
                m_filterInfo.maxIxdefen = value1;
            }
            if (type == EN_FilterType.EN_ConsignmentFilter_Quality)
            {
                // The cast keeps only the low 8 bits, so for example 300 becomes 44.
                m_filterInfo.quality = (byte)value;
            }
            if (type == EN_FilterType.EN_ConsignmentFilter_SubQuality)
            {
                m_filterInfo.subQuality = (byte)value;
            }
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys != null)
            {
                consignmentSys.UpdateFilterInfo(m_filterInfo);
            }
        }

        public FilterInfo GetFilterInfo()
        {
            return m_filterInfo;
        }

        private bool m_levelFiltering;
        private bool m_qualityFiltering;
        private bool m_subQualityFiltering;

        private string[] m_filterStr = new string[5];
        /// <summary>
        /// The initial filter has a top level of maxLevel and ascending sort; Start and
        /// ResetFilterInfo both replace it before use.
        /// </summary>
        private FilterInfo m_filterInfo = new FilterInfo(maxLevel, 0, 0, 0, 0, net.ENMSortType.ENM_SORT_TYPE_ASC);

        /// <summary>
        /// An empty or null search text does nothing. Otherwise the filter buttons are hidden,
        /// sorting is disabled through SetColumnName(-1) and the list view is put in search mode
        /// and scrolled back. The keywords are then stored on the system and sent with 0 as the
        /// second argument.
        /// </summary>
        public void OnClickSearchBtn()
        {
            if (!string.IsNullOrEmpty(searchInput.text))
            {
                HideFilterBtns();
                SetColumnName(-1);
                ConsignorItemListView.consignListViewState = ConsignListViewState.SEARCH;
                itemListView.ResetScrollView();
                IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
                if (consignmentSys != null)
                {
                    consignmentSys.keyWords = searchInput.text;
                    consignmentSys.ReqSearchItems(searchInput.text, 0);
                }
            }
        }

        /// <summary>
        /// Each filter type updates only its own label; nothing happens unless m_filterStr has at
        /// least five slots.
        /// </summary>
        public void UpdateFilterText(EN_FilterType type, string value)
        {
            if (m_filterStr == null || m_filterStr.Length < 5)
                return;
            if (qualityFilterText != null)
            {
                if (type == EN_FilterType.EN_ConsignmentFilter_Quality)
                {
                        qualityFilterText.text = value;
                }
            }
            if (levelFilterText != null)
            {
                if (type == EN_FilterType.EN_ConsignmentFilter_StartLevel)
                {
                        levelFilterText.text = value;
                }
            }
            if (subQualityFilterText != null)
            {
                if (type == EN_FilterType.EN_ConsignmentFilter_SubQuality)
                {
                    subQualityFilterText.text = value;
                }
            }
        }

        public void HideFilterBtns()
        {
            if (levelFilterBtn != null)
            {
                levelFilterBtn.SetActive(false);
            }
            if (qualityFilterBtn != null)
            {
                qualityFilterBtn.SetActive(false);
            }
            if (subQualityFilterBtn != null)
            {
                subQualityFilterBtn.SetActive(false);
            }
        }

        private bool m_toggleListInitialized;

        /// <summary>
        /// Switches the object between the offset position and its origin. With offset 40 the first
        /// call moves it to x = -20, and a second call puts it back at zero. Unity's Vector3 ==
        /// compares approximately, so small float drift still counts as a match.
        /// </summary>
        public void AjustTextPosition(GameObject go, float offset)
        {
            Vector3 vec = new Vector3(-offset / 2, 0, 0);
            if (vec == go.transform.localPosition)
            {
                go.transform.localPosition = Vector3.zero;
            }
            else
            {
                go.transform.localPosition = vec;
            }
        }

        /// <summary>
        /// A negative type shows the type-0 titles with arrows 1 to 3 hidden and sorting disabled.
        /// Types 0 to 2 show that group's titles and all three arrows. For type 1 the offset is 4,
        /// so the headers read strcolumnTitle[0], [3], [2] and [4]. Arrow 0 is never changed here,
        /// and arrows and ColumnNames need at least four entries.
        /// </summary>
        public void SetColumnName(int type)
        {
            ifInteractable = true;
            int offset;//偏移
            if (type < 0)
            {
                ifInteractable = false;
                columnType = 0;
                offset = columnType * 4;
                for (int i = 0; i < 4; ++i)
                {
                    if (i != 0)
                    {
                        arrows[i].SetActive(false);
                        arrows[i].transform.localScale = new Vector3(1, 1, 1);
                    }
                    ColumnNames[i].text = ConsignmentUI.strcolumnTitle[ConsignmentUI.allColumn[i + offset]];
                }
                return;
            }
            columnType = type;
            offset = columnType * 4;
            for (int i = 0; i < 4; ++i)
            {
                if (i != 0)
                {
                    arrows[i].SetActive(true);
                    arrows[i].transform.localScale = new Vector3(1, 1, 1);
                }
                ColumnNames[i].text = ConsignmentUI.strcolumnTitle[ConsignmentUI.allColumn[i + offset]];
            }
        }

        /// <summary>
        /// index is a header position from 0 to 3, mapped to a title index through allColumn.
        /// Clicking a new column shows its arrow upright and sorts descending. Clicking the same
        /// column again flips the arrow vertically and switches between ascending and descending.
        /// Then the filter is pushed and the list refreshed.
        /// </summary>
        public void OnClickSort(int index)
        {
            if (!ifInteractable) return;
            int offset = columnType * 4;
            for (int i = 0; i < 4; ++i)
            {
                if (i != index)
                {
                    arrows[i].SetActive(false);
                }
                else
                {
                    arrows[i].SetActive(true);
                    // Compared by title index, so in layout 1, position 2 maps to allColumn[6] =
                    // 2. With sortIndex 0 that counts as a new column and gives descending order;
                    // a second click gives ascending.
                    if (sortIndex != ConsignmentUI.allColumn[index + offset])
                    {
                        arrows[i].transform.localScale = new Vector3(1, 1, 1);
                        m_filterInfo.sortType = net.ENMSortType.ENM_SORT_TYPE_DSC;
                    }
                    else
                    {
                        arrows[i].transform.localScale = new Vector3(1, arrows[i].transform.localScale.y * (-1), 1);
                        if (m_filterInfo.sortType == net.ENMSortType.ENM_SORT_TYPE_ASC)
                        {
                            m_filterInfo.sortType = net.ENMSortType.ENM_SORT_TYPE_DSC;
                        }
                        else
                        {
                            m_filterInfo.sortType = net.ENMSortType.ENM_SORT_TYPE_ASC;
                        }
                    }
                }
            }
            // Stored after the loop so the comparison above still sees the previous sort column.
            sortIndex = ConsignmentUI.allColumn[index + offset];
            IConsignmentSys consignmentSys = ((IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys));
            if (consignmentSys != null)
            {
                consignmentSys.UpdateFilterInfo(m_filterInfo);
                consignmentSys.ReqRefreshConsignmentList();
            }
        }
    }
}
