/*
 * Runs the HUD minimap panel: it loads a map prefab, embeds a trimmed copy of it, and keeps the
 * place name, coordinates and several buttons in step with the hero, the scene and the current
 * dungeon. Start subscribes to hero-attribute, dungeon enter/leave and alliance-change callbacks,
 * and OnDestroy removes those same subscriptions. The panel's shown or hidden state is persisted
 * through LocalSettings. ShowMap and HideMap shift neighbouring buttons by opposite offsets, so
 * they must alternate for the layout to return to where it started. Static members reach the live
 * instance through the UI system so other screens can use its Map or its leave button. A small
 * data holder for an officer-deposal message box sits at the end.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using CyteTia;
using System;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using pelnelix;
using static CyteTia.TaskGuide;

public class SmallMapUI_Stable : MonoBehaviour
{
    /// <summary>
    /// Message ID sent with an empty body from OnOkLeaveDungeon when the hero stands on the special
    /// nav-mesh layer outside any dungeon.
    /// </summary>
    private const uint CMD_DANCING_SPA_LEAVE = 6713;

    /// <summary>
    /// Static, so subscribers outlive any one panel instance; OpenMap raises it with the minimap
    /// guide area after it requests the big map UI.
    /// </summary>
    public static event TaskGuideResponseEvent eventOnOpenMap
    {
        add { ms_OnOpenMapEvent += value; }
        remove { ms_OnOpenMapEvent -= value; }
    }
    private static TaskGuideResponseEvent ms_OnOpenMapEvent;

    /// <summary>
    /// Cached Map of the live panel; OnDestroy resets it so the next read looks up the replacement
    /// panel.
    /// </summary>
    private static Map ms_MapInstance = null;
    public static Map MapInstance
    {
        get
        {
            // A null result is not cached, so the lookup is retried on every read until the prefab
            // callback has set MapScript.
            if (ms_MapInstance == null)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    GameObject uiSmallMap = uiSys.GetUI(UIID.UIID_SmallMapUI);
                    if (uiSmallMap != null)
                    {
                        SmallMapUI_Stable smallMapUI = uiSmallMap.GetComponent<SmallMapUI_Stable>();
                        if (smallMapUI != null)
                        {
                            ms_MapInstance = smallMapUI.MapScript;
                        }
                    }
                }
            }
            return ms_MapInstance;
        }
    }
    public Map MapScript { get { return m_MapScript; } }// 这个是某些界面用来与地图界面通信用的，应该慎重使用

    /// <summary>
    /// Persisted as an int under "HideStableMap": greater than 0 means hidden. Without
    /// LocalSettings, reads give 0 (shown) and writes are dropped.
    /// </summary>
    private int IsMapHide
    {
        get
        {
            if (LocalSettings.Instance != null)
            {
                return LocalSettings.Instance.GetInt("HideStableMap", 0);
            }
            else
            {
                return 0;
            }
        }
        set
        {
            if (LocalSettings.Instance != null)
                LocalSettings.Instance.SetInt("HideStableMap", value);
        }
    }

    public GameObject m_objDungeonLeaveBtn;        // 离开副本按钮
    public GameObject m_objLeaveGuajiMapBtn;       // 离开挂机副本按钮 
    public GameObject m_objShowMapBtn;            // 打开大地图
    public GameObject m_objHideMapBtn;            // 隐藏大地图
    public GameObject m_objResetCamera;           // 重置镜头按钮
    public GameObject m_objRestModBtn;            // 休息模式按钮
    public GameObject m_objSmallMap;              // 地图
    public GameObject m_objSmallMapBG;              // 地图背景框，这个是专门给十六进制地图用的
    public GameObject m_objHideModeBtn;           // 隐藏玩家按钮
    public Text m_textCity;                       // 城市名称
    public Text m_textPos;                        // 位置
    /// <summary>
    /// Only a working copy of the hide mode read in OnClickHideActor; nothing else reads it.
    /// </summary>
    private int m_hideType;

    public GameObject m_objSpecialMapRoot;
    /// <summary>
    /// True only when OnSmallMapLoadSuccess finds a QunYing battle; it picks the special root
    /// instead of the normal map objects and selects the alternate button offsets.
    /// </summary>
    private bool m_bInSpecialMapMode;


    private Map m_MapScript;
    private IActorManager m_kActorMgr;
    /// <summary>
    /// Last hero X and Z shown in m_textPos; Update rewrites the text only when the hero moves more
    /// than 0.1 away from these.
    /// </summary>
    private float fLastPosX = 0;
    private float fLastPosZ = 0;

    /// <summary>
    /// The prefab load is asynchronous through OnSmallMapLoadSuccess, so MapScript and the
    /// special-mode flag are not set by the time the rest of Start runs.
    /// </summary>
    void Start()
    {
        GameKernel.Get<IResourceManager>(EServiceType.ResourceManager).LoadResource(
        "Resources/UI/Prefabs/Map/Map.prefab",
        typeof(GameObject),
        new ResourceLoadedCallback(OnSmallMapLoadSuccess), null);


        // 获取当前场景的国家
        int iSceneCountry = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
        uint iDungeonID = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID();

        UpdateMapName();

        m_kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor hero = m_kActorMgr == null ? null : m_kActorMgr.GetHero();
        if (hero != null)
        {
            // City text colour: own country gives RGB (1, 242/255, 199/255), an allied country
            // gives green, any other gives red; OnModifyHeroByteAttr and OnAllayInfoChange use the
            // same rule.
            int iHeroCountry = hero.Attribute.GetByteAttribute((int)ActorAttributeType.eHeroCountry);
            if (iHeroCountry == iSceneCountry)
            {
                m_textCity.color = new Color(255f / 255f, 242f / 255f, 199f / 255f);
            }

            else if (GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryRelation().IsAlliance(
                (ENMCountryID)iHeroCountry, (ENMCountryID)iSceneCountry, false))
            {
                m_textCity.color = Color.green;
            }
            else
            {
                m_textCity.color = Color.red;
            }
            // Keeps the colour current if the hero changes country; removed again in OnDestroy.
            hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroByteAttr);
        }

        IDungeonManager dgMgr = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
        if (dgMgr != null)
        {
            DungeonManager realDgMgr = dgMgr as DungeonManager;

            // Removing before adding stops a second Start on the same manager from attaching the
            // handlers twice.
            realDgMgr.OnDungeonEnterCallBack -= OnEnterDungeon;
            realDgMgr.OnDungeonEnterCallBack += OnEnterDungeon;

            realDgMgr.OnDungeonLeaveCallBack -= OnLeaveDungeon;
            realDgMgr.OnDungeonLeaveCallBack += OnLeaveDungeon;

            // Brings the leave button and the title into line with the dungeon the hero is already
            // in, since the enter and leave callbacks fire only on later changes.
            if (realDgMgr.GetDungeonID() > 0)
                OnEnterDungeon();
            else
                OnLeaveDungeon();
        }


        // HideMap here shifts the buttons from their prefab positions, which ShowMap later
        // reverses.
        if (IsMapHide > 0)
        {
            // 皇城战召唤兵决斗，应处理掉小地图隐藏状态，要永久显示
            if (iDungeonID == WarBattleSystem.QUNYING_PWORLD_ID)
                IsMapHide = 0;
            else
                HideMap();
        }

        if (hero != null)
        {
            ActorActivityComponent actAc = hero.GetActorComponent<ActorActivityComponent>();
            // Being in the spa activity also shows the leave button; OnOkLeaveDungeon handles that
            // case outside a dungeon.
            if (actAc != null && actAc.IsActivityEffecting(eActorActivityType.eActivitySpa))
                SetLeaveBtnState(true);
        }

        ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        if (countrySys != null)
        {
            CountryRelation countryRelation = countrySys.GetCountryRelation();
            if (countryRelation != null)
            {
                countryRelation.AllyChangeCallBack += OnAllayInfoChange;
            }
        }

        // In that dungeon the coordinate text is hidden whatever the stored flag; elsewhere it
        // follows the flag.
        if (iDungeonID == WarBattleSystem.QUNYING_PWORLD_ID)
            m_textPos.gameObject.SetActive(false);
        else
            m_textPos.gameObject.SetActive(!(IsMapHide > 0));
    }

    /// <summary>
    /// Only the hero-country attribute matters, and the new value is compared directly with the
    /// scene's country.
    /// </summary>
    void OnModifyHeroByteAttr(int iAttrType, byte iOldValue, byte iNewValue)
    {
        if (iAttrType == (int)ActorAttributeType.eHeroCountry)
        {
            if (m_textCity == null)
                return;

            int iSceneCountry = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
            int iHeroCountry = iNewValue;
            if (iHeroCountry == iSceneCountry)
            {
                m_textCity.color = new Color(255f / 255f, 242f / 255f, 199f / 255f);
            }

            else
            {
                if (GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryRelation().IsAlliance(
                    (ENMCountryID)iHeroCountry, (ENMCountryID)iSceneCountry, false))
                {
                    m_textCity.color = Color.green;
                }
                else
                {
                    m_textCity.color = Color.red;
                }
            }
        }
    }

    /// <summary>
    /// Starts at red and turns green only if an alliance is found, so a missing country service or
    /// relation leaves red.
    /// </summary>
    void OnAllayInfoChange()
    {
        int iSceneCountry = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
        int iHeroCountry = (int)ActorUtility.GetHeroCountryID();
        if (iHeroCountry == iSceneCountry)
        {
            m_textCity.color = new Color(255f / 255f, 242f / 255f, 199f / 255f);
        }

        else
        {
            m_textCity.color = Color.red;

            ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrySys != null)
            {
                CountryRelation countryRelation = countrySys.GetCountryRelation();
                if (countryRelation != null && countryRelation.IsAlliance((ENMCountryID)iHeroCountry, (ENMCountryID)iSceneCountry, false))
                {
                    m_textCity.color = Color.green;
                }
            }
        }
    }

    /// <summary>
    /// Reverses each subscription made in Start. The static map cache is cleared so MapInstance
    /// does not return the destroyed panel's Map.
    /// </summary>
    void OnDestroy()
    {
        ms_MapInstance = null;
        m_objDungeonLeaveBtn = null;
        m_objLeaveGuajiMapBtn = null;
        m_objShowMapBtn = null;
        m_objHideMapBtn = null;
        m_objResetCamera = null;
        m_objRestModBtn = null;
        m_objSmallMap = null;
        m_objSmallMapBG = null;
        m_objHideModeBtn = null;
        m_textCity = null;
        m_textPos = null;
        m_objSpecialMapRoot = null;
        m_MapScript = null;

        IDungeonManager dgMgr = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
        if (dgMgr != null)
        {
            DungeonManager realDgMgr = dgMgr as DungeonManager;
            realDgMgr.OnDungeonEnterCallBack -= OnEnterDungeon;
            realDgMgr.OnDungeonLeaveCallBack -= OnLeaveDungeon;
        }

        SceneActor hero;
        if (m_kActorMgr != null)
        {
            hero = m_kActorMgr.GetHero();
            if (hero != null)
            {
                hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroByteAttr);
            }
        }

        ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        if (countrySys != null)
        {
            CountryRelation countryRelation = countrySys.GetCountryRelation();
            if (countryRelation != null)
            {
                countryRelation.AllyChangeCallBack -= OnAllayInfoChange;
            }
        }
    }

    /// <summary>
    /// 进入副本 
    /// </summary>
    public void OnEnterDungeon()
    {
        IDungeonManager dgMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        // Dungeon IDs 2 and 4 hide the leave button; every other dungeon shows it.
        switch (dgMgr.GetDungeonID())
        {
            case 2:
            case 4:
                {
                    SetLeaveBtnState(false);
                    break;
                }
            default:
                {
                    SetLeaveBtnState(true);
                    break;
                }
        }
        // A dungeon name replaces the scene title while inside, see UpdateMapName.
        UpdateMapName();
    }

    /// <summary>
    /// 离开副本 
    /// </summary>
    public void OnLeaveDungeon()
    {
        SetLeaveBtnState(false);
        UpdateMapName();
    }

    /// <summary>
    /// 打开大地图
    /// </summary>
    public void OpenMap()
    {
        // While a family PK is in its Wait or Preparing stage the big map is refused with a game
        // text and the guide event is not raised.
        FamilyPKSys familyPKSys = GameKernel.Get<FamilyPKSys>(EServiceType.FamilyPKSys);
        if (familyPKSys != null && familyPKSys.isInFamilyPK)
        {
            if (familyPKSys.pkStage == eFamilyPKStage.Wait || familyPKSys.pkStage == eFamilyPKStage.Preparing)
            {
                GameTextManager textMgr = GameKernel.Get<GameTextManager>(EServiceType.GameTextManager);
                if (textMgr != null)
                {
                    textMgr.ShowGameText(ENMGameTextID.TEXTID_UI_MAP_OPEN_FORBIDEN);
                }
                return;
            }
        }

        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        uiSys.ReqLoadUI(UIID.UIID_MapUI);

        // 教学指引
        if (ms_OnOpenMapEvent != null)
        {
            ms_OnOpenMapEvent(GuideArea.GUIDE_AREA_MINIMAP);
        }
    }

    /// <summary>
    /// 显示地图，同时要更改按钮状态
    /// </summary>
    public void ShowMap()
    {
        // Special mode shows the special root in place of the normal map, its background and the
        // reset-camera button.
        m_objSpecialMapRoot.SetActive(m_bInSpecialMapMode);

        m_objSmallMap.SetActive(!m_bInSpecialMapMode);
        m_objSmallMapBG.SetActive(!m_bInSpecialMapMode);
        m_objShowMapBtn.SetActive(false);
        m_objHideMapBtn.SetActive(true);
        m_objResetCamera.SetActive(!m_bInSpecialMapMode);

        IGuideSystem guideSys = GameKernel.Get(EServiceType.GuideSystem) as IGuideSystem;
        // The rest-mode button appears only once that function is unlocked.
        if (guideSys != null && guideSys.IsFunctionUnlock((int)ENMFunctionOpen.ENM_FO_RestMode))
        {
            m_objRestModBtn.SetActive(true);
        }

        // Mirrors HideMap: in normal mode the button moves down by 186 - 44 = 142, in special mode
        // by 186 - 79 = 107, which undoes HideMap's +142 or +107.
        if (m_objHideModeBtn != null)
        {
            Vector3 pos = m_objHideModeBtn.transform.localPosition;
            if (!m_bInSpecialMapMode)
                m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y - 186 + 44, pos.z);
            else
                m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y - 186 + 79, pos.z);
        }

        // Moves 106 down in normal mode and 111 down in special mode, undoing HideMap's matching
        // rise.
        if (m_objDungeonLeaveBtn != null)
        {
            Vector3 pos = m_objDungeonLeaveBtn.transform.localPosition;
            if (!m_bInSpecialMapMode)
                m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y - 106, pos.z);
            else
                m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y - 111, pos.z);
        }

        // Moves 106 down in both modes, matching HideMap's fixed +106.
        if (m_objLeaveGuajiMapBtn != null)
        {
            Vector3 pos = m_objLeaveGuajiMapBtn.transform.localPosition;
            m_objLeaveGuajiMapBtn.transform.localPosition = new Vector3(pos.x, pos.y - 106, pos.z);
        }


        IsMapHide = 0;
    }

    /// <summary>
    /// Same layout steps as ShowMap, minus the rest-mode button, but guarded by the stored hide
    /// flag, so offsets are applied only when coming from the hidden state.
    /// </summary>
    public void EnableMap()
    {
        if (IsMapHide > 0)
        {
            m_objSpecialMapRoot.SetActive(m_bInSpecialMapMode);

            m_objSmallMap.SetActive(!m_bInSpecialMapMode);
            m_objSmallMapBG.SetActive(!m_bInSpecialMapMode);
            m_objShowMapBtn.SetActive(false);
            m_objHideMapBtn.SetActive(true);
            m_objResetCamera.SetActive(!m_bInSpecialMapMode);


            if (m_objHideModeBtn != null)
            {
                Vector3 pos = m_objHideModeBtn.transform.localPosition;
                if (!m_bInSpecialMapMode)
                    m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y - 186 + 44, pos.z);
                else
                    m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y - 186 + 79, pos.z);
            }

            if (m_objDungeonLeaveBtn != null)
            {
                Vector3 pos = m_objDungeonLeaveBtn.transform.localPosition;
                if (!m_bInSpecialMapMode)
                    m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y - 106, pos.z);
                else
                    m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y - 111, pos.z);
            }

            if (m_objLeaveGuajiMapBtn != null)
            {
                Vector3 pos = m_objLeaveGuajiMapBtn.transform.localPosition;
                m_objLeaveGuajiMapBtn.transform.localPosition = new Vector3(pos.x, pos.y - 106, pos.z);
            }

            IsMapHide = 0;
        }
    }
    /// <summary>
    /// 隐藏地图，同时要更改按钮状态
    /// </summary>
    public void HideMap()
    {
        // Everything map-related goes off and only the show button stays, whichever mode is
        // active.
        m_objSpecialMapRoot.SetActive(false);

        m_objSmallMap.SetActive(false);
        m_objSmallMapBG.SetActive(false);
        m_objShowMapBtn.SetActive(true);
        m_objHideMapBtn.SetActive(false);
        m_objResetCamera.SetActive(false);

        IGuideSystem guideSys = GameKernel.Get(EServiceType.GuideSystem) as IGuideSystem;
        // When rest mode is still locked the button is left as it was.
        if (guideSys != null && guideSys.IsFunctionUnlock((int)ENMFunctionOpen.ENM_FO_RestMode))
        {
            m_objRestModBtn.SetActive(false);
        }

        // Button rises by 186 - 44 = 142 in normal mode or 186 - 79 = 107 in special mode, the
        // reverse of ShowMap.
        if (m_objHideModeBtn != null)
        {
            Vector3 pos = m_objHideModeBtn.transform.localPosition;
            if (!m_bInSpecialMapMode)
                m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y + 186 - 44, pos.z);
            else
                m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y + 186 - 79, pos.z);

        }

        if (m_objDungeonLeaveBtn != null)
        {
            Vector3 pos = m_objDungeonLeaveBtn.transform.localPosition;
            if (!m_bInSpecialMapMode)
                m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y + 106, pos.z);
            else
                m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y + 111, pos.z);
        }

        if (m_objLeaveGuajiMapBtn != null)
        {
            Vector3 pos = m_objLeaveGuajiMapBtn.transform.localPosition;
            m_objLeaveGuajiMapBtn.transform.localPosition = new Vector3(pos.x, pos.y + 106, pos.z);
        }

        // Persisting 1 makes the next Start hide the panel again, except in the QunYing dungeon.
        IsMapHide = 1;
    }

    /// <summary>
    /// Resource-loader callback for the map prefab: builds the small map and decides between
    /// special and normal mode.
    /// </summary>
    private void OnSmallMapLoadSuccess(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        if (resource == null || error != null)
        {
            CyteTia.Debug.Error(error);
            return;
        }

        GameObject mapObj = UnityEngine.Object.Instantiate(resource) as GameObject;

        // 判断是不是皇城战场景
        bool bInHuangchengScene = WarBattleSystem.IsInQunYingBattle();
        // In a QunYing battle the map goes under the special root, the hide-mode button rises 35
        // and the leave button drops 5; later Show/Hide calls use the special-mode offsets.
        if (bInHuangchengScene)
        {
            m_bInSpecialMapMode = true;
            m_objSpecialMapRoot.SetActive(true);
            m_objSmallMapBG.SetActive(false);
            m_objResetCamera.SetActive(false);
            m_textPos.gameObject.SetActive(false);

            if (m_objHideModeBtn != null)
            {
                Vector3 pos = m_objHideModeBtn.transform.localPosition;
                m_objHideModeBtn.transform.localPosition = new Vector3(pos.x, pos.y + 35, pos.z);
            }

            if (m_objDungeonLeaveBtn != null)
            {
                Vector3 pos = m_objDungeonLeaveBtn.transform.localPosition;
                m_objDungeonLeaveBtn.transform.localPosition = new Vector3(pos.x, pos.y - 5, pos.z);
            }

            mapObj.transform.SetParent(m_objSpecialMapRoot.transform);
        }
        else
        {
            m_bInSpecialMapMode = false;
            m_objSpecialMapRoot.SetActive(false);
            // Normal mode restores the stored hidden or shown state for the background, reset
            // camera and coordinates.
            m_objSmallMapBG.SetActive(!(IsMapHide > 0));
            m_objResetCamera.SetActive(!(IsMapHide > 0));
            m_textPos.gameObject.SetActive(!(IsMapHide > 0));
            mapObj.transform.SetParent(m_objSmallMap.transform);
        }
        // Fixed placement of the instance inside its parent, with rotation and scale reset so the
        // parent's layout alone decides its look.
        mapObj.transform.localPosition = new Vector3(130, 25);
        mapObj.transform.localRotation = UnityEngine.Quaternion.identity;
        mapObj.transform.localScale = Vector3.one;

        Map map = mapObj.GetComponent<Map>();
        m_MapScript = map;
        // Marks this Map instance as the small variant and tells it whether the QunYing layout
        // applies.
        map.m_bIsSmallMap = true;
        map.SetQunYingMap(bInHuangchengScene);

        Map_MiniMap miniMap = map.m_imageSmallMap.gameObject.GetComponent<Map_MiniMap>();
        if (miniMap != null)
        {
            // The Map_MiniMap component and the border Image on the minimap's parent are removed
            // from this copy only; Unity's Destroy takes effect at the end of the frame.
            GameObject.Destroy(miniMap);
        }
        GameObject mapPlayerPos = map.m_imageSmallMap.gameObject.transform.parent.gameObject;
        Image borderImage = mapPlayerPos.GetComponent<Image>();
        if (borderImage != null)
        {
            GameObject.Destroy(borderImage);
        }

        // Only the direct child named "MiniMap" stays active; every other direct child of the
        // prefab is switched off.
        for (int i = 0; i < mapObj.transform.childCount; i++)
        {
            Transform tmpTrans = mapObj.transform.GetChild(i);
            if (tmpTrans != null && tmpTrans.gameObject.name != "MiniMap")
            {
                tmpTrans.gameObject.SetActive(false);
            }
        }
    }

    public void OnClickHideActor()
    {
        m_hideType = (int)GameKernel.Get<IPKRelationMgr>(EServiceType.PKRelationMgr).GetCharactorHideMode();
        // Toggles between modes 2 and 0: current 2 becomes 0, and any other value (e.g. 1) becomes
        // 2.
        m_hideType = m_hideType == 2 ? 0 : 2;
        GameKernel.Get<IPKRelationMgr>(EServiceType.PKRelationMgr).SetCharactorHideMode((eCharactorHideMode)m_hideType, false, true);
    }

    /// <summary>
    /// Refreshes the coordinate text from the hero's local X and Z; Y is ignored.
    /// </summary>
    public void Update()
    {
        if (m_kActorMgr == null)
            return;

        SceneActor hero = m_kActorMgr.GetHero();
        if (hero == null)
            return;

        GameObject heroObj = hero.gameObject;
        if (heroObj == null)
            return;

        Transform heroTrans = heroObj.transform;

        float iCurrentPosX = heroTrans.localPosition.x;
        float iCurrentPosZ = heroTrans.localPosition.z;

        // The 0.1 threshold avoids rebuilding the string every frame; a hero that stays within 0.1
        // of the origin on both axes leaves the text untouched, since the last values start at 0.
        if (Mathf.Abs(iCurrentPosX - fLastPosX) > 0.1f || Mathf.Abs(iCurrentPosZ - fLastPosZ) > 0.1f)
        {
            fLastPosX = iCurrentPosX;
            fLastPosZ = iCurrentPosZ;

            // The int cast truncates toward zero: X = -3.7 and Z = 12.9 show as "-3,12".
            int x = (int)iCurrentPosX;
            int z = (int)iCurrentPosZ;
            if (m_textPos != null)
                m_textPos.text = x + "," + z;
        }
    }

    //点离开副本按钮
    public void OnClickLeaveDungeon()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            IDungeonManager dungMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            uint CurrentDungeonId = dungMgr == null ? 0 : dungMgr.GetDungeonID();
            if (CurrentDungeonId > 0)
            {
                PWorldInfo info = dungMgr.GetDungeonData();
                if (info != null && info.LeaveTips > 0)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)info.LeaveTips, true, OnOkLeaveDungeon);
                }
                else
                {
                    OnOkLeaveDungeon(null);
                }
            }
            else
            {
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "您確定要離開?", true, OnOkLeaveDungeon);
            }
        }
    }


    //确定离开副本
    private void OnOkLeaveDungeon(object para)
    {
        IDungeonManager dgMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (dgMgr == null)
            return;

        if (dgMgr.GetDungeonID() > 0)
            dgMgr.LeaveDungeon();
        else
        {
            bool bIsBossArenaScene = false;
            SceneActor mainHero = m_kActorMgr == null ? null : m_kActorMgr.GetHero();
            if (mainHero != null)
            {
                ISceneMgr scMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (scMgr != null)
                {
                    // Outside a dungeon, the nav-mesh layer under the hero decides whether to send
                    // the leave message or only hide the button.
                    int layer = scMgr.GetPosLayer(mainHero.position);
                    bIsBossArenaScene = Scene.IsIncludeLayer(layer, NavMeshLayerDef.eUsedMeshBegin);
                }
            }

            if (bIsBossArenaScene)
            {
                CSPKG tmpCS = ProtocolUtility.BuildCSMsg(CMD_DANCING_SPA_LEAVE);
                CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref tmpCS);
                return;    // 这里提前退出了
            }
            else
            {
                // 当前要离开泉神，给隐藏离开按钮，因为现在没有离开泉神的协议
                SetLeaveBtnState(false);
            }
        }
    }

    /// <summary>
    /// Delegates to the guaji map, if one exists; the button state is not changed here.
    /// </summary>
    public void OnLeaveGuajiMapBtnClicked()
    {
        GuajiMap guajiMap = GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem).GetGuajiMap();
        if (guajiMap != null)
        {
            guajiMap.RequestLeaveGuajiMap();
        }
    }

    /// <summary>
    /// Returns false when the panel has no leave button, so callers can tell nothing was changed.
    /// </summary>
    public bool SetLeaveBtnState(bool bShow)
    {
        if (m_objDungeonLeaveBtn != null)
        {
            m_objDungeonLeaveBtn.SetActive(bShow);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Static entry for other code: finds the open small-map UI and forwards to SetLeaveBtnState,
    /// returning false if the UI service, the UI object or the component is missing.
    /// </summary>
    public static bool ShowHideLeaveBtn(bool bShow)
    {
        bool bRet = false;

        IUISys iuiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (iuiSys != null)
        {
            GameObject ui = iuiSys.GetUI(UIID.UIID_SmallMapUI);
            if (ui != null)
            {
                SmallMapUI_Stable smallMapUI = ui.GetComponent<SmallMapUI_Stable>();
                if (smallMapUI != null)
                {
                    bRet = smallMapUI.SetLeaveBtnState(bShow);
                }
            }
        }

        return bRet;
    }
    /// <summary>
    /// 点击休息模式按钮
    /// </summary>
    public void OnClickRestMod()
    {
        PlayerActor heroPlayer = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();

        // Rest mode is refused with a tip when the show flag is 0, the hero is in a dungeon, is in
        // the steal-pig or fly state, or has a snatched book.
        long showFlag = heroPlayer.Attribute.GetLongAttribute((int)ActorAttributeType.eAA_ShowAddExpModeFlag);
        bool bShowFlagFit = showFlag != 0;
        uint iDungeonID = 0;

        IDungeonManager dungeonMgr= GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
        if (dungeonMgr != null)
        {
            iDungeonID = dungeonMgr.GetDungeonID();
        }

        bool bFlyOnHorse = false;
        ActorStateComponent stateComp = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().GetActorComponent<ActorStateComponent>();
        if (stateComp != null)
        {
            bFlyOnHorse = stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG) || stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_FLY);
        }

        bool bInBookMode = false;
        IBookSys bookSys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
        if(bookSys != null)
        {
            bInBookMode = bookSys.IsHeroHasSnatchedBook();
        }

        if (!bShowFlagFit || iDungeonID > 0 || bFlyOnHorse || bInBookMode)
        {
            IGameTextManager tmpGTMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (tmpGTMgr != null)
                tmpGTMgr.ShowGameText(ENMGameTextID.TEXTID_REST_CANNOT_ENTER_TIPS);
            return;
        }
        // The input detector is triggered before the confirmation box, so it fires even if the
        // player then cancels.
        InputPort inputPort = GameKernel.Get(EServiceType.InputPort) as InputPort;
        if (inputPort != null)
            inputPort.TriggerInputDetect(eInputSenderType.RestBtnClick);

        IGameTextManager tmpGTMgr2 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        if (tmpGTMgr2 != null)
        {
            string restModText = tmpGTMgr2.GetGameText(ENMGameTextID.TEXTID_SURE_ENTER_REST_MOD);

            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, restModText, true, sureEnterRestMod);
        }
    }
    /// <summary>
    /// OK handler of the rest-mode confirmation; it only opens the rest progress UI.
    /// </summary>
    private void sureEnterRestMod(object para)
    {
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (uiSys != null)
            uiSys.ReqLoadUI(UIID.UIID_RestModProgressUI);
    }

    /// <summary>
    /// Builds the panel title: "country:map", or just the map name when the country name is empty,
    /// so country "A" and map "B" give "A:B". Inside a dungeon the dungeon name replaces it.
    /// </summary>
    public void UpdateMapName()
    {
        ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
        // With either service missing the current title is kept unchanged.
        if (sceneMgr == null)
            return;

        IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr == null)
            return;

        int sceneCountry = sceneMgr.GetSceneCountryID();
        uint dungeonID = dungeonMgr.GetDungeonID();
        if (dungeonID == 23)
        {
            // Dungeon 23 shows FakeCountrWar.FakeCityId as its country in place of the scene's
            // country.
            sceneCountry = FakeCountrWar.FakeCityId;
        }
        string countryname = CountrySys.GetCountryNameByID((ENMCountryID)sceneCountry);

        int SceneID = sceneMgr.GetCurrentSceneID();
        // The map name comes from the MapConf row keyed by the current scene ID, resolved through
        // MapConf's string table.
        MapConf m_MapConf = (MapConf)GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<MapConf>((uint)SceneID);
        BinStringTable m_BinStringTable = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetBinStringTable<MapConf>();
        string mapname = m_BinStringTable.GetStringByID(m_MapConf.szMapName);
        if (!String.IsNullOrEmpty(countryname))
        {
            m_textCity.text = countryname + ":" + mapname;
        }
        else
        {
            m_textCity.text = mapname;
        }

        if (dungeonID > 0)
        {
            m_textCity.text = dungeonMgr.GetDungeonName(dungeonID);
        }
    }
}


namespace CyteTia
{
    /// <summary>
    /// Holds the hero's and the target's official IDs plus the target's name; it has no behaviour
    /// of its own.
    /// </summary>
    public class DeposeOfficerMessageBox
    {
        public net.ENMCountryOfficialID m_heroID;
        public net.ENMCountryOfficialID m_targetID;
        public string m_targetName;
    }
}
