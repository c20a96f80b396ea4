/*
 * Runs an exchange (crafting) panel with three parts: a three-level menu of toggles built from
 * exchange category configuration, a scrolling list of items the server sends for the chosen
 * category, and a right-hand pane showing materials, attributes, cost and an exchange button.
 * Awake builds the first menu level and turns its first entry on. Each level's toggle handler
 * destroys the deeper levels and rebuilds them from the selected entry's SubIDList; a leaf
 * selection asks the exchange service to open a tab. The service answers through _OpenTab, which
 * fills m_curShowingItems, and clicking an item fills the pane through ClickDazhaoItem.
 * OnClickDazhao shows warnings based on job and attribute, then FinalDoDazhao checks materials and
 * money, asks for confirmation and sends the request, whose result comes back in
 * _OnResExchangeResult.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using System.Collections;
using pelnelix;
using UnityEngine.UI;
using net;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using Debug = CyteTia.Debug;

public class DazhaoRightUI : MonoBehaviour
{
    [HeaderAttribute("打造音效id")]
    public int m_DazhaoAudioID = 69;

	/// <summary>
	/// Templates indexed by menu level: [0] for level one, [1] for level two and [2] for level
	/// three. The LoadMenu methods instantiate from these, so the array needs all three entries.
	/// </summary>
	public GameObject[] m_TmpToggles;
	/// <summary>
	/// [0] receives the level-one toggles. [1] receives both level-two and level-three toggles, and
	/// LoadMenuLevel3 places each level-three toggle by sibling index directly under its level-two
	/// parent.
	/// </summary>
	public Transform[] m_ParentLst;
	public GameObject m_TmpItem;
    public Transform m_ItemParent;
    public ScrollRect m_itemsScroll;

    public IconBox m_DazhaoIconBox;
    public Text m_UpTips;
    public Text m_CentralTips;
    public Text m_PropsDesc;
    public Text m_PropsProperty;
    public Text m_DownTips;
    public Text m_BuyLimitText;
    /// <summary>
    /// Three material slots, kept in step with m_MaterialNumText by index; SetMaterial ignores
    /// every call unless this array has at least three entries.
    /// </summary>
    public IconBox[] m_Materials;
    public GameObject m_MoneyParent;
    public Image m_MoneyImg;
    public Text m_MoneyText;
    public Button m_DazhaoButton;
    public Toggle m_FilterToggle;
    public Text m_FilterText;
    /// <summary>
    /// Attribute name texts, parallel to m_AttrVars; the parent transform of each name text is the
    /// row that gets shown or hidden.
    /// </summary>
    public Text[] m_AttrIds;
    public Text[] m_AttrVars;
    public Text m_RightUITips;
    public Text[] m_MaterialNumText;
    public GameObject m_FilterParent;
    public LightEffectControl m_DazaoEffect;
    public LightEffectControl m_ResultEffect;
    /// <summary>
    /// SetBaseAttr turns element [1] on as a second row once the last filled attribute index
    /// reaches 3, and off below that.
    /// </summary>
    public GameObject[] m_AttrHorizonGroup;

    /// <summary>
    /// Live toggle helpers for each menu level. The selected entry of a level is whichever helper
    /// has its toggle on, which the CurMenuLevel properties find by scanning.
    /// </summary>
    private List<ExchangeHelper> m_lstMenusLevel1 = new List<ExchangeHelper>();
    private List<ExchangeHelper> m_lstMenusLevel2 = new List<ExchangeHelper>();
    private List<ExchangeHelper> m_lstMenusLevel3 = new List<ExchangeHelper>();
    /// <summary>
    /// The three flags are set by the level-one and level-two toggle handlers and cleared in
    /// LoadMenuLevel3 when it builds the first child of a list; they are read only by those
    /// methods.
    /// </summary>
    private bool isFirstInit = true;
    private bool isChangeTab;
    private bool isChangeMenuLevel2;
    private List<DazhaoItem> m_curShowingItems = new List<DazhaoItem>();
    /// <summary>
    /// Use-level cache filled by GetFirstEquipLevelGT, keyed by item number alone and never
    /// cleared, so entries persist across tabs.
    /// </summary>
    private Dictionary<uint, int> m_DicEquipUseLevel = new Dictionary<uint, int>();
    /// <summary>
    /// Replaced in Awake with the money text's own color, which ClickDazhaoItem restores whenever
    /// the player can afford the item.
    /// </summary>
    private Color m_MoneyTextColorBak = Color.red;
    /// <summary>
    /// Game-text IDs: the first fills m_UpTips in Start, and the one below is the extra
    /// confirmation FinalDoDazhao shows when bound and unbound materials are mixed.
    /// </summary>
    private int m_TextUpTips = 330159;
    private int strBindTips = 330191;
    /// <summary>
    /// _OpenTab skips auto-selecting an item on the first tab it handles; from the second tab on,
    /// it sets m_level3MenuSelected instead.
    /// </summary>
    private bool m_firstOpenTab = true;
    

    /// <summary>
    /// When the toggle is already on, it is switched off first so that the following assignment is
    /// a real change; a Toggle raises its value event only on change, so the tab is reloaded even
    /// if it was already current. An index that matches no entry does nothing.
    /// </summary>
    public void ToggleMenuLevel1ByIndex(int index)
    {
        for (int i = 0; i < m_lstMenusLevel1.Count; i++)
        {
            if (i == index && m_lstMenusLevel1[i].ToggleComponent != null)
            {
                if (m_lstMenusLevel1[i].ToggleComponent.isOn)
                {
                    m_lstMenusLevel1[i].ToggleComponent.isOn = false;
                }
                m_lstMenusLevel1[i].ToggleComponent.isOn = true;
                break;
            }
        }
    }

    /// <summary>
    /// Returns the first entry whose toggle is on, or null when none is; if several are on, the
    /// lowest index wins. CurMenuLevel2 and CurMenuLevel3 scan their own lists the same way.
    /// </summary>
    public ExchangeHelper CurMenuLevel1
    {
        get
        {
            for (int i = 0; i < m_lstMenusLevel1.Count; i++)
            {
                if (m_lstMenusLevel1[i].ToggleComponent != null && m_lstMenusLevel1[i].ToggleComponent.isOn)
                {
                    return m_lstMenusLevel1[i];
                }
            }
            return null;
        }
    }

    public ExchangeHelper CurMenuLevel2
    {
        get
        {
            for (int i = 0; i < m_lstMenusLevel2.Count; i++)
            {
                if (m_lstMenusLevel2[i].ToggleComponent != null && m_lstMenusLevel2[i].ToggleComponent.isOn)
                {
                    return m_lstMenusLevel2[i];
                }
            }
            return null;
        }
    }
    public ExchangeHelper CurMenuLevel3
    {
        get
        {
            for (int i = 0; i < m_lstMenusLevel3.Count; i++)
            {
                if (m_lstMenusLevel3[i].ToggleComponent != null && m_lstMenusLevel3[i].ToggleComponent.isOn)
                {
                    return m_lstMenusLevel3[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Set by OnToggleValueChangeLevel3 from the level-three entry, or from the level-two entry
    /// when no level-three entry is on. It keeps its value after the menus are cleared.
    /// </summary>
    private string m_LastMenuLevel3Text;
    public string LastMenuLevel3Text
    {
        get
        {
            return m_LastMenuLevel3Text;
        }
    }
    private int m_LastMenuLevel3ID = 0;
    /// <summary>
    /// Falls back to the last recorded ID when no level-three toggle is on, for example after
    /// ClearState has switched it off. _OpenTab uses this ID to look up the filter configuration,
    /// and skips that lookup when the value is 0.
    /// </summary>
    public int MenuLevel3ID
    {
        get
        {
            if (CurMenuLevel3 != null)
            {
                return CurMenuLevel3.ID;
            }
            return m_LastMenuLevel3ID;
        }
    }

    private DazhaoItem m_curSelectedItem;
    /// <summary>
    /// Reuses the cached item while its toggle stays on. Otherwise it scans the active shown items
    /// for one that is on and caches it. It returns null when no item is on, so callers handle
    /// "nothing selected" and "selection switched off" in the same way.
    /// </summary>
    public DazhaoItem CurSelectDazhaoItem
    {
        get
        {
            if (m_curSelectedItem == null || !m_curSelectedItem.ToggleComponent.isOn)
            {
                for (int i = 0; i < m_curShowingItems.Count; i++)
                {
                    if (m_curShowingItems[i].gameObject.activeInHierarchy &&  m_curShowingItems[i].ToggleComponent.isOn)
                    {
                        m_curSelectedItem = m_curShowingItems[i];
                        return m_curShowingItems[i];
                    }
                }
            }
            if (m_curSelectedItem != null && m_curSelectedItem.ToggleComponent.isOn)
            {
                return m_curSelectedItem;
            }
            return null;
        }
    }

    private void OnEnable()
    {
        // Each handler is unregistered before it is registered, so that enabling the panel again
        // does not stack a second registration of the same handler.
        IExChangeSys exChangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exChangeSys != null)
        {
            exChangeSys.eventOnResOpenExchangeTab.UnregisterHandler(_OpenTab);
            exChangeSys.eventOnResOpenExchangeTab.RegisterHandler(_OpenTab);
        }
        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropsSys != null)
        {
            gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChange);
            gamePropsSys.OnPropsChange.RegisterHandler(_OnPropsChange);
        }
    }

    /// <summary>
    /// Besides dropping the handlers, ClearState empties the pane and switches the level-two and
    /// level-three selections off, so the panel opens again without a selection while level one
    /// stays on. Resetting m_level3MenuSelected stops the next tab response from auto-selecting an
    /// item.
    /// </summary>
    private void OnDisable()
    {
        IExChangeSys exChangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exChangeSys != null)
        {
            exChangeSys.eventOnResOpenExchangeTab.UnregisterHandler(_OpenTab);
        }
        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropsSys != null)
        {
            gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChange);
        }
        ClearState();
        m_level3MenuSelected = false;
    }

    /// <summary>
    /// Switching the level-three and level-two toggles off here also runs their handlers. When the
    /// level-two handler finds no level-two entry on, it destroys the level-three toggles.
    /// </summary>
    private void ClearState()
    {
        m_MoneyParent.SetActive(false);
        m_PropsDesc.text = string.Empty;
        m_PropsProperty.text = string.Empty;
        m_CentralTips.gameObject.SetActive(true);
        m_DazhaoIconBox.Clear();
        for (int i = 0; i < m_Materials.Length; i++)
        {
            SetMaterial(i, 0);
        }
        for (int i = 0; i < m_AttrIds.Length; i++)
        {
            Transform t = m_AttrIds[i].transform.parent;
            if (t != null)
            {
                t.gameObject.SetActive(false);
            }
        }
        // Empties the pane in the same way as OnToggleValueChangeLevel3 does when no level-three
        // entry is on. It also drops the shown item list, the cached selection and the buy-limit
        // text.
        if (CurMenuLevel3 != null)
        {
            CurMenuLevel3.ToggleComponent.isOn = false;
        }
        if (CurMenuLevel2 != null)
        {
            CurMenuLevel2.ToggleComponent.isOn = false;
        }
        m_FilterParent.SetActive(false);
        m_RightUITips.gameObject.SetActive(true);
        m_curShowingItems.Clear();
        m_curSelectedItem = null;
        _ClearItems();
        m_DazhaoButton.gameObject.SetActive(false);
        m_BuyLimitText.gameObject.SetActive(false);        
    }
        
	// Use this for initialization
	private void Awake ()
    {
        // This is the instance GetInstance returns until OnDestroy clears it; if several panels
        // exist, the one whose Awake ran last is returned.
        _insance = this;
        IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exchangeSys != null)
        {
            exchangeSys.eventOnResExchangeItem.UnregisterHandler(_OnResExchangeResult);
            exchangeSys.eventOnResExchangeItem.RegisterHandler(_OnResExchangeResult);
            // Upper limit on equipment use level: _OpenTab and StartFilter keep equipment above
            // this value hidden.
            m_maxShowLevel = exchangeSys.GetClientMaxRoleShowLevel();
        }

        // LoadMenuConf must run before the next line, which indexes [0] and so requires that at
        // least one level-one toggle was built. Turning that toggle on selects the first tab.
        LoadMenuConf();
        m_lstMenusLevel1[0].ToggleComponent.isOn = true;

        // Captured before anything turns the text red, so it holds the color set in the inspector.
        m_MoneyTextColorBak = m_MoneyText.color;
    }

    private void Start()
    {
        m_UpTips.text = Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)m_TextUpTips);
        m_PropsProperty.text = string.Empty;
        FirstInit();

        // Turns the filter toggle on after a one-frame delay and writes the filter label for the
        // current hero level.
        AdjustLevel();
    }

    /// <summary>
    /// Unregisters only the exchange-result handler, because the tab and prop handlers are already
    /// removed in OnDisable. It then nulls every inspector reference and list, clearing each list's
    /// entries before the list itself.
    /// </summary>
    private void OnDestroy()
    {
        IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exchangeSys != null)
        {
            exchangeSys.eventOnResExchangeItem.UnregisterHandler(_OnResExchangeResult);
        }
        _insance = null;

        if (m_TmpToggles != null)
        {
            for (int i = 0; i < m_TmpToggles.Length; i++)
            {
                m_TmpToggles[i] = null;
            }
            m_TmpToggles = null;
        }

        if (m_ParentLst != null)
        {
            for (int i = 0; i < m_ParentLst.Length; i++)
            {
                m_ParentLst[i] = null;
            }
            m_ParentLst = null;
        }
        m_TmpItem = null;
        m_ItemParent = null;
        m_itemsScroll = null;

        m_DazhaoIconBox = null;
        m_UpTips = null;
        m_CentralTips = null;
        m_PropsDesc = null;
        m_PropsProperty = null;
        m_DownTips = null;
        if (m_Materials != null)
        {
            for (int i = 0; i < m_Materials.Length; i++)
            {
                m_Materials[i] = null;
            }
            m_Materials = null;
        }
        m_MoneyParent = null;
        m_MoneyImg = null;
        m_MoneyText = null;
        m_DazhaoButton = null;
        m_FilterToggle = null;
        m_FilterText = null;
        if (m_AttrIds != null)
        {
            for (int i = 0; i < m_AttrIds.Length; i++)
            {
                m_AttrIds[i] = null;
            }
            m_AttrIds = null;
        }
        if (m_AttrVars != null)
        {
            for (int i = 0; i < m_AttrVars.Length; i++)
            {
                m_AttrVars[i] = null;
            }
            m_AttrVars = null;
        }
        m_RightUITips = null;
        if (m_MaterialNumText != null)
        {
            for (int i = 0; i < m_MaterialNumText.Length; i++)
            {
                m_MaterialNumText[i] = null;
            }
            m_MaterialNumText = null;
        }
        m_FilterParent = null;
        m_DazaoEffect = null;
        m_ResultEffect = null;
        if (m_AttrHorizonGroup != null)
        {
            for (int i = 0; i < m_AttrHorizonGroup.Length; i++)
            {
                m_AttrHorizonGroup[i] = null;
            }
            m_AttrHorizonGroup = null;
        }

        if (m_lstMenusLevel1 != null)
        {
            for (int i = 0; i < m_lstMenusLevel1.Count; i++)
            {
                m_lstMenusLevel1[i] = null;
            }
            m_lstMenusLevel1 = null;
        }
        if (m_lstMenusLevel2 != null)
        {
            for (int i = 0; i < m_lstMenusLevel2.Count; i++)
            {
                m_lstMenusLevel2[i] = null;
            }
            m_lstMenusLevel2 = null;
        }
        if (m_lstMenusLevel3 != null)
        {
            for (int i = 0; i < m_lstMenusLevel3.Count; i++)
            {
                m_lstMenusLevel3[i] = null;
            }
            m_lstMenusLevel3 = null;
        }
        if (m_curShowingItems != null)
        {
            for (int i = 0; i < m_curShowingItems.Count; i++)
            {
                m_curShowingItems[i] = null;
            }
            m_curShowingItems = null;
        }
        m_curSelectedItem = null;
        m_LastMenuLevel3Text = null;
        m_BuyLimitText = null;
    }

    private void AdjustLevel()
    {
        StartCoroutine(delayAdjustLevel());//这里必须要用协成使toggle isOn值变化延迟一帧设置，否则影响Toggle的UI事件响应
        // The label is computed from m_curShowingItems as it is at this moment, which is usually
        // empty this early; AdjustFilterText rewrites it once a tab has loaded.
        m_FilterText.text = string.Format("顯示{0}級及以上", GetFilterLevelByActorLevel()); 
    }

    /// <summary>
    /// Called at the end of _OpenTab, because GetFilterLevelByActorLevel depends on the first shown
    /// item, which exists only after the tab has loaded.
    /// </summary>
    private void AdjustFilterText()
    {
        m_FilterText.text = string.Format("顯示{0}級及以上", GetFilterLevelByActorLevel());
    }

    /// <summary>
    /// Waits one frame, then turns the filter on. A change to the toggle's value goes to
    /// OnFilterToggleValueChange.
    /// </summary>
    private IEnumerator delayAdjustLevel()
    {
        yield return null;
        m_FilterToggle.isOn = true;
    }


    /// <summary>
    /// Result is the hero level rounded down to ten plus an offset for the first shown item's
    /// equipment slot. Example: hero level 47 gives 40; a helmet first gives offset 3, so the
    /// threshold is 43, and since 47 is not below 43, 43 is returned. At hero level 41, the loop
    /// lowers the base instead: an item with use level 33 gives 30, so 33 is returned. With no
    /// items, or when the first item is not equipment, the offset stays 0.
    /// </summary>
    private int GetFilterLevelByActorLevel()
    {
        int equipDWLevel = 0;
        // Integer division drops the units digit, for example 47 / 10 * 10 = 40.
        int equipBaseLevel = ((int)ActorUtility.GetHeroLevel()) / 10 * 10;
        int baseLevelForFilter = equipBaseLevel;
        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        IExChangeSys exchagneSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
        if (m_curShowingItems.Count > 0 && m_curShowingItems[0] != null && m_curShowingItems[0].Info != null && exchagneSys != null)
        {
            // Only the first shown item's slot sets the offset for the whole list; ride equipment
            // and slots without a case keep the offset at 0.
            GamePropsEquip equip = exchagneSys.Build(m_curShowingItems[0].Info.dwItemNo, (byte)m_curShowingItems[0].m_Color, (byte)m_curShowingItems[0].m_Quality) as GamePropsEquip;
            if (equip != null && gamePropsSys != null && !equip.IsRideEquip)
            {
                EnmEquipBagSlot bagSlot = gamePropsSys.GetEquipBagSlot(equip);
                switch (bagSlot)
                {
                    case EnmEquipBagSlot.NECKLACE_GRID:
                        equipDWLevel = 9;
                        break;
                    case EnmEquipBagSlot.WEAPON_GRID:
                        equipDWLevel = 1;
                        break;
                    case EnmEquipBagSlot.SUBWEAPON_GRID:
                        equipDWLevel = 2;
                        break;
                    case EnmEquipBagSlot.RING_GRID_1:
                        equipDWLevel = 7;
                        break;
                    case EnmEquipBagSlot.RING_GRID_2:
                        equipDWLevel = 7;
                        break;
                    case EnmEquipBagSlot.HELMET_GRID:
                        equipDWLevel = 3;
                        break;
                    case EnmEquipBagSlot.ARMOR_GRID:
                        equipDWLevel = 5;
                        break;
                    case EnmEquipBagSlot.PANTS_GRID:
                        equipDWLevel = 8;
                        break;
                    case EnmEquipBagSlot.GLOVES_GRID:
                        equipDWLevel = 4;
                        break;
                    case EnmEquipBagSlot.SHOE_GRID:
                        equipDWLevel = 6;
                        break;
                    case EnmEquipBagSlot.FASHION_GRID:
                        break;
                    case EnmEquipBagSlot.JADE_GRID:
                        break;
                    case EnmEquipBagSlot.BLOODWOVEN_GRID:
                        break;
                    default:
                        break;
                }
            }

            // The base is lowered only when the hero is below the threshold. Any item whose use
            // level is under the threshold replaces the base with its own level rounded down to
            // ten.
            if (ActorUtility.GetHeroLevel() < equipBaseLevel + equipDWLevel)  // 优先考虑最低物品等级
            {
                for (int i = 0; i < m_curShowingItems.Count; i++)
                {
                    GamePropsEquip equipConf = exchagneSys.Build(m_curShowingItems[i].Info.dwItemNo, (byte)m_curShowingItems[i].m_Color, (byte)m_curShowingItems[i].m_Quality) as GamePropsEquip;
                    if (equipConf != null && equipConf.PropsUseLevel < equipBaseLevel + equipDWLevel)
                    {
                        // Each qualifying item overwrites this value, so the last one in list
                        // order decides it.
                        baseLevelForFilter = equipConf.PropsUseLevel / 10 * 10;
                    }
                }
            }
        }
        return baseLevelForFilter + equipDWLevel;
    }

    /// <summary>
    /// Returns the use level of the first active shown item whose use level is at least baseLevel,
    /// or 1 when no item qualifies or the exchange service is missing. Items whose Build result is
    /// not equipment are skipped and not cached, so they are built again on every call.
    /// </summary>
    private int GetFirstEquipLevelGT(int baseLevel)
    {
        IExChangeSys exchangeSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
        if (exchangeSys == null)
        {
            return 1;
        }
        for (int i = 0; i < m_curShowingItems.Count; i++)
        {
            if (m_curShowingItems[i] != null && m_curShowingItems[i].Info != null && m_curShowingItems[i].gameObject.activeSelf)
            {
                int levelOfEquip = 0;
                if (!m_DicEquipUseLevel.TryGetValue(m_curShowingItems[i].Info.dwItemNo, out levelOfEquip))
                {
                    GamePropsEquip equip = exchangeSys.Build(m_curShowingItems[i].Info.dwItemNo, (byte)m_curShowingItems[i].m_Color, (byte)m_curShowingItems[i].m_Quality) as GamePropsEquip;
                    if (equip == null)
                    {
                        continue;
                    }
                    m_DicEquipUseLevel.Add(m_curShowingItems[i].Info.dwItemNo, equip.PropsUseLevel);
                    levelOfEquip = equip.PropsUseLevel;
                }

                if (levelOfEquip >= baseLevel)
                {
                    return levelOfEquip;
                }
            }
        }

        return 1;
    }

    /// <summary>
    /// Overrides the active state that _OpenTab set for each item. Only levelSec varies between
    /// calls, and OnFilterToggleValueChange passes 0 when the filter is off.
    /// </summary>
    private void StartFilter(int levelSec)
    {
        for (int i = 0; i < m_curShowingItems.Count; i++)
        {
            bool canShow = m_curShowingItems[i].CanPassFilter(0, 0, levelSec, 255, m_maxShowLevel);
            m_curShowingItems[i].gameObject.SetActive(canShow);
        }
    }

    private void FirstInit()
    {

    }

    private bool m_level3MenuSelected;
    private int m_maxShowLevel;
    /// <summary>
    /// Waits frame by frame until each menu level has been built, then turns on the first entry of
    /// level two and then of level three. A negative index skips choosing a level-one entry. The
    /// level-three wait also requires the first level-two toggle to be on, because level-three
    /// toggles are only built by the level-two handler. If a list never fills, polling continues
    /// until the GameObject is deactivated or the component is destroyed.
    /// </summary>
    private IEnumerator DelaySelectLevel3Menu(int indexOfMenuLevel1 = 0)
    {
        // Cleared so that the first tab response after a level-one switch does not auto-select an
        // item; _OpenTab sets it again for later responses.
        m_level3MenuSelected = false;
        if (indexOfMenuLevel1 >= 0)
        {
            while (m_lstMenusLevel1 == null || m_lstMenusLevel1.Count <= 0)
            {
                yield return null;
            }
            if (m_lstMenusLevel1.Count > indexOfMenuLevel1 && m_lstMenusLevel1[indexOfMenuLevel1] != null)
            {
                m_lstMenusLevel1[indexOfMenuLevel1].ToggleComponent.isOn = true;
            }
        }
        while (m_lstMenusLevel2 == null || m_lstMenusLevel2.Count <= 0 || m_lstMenusLevel2[0] == null)
        {
            yield return null;
        }
        m_lstMenusLevel2[0].ToggleComponent.isOn = true;
        while (m_lstMenusLevel3 == null || m_lstMenusLevel3.Count <= 0 || m_lstMenusLevel3[0] == null || !m_lstMenusLevel2[0].ToggleComponent.isOn)
        {
            yield return null;
        }
        m_lstMenusLevel3[0].ToggleComponent.isOn = true;
    }

    /// <summary>
    /// Builds the level-one toggles from the root categories returned by GetSubMenus(-1). Each
    /// helper stores its child list, so the deeper levels need no further lookups. After success,
    /// eventOnMenuLoaded(1) is raised; a missing template instance or helper returns early,
    /// skipping that event.
    /// </summary>
    private void LoadMenuConf()
    {
        IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exchangeSys != null)
        {
            List<C_ExchangeCateIDConf> arrMenuConf = exchangeSys.GetSubMenus(-1);
            if (arrMenuConf == null || arrMenuConf.Count == 0) 
            {
                Debug.Error("兑换配置一级菜单为空！！！！！");
                return;
            }
            for (int i = 0; i < arrMenuConf.Count; i++) 
            {
                C_ExchangeCateIDConf cfg = arrMenuConf[i];
                if (cfg == null) 
                {
                    Debug.Error("空引用！！！");
                    continue;
                }
                GameObject go = Instantiate(m_TmpToggles[0]) as GameObject;
                if (go == null) 
                {
                    Debug.Error("Instantiate失败！！");
                    return;
                }
                ExchangeHelper helper = go.GetComponent<ExchangeHelper>();
                if (helper != null)
                {
                    // -1 marks a root entry, the same key used to fetch the roots above.
                    helper.ParetID = -1;
                    helper.ID = cfg.ID;
                    // The name is converted to vertical text for both the normal label and the
                    // selected-state label.
                    helper.TextComponent.text = TextUtility.ToVerticalText(StringUtility.UTF8BytesToString(ref cfg.Name));   //  默认字体(汉仪中圆简)不支持英文竖排
					
					ToggleColorChange toggleColorChange = go.GetComponent<ToggleColorChange>();
					if(toggleColorChange != null && toggleColorChange.m_selectedText != null)
					{
						toggleColorChange.m_selectedText.text  = TextUtility.ToVerticalText(StringUtility.UTF8BytesToString(ref cfg.Name));
					}
					
                    helper.SubIDList = exchangeSys.GetSubMenus(cfg.ID);
                    m_lstMenusLevel1.Add(helper);

                    go.name = string.Format("menulevel1_{0}", cfg.ID);
                    go.transform.SetParent(m_ParentLst[0]);
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.SetActive(true);
                }
                else 
                {
                    Debug.Error("未正确挂载ExchangeHelper 脚本！！！！");
                    return;
                }
            }

            if (exchangeSys.eventOnMenuLoaded != null) 
            {
                exchangeSys.eventOnMenuLoaded.Invoke(1);
            }
        }
    }//  end LoadMenuConf

    /// <summary>
    /// DestroyImmediate removes the toggles at once. Because of this, the sibling index that
    /// OnToggleValueChangeLevel2 reads right after clearing level three no longer counts the old
    /// toggles. The list is then emptied so that the CurMenuLevel scans never reach destroyed
    /// helpers.
    /// </summary>
    private void ClearMenu(List<ExchangeHelper> subIDList)
    {
        if (subIDList != null && subIDList.Count > 0) 
        {
            for (int i = 0; i < subIDList.Count; i++) 
            {
                GameObject.DestroyImmediate(subIDList[i].gameObject);
            }
            subIDList.Clear();
        }
    }//  end ClearMenu

    /// <summary>
    /// Reads CurMenuLevel1 for each ParetID, so a level-one entry must already be on.
    /// eventOnMenuLoaded(2) is raised even when the list is empty.
    /// </summary>
    private void LoadMenuLevel2(List<C_ExchangeCateIDConf> subIDList) 
    {
        IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exchangeSys != null)
        {
            if (subIDList != null && subIDList.Count > 0)
            {
                for (int i = 0; i < subIDList.Count; i++)
                {
                    C_ExchangeCateIDConf cfg = subIDList[i];
                    if (cfg == null)
                    {
                        Debug.Error("空引用！！！");
                        continue;
                    }
                    GameObject go = Instantiate(m_TmpToggles[1]) as GameObject;
                    if (go == null)
                    {
                        Debug.Error("Instantiate失败！！");
                        return;
                    }
                    ExchangeHelper helper = go.GetComponent<ExchangeHelper>();
                    if (helper != null)
                    {
                        helper.ParetID = CurMenuLevel1.ID;
                        helper.ID = cfg.ID;
                        helper.TextComponent.text = StringUtility.UTF8BytesToString(ref cfg.Name);
                        helper.SubIDList = exchangeSys.GetSubMenus(cfg.ID);
                        m_lstMenusLevel2.Add(helper);

                        go.name = string.Format("menulevel2_{0}", cfg.ID);
                        go.transform.SetParent(m_ParentLst[1]);
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = Vector3.zero;
                        go.SetActive(true);
                    }
                    else
                    {
                        Debug.Error("未正确挂载ExchangeHelper 脚本！！！！");
                        return;
                    }
                }
            }

            if (exchangeSys.eventOnMenuLoaded != null)
            {
                exchangeSys.eventOnMenuLoaded.Invoke(2);
            }
        }
    }//  end LoadMenuLevel2

    /// <summary>
    /// Level-three toggles share container [1] with level two. Each one is placed right after its
    /// parent: a parent at sibling index 2 with three children puts them at 3, 4 and 5, so they
    /// appear below that entry and above the next level-two entry.
    /// </summary>
    private void LoadMenuLevel3(int parentSiblingIndex, List<C_ExchangeCateIDConf> subIDList)
    {
        ISpriteManager spriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);

        IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (exchangeSys != null)
        {
            if (subIDList != null && subIDList.Count > 0)
            {
                for (int i = 0; i < subIDList.Count; i++)
                {
                    C_ExchangeCateIDConf cfg = subIDList[i];
                    if (cfg == null)
                    {
                        Debug.Error("空引用！！！");
                        continue;
                    }
                    GameObject go = Instantiate(m_TmpToggles[2]) as GameObject;
                    if (go == null)
                    {
                        Debug.Error("Instantiate失败！！");
                        return;
                    }
                    ExchangeHelper helper = go.GetComponent<ExchangeHelper>();
                    if (helper != null)
                    {
                        helper.ParetID = CurMenuLevel2.ID;
                        helper.ID = cfg.ID;
                        helper.TextComponent.text = StringUtility.UTF8BytesToString(ref cfg.Name);
                        helper.SubIDList = exchangeSys.GetSubMenus(cfg.ID);

                        if (spriteManager != null)
                        {
                            // Icons load asynchronously. The callback writes the sprite only if
                            // the helper still has its image component when the load finishes.
                            spriteManager.LoadSpriteAsync(StringUtility.UTF8BytesToString(ref cfg.ResID), (sprite, error, resourcePath, customParam) =>
                            {
                                if (helper.ResImgComponent != null)
                                {
                                    helper.ResImgComponent.sprite = sprite;
                                }
                            });
                        }
                        

                        m_lstMenusLevel3.Add(helper);

                        go.name = string.Format("menulevel3_{0}", cfg.ID);
                        go.transform.SetParent(m_ParentLst[1]);
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.SetSiblingIndex(parentSiblingIndex + i + 1);
                        go.SetActive(true);

                        // The flags are cleared on the first child only, so an empty child list
                        // leaves them set until a later load.
                        if (!isFirstInit && !isChangeTab && isChangeMenuLevel2 && i == 0)
                        {
                            isChangeMenuLevel2 = false;
                        }
                        if (!isFirstInit && isChangeTab && i == 0)
                        {
                            isChangeTab = false;
                        }

                        if (isFirstInit && i == 0)
                        {
                            isFirstInit = false;
                        }
                    }
                    else
                    {
                        Debug.Error("未正确挂载ExchangeHelper 脚本！！！！");
                        return;
                    }
                }//  end for

                
            }

            if (exchangeSys.eventOnMenuLoaded != null)
            {
                exchangeSys.eventOnMenuLoaded.Invoke(3);
            }
        }
    }//  end LoadMenuLevel3
     
		/// <summary>
		/// Only the switch to on is handled. Unless this is the first initialisation, it marks a
		/// tab change, destroys levels two and three, builds level two from the new entry's
		/// children and starts the coroutine that selects the first level-two and level-three
		/// entries.
		/// </summary>
		public void OnToggleValueChangeLevel1(bool isOn)
	{
		if(isOn)
		{
			if(!isFirstInit) { 
				isChangeTab = true;
			}
			ExchangeHelper helper = CurMenuLevel1;
			if(helper != null)
			{
				ClearMenu(m_lstMenusLevel2);
				ClearMenu(m_lstMenusLevel3);
				LoadMenuLevel2(helper.SubIDList);
			}
			m_level3MenuSelected = false;
			StartCoroutine(DelaySelectLevel3Menu(-1));
		}
	}
	
	/// <summary>
	/// When the selected entry has no child list, the tab is requested from the server with the
	/// level-one and level-two IDs; otherwise level three is built under this entry. A switch to
	/// off clears level three only when no level-two entry is still on.
	/// </summary>
	public void OnToggleValueChangeLevel2(bool isOn)
	{
		if(isOn)
		{
			if(!isFirstInit && !isChangeTab)
			{
				isChangeMenuLevel2 = true;
			}
			ExchangeHelper helper = CurMenuLevel2;
			if(helper != null)
			{
				ClearMenu(m_lstMenusLevel3);
				if(helper.SubIDList == null)
				{
					IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
					if(exchangeSys != null && CurMenuLevel1 != null && CurMenuLevel2 != null)
					{
						exchangeSys.ReqOpenExchangeTab(CurMenuLevel1.ID, CurMenuLevel2.ID);
					}
				}else{
					LoadMenuLevel3(helper.transform.GetSiblingIndex(), helper.SubIDList);
				}
			}
		}else{
			if(CurMenuLevel2 == null)
			{
				ClearMenu(m_lstMenusLevel3);
			}
		}
	}

    /// <summary>
    /// When switched on, this requests the tab for all three IDs and records the label and ID that
    /// LastMenuLevel3Text and MenuLevel3ID return later. The check below runs whether the toggle
    /// was switched on or off.
    /// </summary>
    public void OnToggleValueChangeLevel3(bool isOn)
    {
        if (isOn)
        {
            IExChangeSys exchangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
            if (exchangeSys != null && CurMenuLevel1 != null && CurMenuLevel2 != null && CurMenuLevel3 != null)
            {
                exchangeSys.ReqOpenExchangeTab(CurMenuLevel1.ID, CurMenuLevel2.ID, CurMenuLevel3.ID);
            }

            ExchangeHelper helper = CurMenuLevel3;
            if (helper == null) 
            {
                helper = CurMenuLevel2;            
            }
            if (helper != null)
            {
                m_LastMenuLevel3Text = helper.TextComponent.text;
                m_LastMenuLevel3ID = helper.ID;
            }
        }

        // When no level-three entry is on, this empties the pane and destroys the item objects. It
        // does the same resets as ClearState but leaves m_curShowingItems and the selection
        // untouched.
        if (CurMenuLevel3 == null)
        {
            m_MoneyParent.SetActive(false);
            m_PropsDesc.text = string.Empty;
            m_PropsProperty.text = string.Empty;
            m_CentralTips.gameObject.SetActive(true);
            m_DazhaoIconBox.Clear();
            for (int i = 0; i < m_Materials.Length; i++)
            {
                SetMaterial(i, 0);
            }
            for (int i = 0; i < m_AttrIds.Length; i++)
            {
                Transform t = m_AttrIds[i].transform.parent;
                if (t != null)
                {
                    t.gameObject.SetActive(false);
                }
            }
            m_FilterParent.SetActive(false);
            m_RightUITips.gameObject.SetActive(true);
            _ClearItems();
            m_DazhaoButton.gameObject.SetActive(false);
        }
    }

    public void OnFilterToggleValueChange(bool isOn)
    {
        if (isOn)
        {
            // When on, items below the threshold that depends on level and slot are hidden; when
            // off, 0 is passed to StartFilter.
            StartFilter(GetFilterLevelByActorLevel());
        }
        else
        {
            StartFilter(0);
        }
    }

    public void OnBtnClose()
    {
        IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (sys != null)
        {
            sys.DestroyUI(UIID.UIID_ExchangeUI);
        }
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the child count and indexes stay stable
    /// while this loop runs.
    /// </summary>
    private void _ClearItems()
	{
        for (int i = 0; i < m_ItemParent.childCount; i++)
        {
            Destroy(m_ItemParent.GetChild(i).gameObject);
        }
    }

	/// <summary>
	/// Rejects a zero count or an empty array. Otherwise it destroys the old item objects, sorts
	/// the entries by iSeq, builds iNum new items and sets their visibility. It then applies the
	/// filter and rewrites its label, may auto-select the first active item, and scrolls the list
	/// back to the top.
	/// </summary>
	private void _OpenTab(byte iNum, ExchangeInfo[] infos)
	{
        if (iNum == 0 || infos == null || infos.Length == 0)
		{
			Debug.Error("兑换系统服务器下发消息有误！");
			return;
		}

        m_curShowingItems.Clear();
        _ClearItems();

		bool isFilterOn = false;
		IExChangeSys exchangeSys = Framework.GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
		if (exchangeSys != null && MenuLevel3ID > 0) {
			C_ExchangeCateIDConf cate = exchangeSys.GetConf(MenuLevel3ID); 
			// The filter is offered only when the category configuration has filterOn set to 1 and
			// the service also reports it as on for this ID.
			isFilterOn = cate != null && cate.filterOn == 1 && exchangeSys.IsFilterOn(MenuLevel3ID);
			m_FilterParent.SetActive(isFilterOn);
		}

        List<ExchangeInfo> ltInfos = new List<ExchangeInfo>(infos);
        // Sorts ascending by iSeq, so sequence numbers 3, 1, 2 become 1, 2, 3.
        ltInfos.Sort((A, B) => A.iSeq - B.iSeq);

        for (int i = 0; i < iNum; i++)
        {
            if (ltInfos[i] == null)
            {
                Debug.Error("兑换系统服务器下发消息有误！");
                continue;
            }
            GameObject go = Instantiate(m_TmpItem) as GameObject;
            if (go == null)
            {
                Debug.Error("Instantiate失败!");
                continue;
            }
            go.transform.SetParent(m_ItemParent);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            // 自动设置物品
            DazhaoItem item = go.GetComponent<DazhaoItem>();
            if (item != null)
            {
                item.InitWith(ltInfos[i]);
            }
            // With the filter on, every item starts hidden and StartFilter below decides. With the
            // filter off, goods are shown, and equipment is shown only when its use level is at
            // most m_maxShowLevel: for example, 60 is shown under a limit of 80 but hidden under a
            // limit of 50.
            go.SetActive(!isFilterOn && item.m_dstIconBox != null && item.m_dstIconBox.Props != null && 
                (item.m_dstIconBox.Props.PropsType == EnmItemType.ITEM_TYPE_GOODS ||
                item.m_dstIconBox.Props.PropsType == EnmItemType.ITEM_TYPE_EQUIP && item.m_dstIconBox.Props.PropsUseLevel <= m_maxShowLevel));
            m_curShowingItems.Add(item);
        }
        m_RightUITips.gameObject.SetActive(false);
		// Setting isOn raises the toggle event only when the value changes, so StartFilter is also
		// called directly to cover the case where the filter was already on.
		m_FilterToggle.isOn = isFilterOn; 
		if(m_FilterToggle.isOn)
		{
			StartFilter(GetFilterLevelByActorLevel());
		}

        AdjustFilterText();

		// Auto-selects the first active item only after the first tab handled since enable, and
		// only when no level-one switch has reset the flag since the last response.
		if(m_level3MenuSelected && !m_firstOpenTab)
		{
			for(int i = 0; i < m_curShowingItems.Count; i ++)
			{
				if(m_curShowingItems[i].gameObject.activeSelf)
				{
					m_curShowingItems[i].ToggleComponent.isOn = true;
					break;
				}
			}
		}

		if(m_firstOpenTab)
		{
			m_firstOpenTab = false;
		}
		else
		{
			m_level3MenuSelected = true;
		}
        // A vertical normalized position of 1 is the top of the scroll view.
        m_itemsScroll.verticalNormalizedPosition = 1f;
    }

    /// <summary>
    /// Hides every attribute row, skipping any name text slot that is empty.
    /// </summary>
    private void HideAllAttr()
    {
        for (int i = 0; i < m_AttrIds.Length; i++)
        {
            if (m_AttrIds[i] == null)
            {
                continue;
            }
            Transform t = m_AttrIds[i].transform.parent;
            if (t != null)
            {
                t.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills rows 0 and 1 with a stone's two configured attributes, and only for goods. A row is
    /// shown only when both its ID and its value are positive. The configured attribute ID is
    /// mapped to the server ID before its name and formatted value are looked up.
    /// </summary>
    private void SetStoneAttr(GameProps props)
    {
        HideAllAttr();
        if (props != null && props.PropsType == EnmItemType.ITEM_TYPE_GOODS)
        {
            C_StoneAttr stoneAttr = Framework.Singleton<GamePropsSys>.Instance.GetStoneAttrById((uint)props.ItemConfigID);
            if (stoneAttr != null)
            {
                int[] arrAttrId = new int[]{ stoneAttr.AttrID1, stoneAttr.AttrID2};
                int[] arrAttrValue = new int[]{ stoneAttr.AttrValue1, stoneAttr.AttrValue2};
                for (int j = 0; j < arrAttrId.Length; j++)
                {
                    Transform t = m_AttrIds[j].transform.parent;
                    if (t != null)
                    {
                        t.gameObject.SetActive(false);
                    }
                    if (arrAttrId[j] > 0 && arrAttrValue[j] > 0)
                    {
                        int attrID = Framework.Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((EnmResActorAttrType)arrAttrId[j]);
                        string attrName = ActorUtility.GetAttrNameByAttrID(attrID);
                        string attrValue = GamePropsTipsHepler.FormatAttrValue(attrID, arrAttrValue[j]);

                        m_AttrIds[j].text = attrName;
                        m_AttrVars[j].text = attrValue;
                        if (t != null)
                        {
                            t.gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Non-equipment or equipment without base attributes hides every row. Otherwise j is passed by
    /// ref, so the helper may move the index, and the row written is j as it stands after the call.
    /// nextIndex keeps the last filled index; for example, attributes filled at 0 to 3 give 3,
    /// which shows the second horizontal group.
    /// </summary>
    private void SetBaseAttr(GamePropsEquip equip)
    {
        if (equip == null || equip.m_kEquipBaseAttr == null)
        {
            HideAllAttr();
            return;
        }

		int nextIndex = 0;
		for (int j = 0; j < m_AttrIds.Length; j++)
		{
			string strName = string.Empty;
			string strValue = string.Empty;
			bool bGetValue = GamePropsTipsHepler.GetAttrValue(equip.m_kEquipBaseAttr.astAttr, equip.m_kEquipBaseAttr.bAttrNum, ref j, ref strName, ref strValue);
			Transform t = m_AttrIds[j].transform.parent;
			if (bGetValue)
			{
				nextIndex = j;
				m_AttrIds[j].text = strName;
				m_AttrVars[j].text = strValue;
				if (t != null)
				{
					t.gameObject.SetActive(true);
				}
			}
			else
			{
				// 屏蔽属性不能删掉，否则显示出来的属性值会错误
				if (t != null)
				{
					t.gameObject.SetActive(false);
				}
			}
        }
		if(nextIndex >= 3 && m_AttrHorizonGroup.Length >= 2)
		{
			m_AttrHorizonGroup[1].SetActive(true);
		}else if(nextIndex < 3 && m_AttrHorizonGroup.Length >= 2)
		{
			m_AttrHorizonGroup[1].SetActive(false);
		}
    }


    /// <summary>
    /// Fills the pane for the clicked item. It builds a preview from the item number, color and
    /// prefix, which is also stored as quality, and shows the count, description and three
    /// materials. Base attributes are shown, and stone attributes replace them for stones. It also
    /// sets the cost and its color, shows the button, applies the buy limit and raises
    /// eventOnSelectDazhaoItem. _OnPropsChange calls it again to refresh the material counts.
    /// </summary>
    public void ClickDazhaoItem(DazhaoItem curSelectedItem)
    {
		if(curSelectedItem == null) {
			return;
		}
        m_curSelectedItem = curSelectedItem;
        var info = m_curSelectedItem.Info;
        if (info == null)
        {
            return;
        }
        GameProps gameProps = null;
        IExChangeSys exchangableSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
        if (exchangableSys != null) 
        {
            gameProps = exchangableSys.Build(info.dwItemNo, info.bColor, info.bPrefix);            
        }       
        
        if (gameProps != null)
        {
            gameProps.Color = info.bColor;
            gameProps.Quality = info.bPrefix;
            m_DazhaoIconBox.SetProps(gameProps);
            m_DazhaoIconBox.SetIconText(EnumIconBoxLayer.PropsNum_Layer, info.iNum.ToString());
        }
        m_PropsDesc.text = m_curSelectedItem.Desc;
        // A material number of 0 makes SetMaterial hide that slot.
        uint[] arrItemNo = new uint[3] {info.dwItemNo1, info.dwItemNo2, info.dwItemNo3};
        uint[] arrItemCount = new uint[3] {info.dwItemCount1, info.dwItemCount2, info.dwItemCount3};
        for (int i = 0; i < arrItemNo.Length; i++)
        {
            SetMaterial(i, arrItemNo[i], arrItemCount[i]);
        }
        
        // For non-equipment the cast yields null and every attribute row is hidden; the stone
        // check below may then fill rows 0 and 1.
        SetBaseAttr(gameProps as GamePropsEquip);


        //宝石显示附加属性
        if (Framework.Singleton<GamePropsSys>.Instance != null)
        {
            if(Framework.Singleton<GamePropsSys>.Instance.IsStone(gameProps))
            {
                SetStoneAttr(gameProps);
            }
        }

        // Money type 0 hides the cost icon. The amount text below is still written either way.
        if (info.bMoneyType == 0)
        {
            m_MoneyParent.SetActive(false);
        }
        else
        {
            m_MoneyParent.SetActive(true);
            if (Framework.Singleton<CurrencySys>.Instance != null)
            {
                Sprite moneyIcon = Framework.Singleton<CurrencySys>.Instance.GetCurrencyIcon((enmClientMoneyType)info.bMoneyType);
                if (moneyIcon != null)
                {
                    m_MoneyImg.sprite = moneyIcon;
                }
            }
        }
        m_MoneyText.text = TextUtility.GetSilverStr((int)info.dwMoneyCount);
        // The amount turns red when the hero cannot afford it; IsMoneyEnough answers true when it
        // cannot decide.
        m_MoneyText.color = IsMoneyEnough((enmClientMoneyType)info.bMoneyType, info.dwMoneyCount) ? m_MoneyTextColorBak : Color.red;
        m_DazhaoButton.gameObject.SetActive(true);
        m_CentralTips.gameObject.SetActive(false);

        CheckLimit(m_curSelectedItem);

        if (exchangableSys != null)
        {
            exchangableSys.eventOnSelectDazhaoItem.Invoke(curSelectedItem);
        }
	}
    /// <summary>
    /// Resets the button to normal first, so only the current item can make it grey. The button
    /// turns grey when the item is time-controlled and iTime is 0; _OnResExchangeResult updates
    /// iTime with the remaining count.
    /// </summary>
    private void CheckLimit(DazhaoItem item)
    {
        UI_Utl.SetButtonGrey(m_DazhaoButton.gameObject, false);
        if (item != null && item.Info != null)
        {
            string strlimit = item.GetExchangeLimitStr();
            m_BuyLimitText.text = strlimit;
            m_BuyLimitText.gameObject.SetActive(true);
            if (item.Info.bTimeCtrl != 0 && item.Info.iTime == 0)
            {
                UI_Utl.SetButtonGrey(m_DazhaoButton.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Bound currencies also count the unbound balance. For example, with 300 silver and 200 bound
    /// silver, a price of 450 passes as BindSilver but fails as Silver. Any other money type, or a
    /// missing hero actor, returns true.
    /// </summary>
    private bool IsMoneyEnough(enmClientMoneyType moneyType, uint num)
    {
        SceneActor playerActor = ActorUtility.GetHeroSceneActor();
        if (playerActor != null)
        {
            if (moneyType == enmClientMoneyType.BindSilver)
            {
                return (playerActor.Attribute.GetLongAttribute((int)enmAttribute.EXP_SILVER) + playerActor.Attribute.GetLongAttribute((int)enmAttribute.ACTOR_ATT_BINDES)) >= num;
            }
            else if (moneyType == enmClientMoneyType.Silver)
            {
                return playerActor.Attribute.GetLongAttribute((int)enmAttribute.EXP_SILVER) >= num;
            }
            else if (moneyType == enmClientMoneyType.BindGold)
            {
                return (playerActor.Attribute.GetLongAttribute((int)enmAttribute.EXP_GOLD) + playerActor.Attribute.GetLongAttribute((int)enmAttribute.ACTOR_ATT_BINDGOLD)) >= num;
            }
            else if (moneyType == enmClientMoneyType.Gold)
            {
                return playerActor.Attribute.GetLongAttribute((int)enmAttribute.EXP_GOLD) >= num;
            }
        }
        return true;
    }

    public void OnClickHelpBtn()
    {
        IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
        {
            helpSys.ActiveHelpPage(309u);
        }
    }

    public void PlayDazhaoAudio()
    {
        if (Framework.Singleton<AudioManager>.Instance != null)
        {
            Framework.Singleton<AudioManager>.Instance.PlayEvent(m_DazhaoAudioID);
        }
    }

    /// <summary>
    /// Uses the equipment in slot 1 of the equipment bag. When data is missing, it goes straight to
    /// FinalDoDazhao. Otherwise it shows at most one OK/Cancel warning, for a weapon or subweapon
    /// of another job or for a ring or slot 0 attribute that does not suit the job. The warning's
    /// callback is FinalDoDazhao, so confirming continues the exchange.
    /// </summary>
    public void OnClickDazhao()
    {
        if (Framework.Singleton<GamePropsSys>.Instance == null || CurSelectDazhaoItem == null 
            || CurSelectDazhaoItem.m_dstIconBox == null || CurSelectDazhaoItem.m_dstIconBox.Props == null)
        {
            FinalDoDazhao();
            return;
        }
        // 1号位装备
        GamePropsEquip equipFirstGrid = Framework.Singleton<GamePropsSys>.Instance.GetProps(EnmBagType.BAG_TYPE_EQUIP, 1) as GamePropsEquip;
        GamePropsEquip equipSelected = CurSelectDazhaoItem.m_dstIconBox.Props as GamePropsEquip;

        if (equipFirstGrid == null || equipSelected == null)
        {
            FinalDoDazhao();
            return;
        }
        // The job name is inserted into whichever warning text is shown.
        string jobName = ActorUtility.GetJobNameByWeapon(equipFirstGrid);
        EnmEquipBagSlot dstSlot = Framework.Singleton<GamePropsSys>.Instance.GetServerSlot((int)equipSelected.wearPos);

        if (dstSlot == EnmEquipBagSlot.WEAPON_GRID || dstSlot == EnmEquipBagSlot.SUBWEAPON_GRID)
        {
            // 选择的是武器或翅膀，则1号位装备的职业添加弹窗提示
            if (equipSelected.m_kEquipBaseInfo.Job != equipFirstGrid.m_kEquipBaseInfo.Job)
            {
                string desc = Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)330278, jobName);
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, false, FinalDoDazhao);
                return;
            }
        }
        if (equipFirstGrid.m_kEquipBaseInfo.Job == (byte)ENM_JobType.emJobType_ZaoWuShi
            || equipFirstGrid.m_kEquipBaseInfo.Job == (byte)ENM_JobType.emJobType_ForceWarrior
            || equipFirstGrid.m_kEquipBaseInfo.Job == ((byte)ENM_JobType.emJobType_WuLingShi))
        {
            if (dstSlot == EnmEquipBagSlot.RING_GRID_1 || dstSlot == EnmEquipBagSlot.RING_GRID_2 || (int)dstSlot == 0)
            {
                if (equipSelected.m_kEquipBaseInfo.Attribute == (byte)EnmAttribute.ATTRIBUTE_INTELLIGENCE
                    || equipSelected.m_kEquipBaseInfo.Attribute == 6)
                {
                    string desc = Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)330276, jobName);
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, false, FinalDoDazhao);
                    return;
                }
            }
        }

        if (equipFirstGrid.m_kEquipBaseInfo.Job == (byte)ENM_JobType.emJobType_Sage
            || equipFirstGrid.m_kEquipBaseInfo.Job == (byte)ENM_JobType.emJobType_XianJian)
        {
            if (dstSlot == EnmEquipBagSlot.RING_GRID_1 || dstSlot == EnmEquipBagSlot.RING_GRID_2 || (int)dstSlot == 0)
            {
                if (equipSelected.m_kEquipBaseInfo.Attribute == (byte)EnmAttribute.ATTRIBUTE_PHYSICS
                    || equipSelected.m_kEquipBaseInfo.Attribute == 5)
                {
                    string desc = Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)330277, jobName);
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, false, FinalDoDazhao);
                    return;
                }
            }
        }
        FinalDoDazhao();
    } // end OnClickDazhao

    /// <summary>
    /// The object parameter lets this method serve as a message-box callback. Checks run in order:
    /// materials (the first shortfall opens its acquire channel), then selection, then money. After
    /// that comes a confirmation, plus a second one when bound and unbound materials are mixed.
    /// Finally it plays audio, sends one exchange request and shows the effect.
    /// </summary>
    private void FinalDoDazhao(object defaultPara = null)
    {
        if (!CheckMaterialsEnough())
        {
            return;
        }
        if (CurSelectDazhaoItem == null || m_DazhaoIconBox.Props == null)
        {
            return;
        }
        if (CurSelectDazhaoItem == null || CurSelectDazhaoItem.Info == null)
        {
            return;
        }
        ExchangeInfo info = CurSelectDazhaoItem.Info;
        // The callback reads CurSelectDazhaoItem again when it runs, not when the money check
        // starts.
        Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)info.bMoneyType, info.dwMoneyCount, () =>
        {
            IExChangeSys exSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
            ExchangeInfo m_info = CurSelectDazhaoItem.Info;
            if (exSys != null)
            {
                if (m_info != null)
                {
                    Framework.Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_DazhaoIconBox.Props.PropsName);
                    Framework.Singleton<GameTextManager>.Instance.SetCustomStringData(2, m_PropsDesc.text);
                    string desc = Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)280054);

                    // The request uses iSubTag when it is nonzero and iClassifyTag otherwise,
                    // always with iSeq and a count of 1.
                    if (m_info.iSubTag != 0)
                    {
                        Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, true, (para) => 
                        {
                            // The extra confirmation appears only when HasBindMaterial finds both
                            // bound and unbound material stacks.
                            if (HasBindMaterial())
                            {
                                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)strBindTips, true, (para1) =>
                                    {
                                        PlayDazhaoAudio();
                                        exSys.ReqExchangeItem(m_info.iSubTag, m_info.iSeq, 1);
                                        if (m_DazaoEffect != null)
                                        {
                                            m_DazaoEffect.ShowEffect(-1f);
                                        }
                                    });
                            }
                            else
                            {
                                PlayDazhaoAudio();
                                exSys.ReqExchangeItem(m_info.iSubTag, m_info.iSeq, 1);
                                if (m_DazaoEffect != null)
                                {
                                    m_DazaoEffect.ShowEffect(-1f);
                                }
                            }
                        });
                    }
                    else
                    {
                        Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, true, (para) =>
                        {
                            if (HasBindMaterial())
                            {
                                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)strBindTips, true, (para1) =>
                                {
                                    PlayDazhaoAudio();
                                    exSys.ReqExchangeItem(m_info.iClassifyTag, m_info.iSeq, 1);
                                    if (m_DazaoEffect != null)
                                    {
                                        m_DazaoEffect.ShowEffect(-1f);
                                    }
                                });
                            }
                            else
                            {
                                PlayDazhaoAudio();
                                exSys.ReqExchangeItem(m_info.iClassifyTag, m_info.iSeq, 1);
                                if (m_DazaoEffect != null)
                                {
                                    m_DazaoEffect.ShowEffect(-1f);
                                }
                            }
                        });
                    }
                }
                else
                {
                    Debug.Error("m_info == null");
                }
            }
        });
    }


    /// <summary>
    /// Accepts indexes 0 to 2 only. An item number of 0 hides the slot's parent and returns before
    /// anything is built, which is how ClearState empties the slots. Other items are built with
    /// color and quality 0, and their text shows how many are held against inum.
    /// </summary>
    private void SetMaterial(int index, uint itemID, uint inum = 1)
    {
        if (index < 0 || index >= 3 || m_Materials == null || m_Materials.Length < 3 || m_Materials[index] == null)
        {
            return;
        }
        Transform t = m_Materials[index].transform.parent;
        if (t != null)
        {
            if (itemID == 0)
            {
                t.gameObject.SetActive(false);
                return;
            }
            t.gameObject.SetActive(true);
        }
        GameProps gameProps = null;
        IExChangeSys exchangeSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
        if (exchangeSys != null)
        {
            gameProps = exchangeSys.Build(itemID, 0, 0);
        }
        m_Materials[index].SetProps(gameProps);
        m_MaterialNumText[index].text = GetMaterialStr(itemID, inum);

		// 修复名字两个字换行问题
		Text nameText = m_Materials[index].GetComponentInChildren<Text>();
		if(nameText != null) 
		{
			nameText.horizontalOverflow = HorizontalWrapMode.Overflow;
		}
    }

    /// <summary>
    /// Returns "held/needed" wrapped in a rich-text color tag: lime when enough, red otherwise, so
    /// 2 held of 5 needed shows red "2/5". Returns an empty string when the props service is
    /// missing.
    /// </summary>
    private string GetMaterialStr(uint itemId, uint needNun = 1)
    {
        int itemNum = 0;

        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropsSys != null)
        {
            PackBag bagProps = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bagProps != null)
            {
                itemNum = bagProps.GetPropsNumByPropsID(itemId);
            }

            string color = itemNum >= needNun ? "lime" : "red";
            return string.Format("<color={0}>{1}/{2}</color>", color, itemNum, needNun);
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns 0 when the service or the props bag is unavailable, so CheckMaterialsEnough then
    /// fails any nonzero requirement.
    /// </summary>
    private int GetItemNum(uint itemId)
    {
        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropsSys != null)
        {
            PackBag bagProps = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bagProps != null)
            {
                return bagProps.GetPropsNumByPropsID(itemId);
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns false without the acquire-channel service or a selection. Unused slots with a count
    /// of 0 always pass, because 0 is never greater than what is held.
    /// </summary>
    private bool CheckMaterialsEnough()
    {
        IAchieveChannelSys achieveChannelSys = GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
        if (achieveChannelSys == null)
        {
            return false;
        }

        if (CurSelectDazhaoItem == null || CurSelectDazhaoItem.Info == null)
        {
            return false;
        }

        var info = CurSelectDazhaoItem.Info;        
        uint[] arrItemNo = new uint[3] {info.dwItemNo1, info.dwItemNo2, info.dwItemNo3};
        uint[] arrItemCount = new uint[3] {info.dwItemCount1, info.dwItemCount2, info.dwItemCount3};

        for (int i = 0; i < arrItemNo.Length; i++)
        {
            if (arrItemCount[i] > GetItemNum(arrItemNo[i]))
            {
                achieveChannelSys.ShowAchieveChannel((int)arrItemNo[i]);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true as soon as the props bag has shown both a bound stack (BindStatus 1) and an
    /// unbound stack of any of the three materials; they need not be the same material, so bound A
    /// plus unbound B counts. It is reached only from FinalDoDazhao's callbacks, after a selection
    /// has been found.
    /// </summary>
    private bool HasBindMaterial()
    {
        var info = CurSelectDazhaoItem.Info;
        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        bool isBindMaterial = false;
        bool isUnBindMaterial = false;
        if (gamePropsSys != null)
        {
            PackBag bagProps = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bagProps != null)
            {
                for (int i = 0; i < bagProps.GetPackSize(); i++)
                {
                    GameProps props = bagProps.GetProps(i);
                    if (props != null)
                    {
                        if (props.ItemConfigID == info.dwItemNo1 || props.ItemConfigID == info.dwItemNo2 || props.ItemConfigID == info.dwItemNo3)
                        {
                            if (props.BindStatus == 1)
                            {
                                isBindMaterial = true;
                            }
                            else
                            {
                                isUnBindMaterial = true;
                            }
                            if (isUnBindMaterial)
                            {
                                if (isBindMaterial)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only prop-bag changes with an item selected trigger a refresh. Each refresh raises
    /// eventOnSelectDazhaoItem again.
    /// </summary>
    private void _OnPropsChange(EnmBagType bag, int iGrid)
    {
        if (bag == EnmBagType.BAG_TYPE_PROP && CurSelectDazhaoItem != null)
        {
            ClickDazhaoItem(CurSelectDazhaoItem);
        }
    }


    /// <summary>
    /// Acts only when the result's item number matches the selected item. iLeftNum is stored in
    /// iTime, so CheckLimit greys the button once it reaches 0. One effect prefab plays when
    /// iResult is 0 and another otherwise.
    /// </summary>
    private void _OnResExchangeResult(byte iResult, uint id, int iNum, int iLeftNum)
    {
        if (m_curSelectedItem != null && m_curSelectedItem.Info != null && m_curSelectedItem.Info.dwItemNo == id)
        {
            m_curSelectedItem.Info.iTime = iLeftNum;
            CheckLimit(m_curSelectedItem);

            LightEffectControl effectControl = m_ResultEffect;
            if (id == m_curSelectedItem.Info.dwItemNo && iResult == 0)
            {
                if (effectControl != null)
                {
                    effectControl.ShowEffect(-1, "Resources/Effect/ui/Y_UI_gem_chegngong.prefab");
                }
			}
			else if (id == m_curSelectedItem.Info.dwItemNo && iResult != 0)
			{
				if (effectControl != null)
				{
					effectControl.ShowEffect(-1, "Resources/Effect/ui/Y_UI_gem_shibai.prefab");
				}
			}
		}
	}

	/// <summary>
	/// Static handle that is null before Awake and after OnDestroy; GetInstance returns it as is.
	/// </summary>
	private static DazhaoRightUI _insance;
	public static DazhaoRightUI GetInstance()
	{
		return _insance;
	}
}
