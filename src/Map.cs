/*
 * Drives the scene map UI in one of two modes chosen by m_bIsSmallMap. The full map has NPC,
 * monster and teleporter menus, path markers and a destination effect; the small map scrolls the
 * map image under the hero icon and tracks nearby actor icons. Start gathers NPC, big-map and
 * teleporter data from kernel services, places icons under m_imageSmallMap and loads the
 * background sprite asynchronously; OnResourceLoaded then shows path points and epic bosses. Every
 * placement goes through ConvertPos, which maps world X/Z to map-image coordinates from per-scene
 * calibration pairs. Update moves the hero icon and either refreshes actor icons every 11th frame
 * or asks the server for map icons every 3 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using bralevan;
using pelnelix;
using System;
using Debug = CyteTia.Debug;

public class Map : MonoBehaviour
{
    /// <summary>
    /// Assigned to every icon Image this class spawns, whether the icon is pooled or freshly
    /// instantiated.
    /// </summary>
    public Material m_MapUIMaterial;
    public GameObject m_objMapMemu;
    /// <summary>
    /// Transforms of the menu rows currently under m_menuGrid. EnableMenu appends to it, and
    /// ClearMenu destroys every entry and empties it.
    /// </summary>
    public List<Transform> m_lstItems = new List<Transform>();
    public GameObject m_leidaObjParent;
    public GameObject m_objGoHome;
    public GameObject m_objTransfer;
    /// <summary>
    /// Indexed three ways: iIconID - 1 for big-map table icons, 0 for static teleporters, and
    /// offset ranges for dynamic teleporter IDs in UpdateTransPoint.
    /// </summary>
    public Sprite[] m_SpritesIcon;
    /// <summary>
    /// Map-space path points built by SetPathPoint, with interpolated midpoints in path order; only
    /// the points from the one nearest the hero icon onward get markers.
    /// </summary>
    private List<Vector2> m_lstPath = new List<Vector2>();
    public GridLayoutGroup m_gridNPC;
    public GridLayoutGroup m_gridMonster;
    public GridLayoutGroup m_gridPoint;
    public Transform m_menuGrid;
    public Transform[] m_btns;
    public GameObject m_Item;
    public Image m_imageSmallMap;
    public Image m_imageHeroIcon;
    public GameObject m_objPathIcon;
    /// <summary>
    /// Marker objects still ahead of or at the hero, in path order. UpdateHeroPos drops entries
    /// from the front as the hero passes them; the objects themselves stay in m_lstPointObjPool.
    /// </summary>
    private List<GameObject> m_lstPathpoint = new List<GameObject>();
    /// <summary>
    /// Every path marker ever instantiated. An inactive entry counts as free and is handed out
    /// again by GetPointObjFromPool.
    /// </summary>
    private List<GameObject> m_lstPointObjPool = new List<GameObject>();
    /// <summary>
    /// Small-map actor icons keyed by SceneActor.serialID, so each actor gets at most one icon;
    /// UpdateActorIcon removes keys whose actor can no longer be found.
    /// </summary>
    private Dictionary<int, GameObject> m_dicActorIcon = new Dictionary<int, GameObject>();
    /// <summary>
    /// Pool shared by actor icons and the named flag icons of AddMapIconFlag; an inactive object is
    /// treated as free.
    /// </summary>
    private List<GameObject> m_lstIconObjPool = new List<GameObject>();
    public GameObject m_objNPCIcon;
    public Sprite m_sptNPCIcon;
    public Sprite m_sptMonsterIcon;
    public Sprite m_sptTeamIcon;
    public Sprite m_sptOneCountryIcon;
    public Sprite m_sptEnemyIcon;
    public Sprite m_sptNanmanInvader;
    public Sprite m_LongZhuIcon;
    public Sprite m_MacheIcon;
    public Sprite m_ShenLongIcon;
    /// <summary>
    /// Pools for server-driven icons. UpdateBigMapIcon deactivates them all and then reuses them,
    /// so each server message redraws from scratch without new instantiation.
    /// </summary>
    private List<GameObject> m_lstBigMapIconObjPool = new List<GameObject>();
    private List<GameObject> m_lstBigMapIconTextObjPool = new List<GameObject>();
    public Text m_textMonster;
    public Text m_textTrans;
	public Text m_textPlain;
    public GameObject m_GoHeroPos;
    public GameObject m_GoWorldMapBtn;
    public Text m_textHeroPos;
    public Text m_textTitle;

    /// <summary>
    /// Teleporter icons, their labels and their menu rows, destroyed and rebuilt together each time
    /// UpdateTransPoint runs.
    /// </summary>
    private List<GameObject> m_lstTransPointIcon = new List<GameObject>();
    private List<GameObject> m_lstTransPointMenuItem = new List<GameObject>();
    private List<Text> m_lstTransPointText = new List<Text>();
    /// <summary>
    /// Destination names already drawn in the current UpdateTransPoint pass; a second teleporter
    /// with the same name is skipped, so the first one listed wins.
    /// </summary>
    private HashSet<string> m_teleportPointNames = new HashSet<string>();

    public Text m_textEpicBoss;
    public GameObject m_imageEpicBoss;

    /// <summary>
    /// UpdateEpicBoss counts calls in m_EpicBossRefreshed and only does work when the count reaches
    /// this value, so with 100 it runs on every 100th frame unless forced.
    /// </summary>
    private int m_EpicBossRefreshi = 100;
    private int m_EpicBossRefreshed = 0;
    /// <summary>
    /// Height of the map image's parent, or 512 when it has no RectTransform. Boss icons are
    /// clamped to half of it above and below the centre.
    /// </summary>
    private float m_parentHeight;
    /// <summary>
    /// Three views of each epic boss keyed by boss name: the map icon, its name label, and the menu
    /// row built for it by EnableMenu; DelBoss removes all three.
    /// </summary>
    private Dictionary<string, GameObject> m_EpicBossIcons = new Dictionary<string, GameObject>();
    private Dictionary<string, GameObject> m_EpicBossTexts = new Dictionary<string, GameObject>();
    private Dictionary<string, GameObject> m_EpicBossItems = new Dictionary<string, GameObject>();

    /// <summary>
    /// Selects small-map behaviour. It gates most handlers: path markers, bosses, menus and the
    /// destination effect are for the full map, actor icons and scrolling for the small map.
    /// </summary>
    public bool m_bIsSmallMap = false;
    public EnmOpenMapCmdType eOpenCmdType;
    public GameObject CmdPanelGo;

    /// <summary>
    /// When set, ConvertPos reads calibration for a fixed scene ID and shifts its offsets, Start
    /// hides the background image, and no actor-creation handler is registered.
    /// </summary>
    private bool m_bInQunYingMap = false;

    /// <summary>
    /// Last hero position and icon angle that were applied. The icon is only moved or rotated when
    /// the new value differs by more than 0.1.
    /// </summary>
    private float fLastPosX;
    private float fLastPosZ;
    private float fLastRotation;

    /// <summary>
    /// Set this before Start runs, since Start reads it for background handling and handler
    /// registration, and every ConvertPos call reads it too.
    /// </summary>
    public void SetQunYingMap(bool bInQunYingMap)
    {
        this.m_bInQunYingMap = bInQunYingMap;
    }

    /// <summary>
    /// Returns null when the UI service is missing or the map UI is not currently loaded, so
    /// callers must check the result.
    /// </summary>
    public static Map GetMapUI()
    {
        IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (pUISys != null)
        {
            GameObject pObj = pUISys.GetUI(UIID.UIID_MapUI);
            if (pObj != null)
            {
                return pObj.GetComponent<Map>();
            }
        }

        return null;
    }

    /// <summary>
    /// Removing the handler before adding it keeps a single subscription even if OnEnable runs
    /// twice. Move begin and end handlers are only hooked for the full map, matching the guards
    /// inside those handlers.
    /// </summary>
    void OnEnable()
    {
        IAutoFindPathSys pFindSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
        if (pFindSys != null)
        {
            pFindSys.eventOnAutoFindPath -= this._AutoFindPathStateChange;
            pFindSys.eventOnAutoFindPath += this._AutoFindPathStateChange;
        }

        IActorManager pActorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (pActorMgr != null && pActorMgr.GetHero() != null && !m_bIsSmallMap)
        {
            MoveAction pAction = pActorMgr.GetHero().GetAction<MoveAction>(eActorActionType.eActionMove);
            if (pAction != null)
            {
                pAction.OnMoveBegin.RegisterHandler(this._OnMoveBegin);
                pAction.OnMoveEnd.RegisterHandler(this._OnMoveEnd);
            }
        }

        // In that battle the home and world-map buttons are hidden and the method returns before
        // the level check, so the home button cannot be turned back on here.
        if (WarBattleSystem.IsInQunYingBattle())
        {
            if (m_objGoHome != null)
            {
                m_objGoHome.SetActive(false);
            }

            if (m_GoWorldMapBtn != null)
            {
                m_GoWorldMapBtn.SetActive(false);
            }

            return;
        }

        IGamePropsSys pPropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        GamePropsItem pItem = null;
        if (pPropSys != null)
        {
            // The home button follows the transfer item's use level. With a use level of 20, a
            // level 19 hero sees it hidden and a level 20 hero sees it shown.
            pItem = pPropSys.BuildGameProps(WorldMapSys.TRANSFER_ITEM_ID) as GamePropsItem;
            // “回城”标记根据等级显隐
            if (pItem != null && m_objGoHome != null)
            {
                m_objGoHome.SetActive(pItem.PropsUseLevel <= ActorUtility.GetHeroLevel());
            }
        }
    }

    /// <summary>
    /// Mirrors OnEnable with the same small-map guard, so the handlers removed are the ones that
    /// were added.
    /// </summary>
    void OnDisable()
    {
        IAutoFindPathSys pFindSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
        if (pFindSys != null)
        {
            pFindSys.eventOnAutoFindPath -= this._AutoFindPathStateChange;
        }

        IActorManager pActorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (pActorMgr != null && pActorMgr.GetHero() != null && !m_bIsSmallMap)
        {
            MoveAction pAction = pActorMgr.GetHero().GetAction<MoveAction>(eActorActionType.eActionMove);
            if (pAction != null)
            {
                pAction.OnMoveBegin.UnregisterHandler(this._OnMoveBegin);
                pAction.OnMoveEnd.UnregisterHandler(this._OnMoveEnd);
            }
        }
    }

    /// <summary>
    /// Runs once: builds the icon layers and menu lists, sets the title, requests the background
    /// sprite and registers refresh handlers. The order matters, because the NPC menu can only be
    /// built after InitNpcList has stored the list.
    /// </summary>
    void Start()
    {
        // Falls back to 512 when the map image has no parent RectTransform; UpdateEpicBoss uses
        // this value for vertical clamping.
        m_parentHeight = 512;
        if ((m_imageSmallMap != null) && (m_imageSmallMap.transform.parent != null))
        {
            RectTransform rt = m_imageSmallMap.transform.parent.GetComponent<RectTransform>();
            if (rt != null)
            {
                m_parentHeight = rt.rect.height;
            }
        }

        // The hero icon starts hidden. UpdateHeroPos shows it the first time the hero's position
        // differs from the last stored one, which starts at zero, by more than 0.1.
        if (m_imageHeroIcon != null && m_imageHeroIcon.gameObject != null)
        {
            m_imageHeroIcon.gameObject.SetActive(false);
        }

        INPCManager pNPCMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
        int nCurMapID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID();
        List<ClientNpcDistributionInfo> lstNPC = pNPCMgr.GetNPCList(nCurMapID);
        List<object> lstAutoFindNPC = new List<object>();
        if(lstNPC!=null)
        {
            //筛选寻路NPC
            for (int i = 0; i < lstNPC.Count; ++i)
            {
                if (lstNPC[i] != null)
                {
                    // 不是本国家的就不显示
                    int nCurCountryID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneCountryID();
                    string szBirthCountry = pNPCMgr.GetNpcDistributionString(lstNPC[i].szBirthCountry);
                    int nBirthCountry;
                    if (!string.IsNullOrEmpty(szBirthCountry) && Int32.TryParse(szBirthCountry, out nBirthCountry))
                    {
                        if (nBirthCountry != nCurCountryID)
                        {
                            continue;
                        }
                    }

                    // 判断有可接收（可完成）任务的NPC
                    bool bCanFindTree = false;
                    // A talk tree qualifies when any of its entries has an event value above 1 on
                    // any of the four event slots; a FunctionValue of zero or below never
                    // qualifies.
                    ClientNpcPropertyInfo tPropInfo = pNPCMgr.GetNpcPropertyInfo(lstNPC[i].uiNpcNumber);
                    if (tPropInfo != null)
                    {
						List<ClientNpcTalkTreeType> pList = pNPCMgr.FindNpcTalkTree((uint)tPropInfo.FunctionValue);
						if (tPropInfo.FunctionValue > 0 && pList != null)
                        {
                            for (int j = 0; j < pList.Count; ++j)
                            {
                                ClientNpcTalkTreeType tInfo = pList[j];
                                if (tInfo.uiEvent1 > 1 || tInfo.uiEvent2 > 1
                                                      || tInfo.uiEvent3 > 1 || tInfo.uiEvent4 > 1)
                                {
                                    bCanFindTree = true;
                                }
                            }
                        }
                    }

                    // 判断有可接任务的NPC
                    bool bTaskCanFind = false; 
                    // Any task state other than STAT_INVALID makes the NPC listed, independent of
                    // the talk-tree test.
                    NpcTaskManager.ENMNpcTaskState eNpcTaskStat = NpcTaskManager.GetInstance().GetNpcTaskStateByNo(lstNPC[i].uiNpcNumber);
                    if (eNpcTaskStat != NpcTaskManager.ENMNpcTaskState.STAT_INVALID)
                    {
                        bTaskCanFind = true;
                    }

                    // 满足任意条件的NPC可查看
                    if (bCanFindTree || bTaskCanFind)
                    {
                        lstAutoFindNPC.Add(lstNPC[i]);
                    }
                }
            }
            // Stores the filtered list by reference and builds NPC rows; ClickNPCToggle(true)
            // later in Start rebuilds the same rows after the title is set.
            InitNpcList(lstAutoFindNPC, EnmBigMapNPCType.EBIGMAP_NPC);
            EnableMenu(EnmBigMapNPCType.EBIGMAP_NPC);
        }

        // Only entries with bType 0 go into the monster menu list, but the drawing loop below
        // walks every entry regardless of type.
        List<ClientBigMapInfo> lstMonster = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapInfo(nCurMapID);
        if (lstMonster != null)
        {
            List<object> lstBigMapIconAndBoss = new List<object>();
            for (int i = 0; i < lstMonster.Count; i++)
            {
                ClientBigMapInfo info = lstMonster[i];

                if (info.bType == 0)
                {
                    lstBigMapIconAndBoss.Add(info);
                }
            }
            InitNpcList(lstBigMapIconAndBoss, EnmBigMapNPCType.EBIGMAP_MONSTER);
        }

        // NPC icons are placed at their birth position. Table positions are divided by 100 before
        // ConvertPos, the same scaling used for every table-sourced coordinate in this class.
        for (int i = 0; i < lstAutoFindNPC.Count; ++i)
        {
            ClientNpcDistributionInfo info = lstAutoFindNPC[i] as ClientNpcDistributionInfo;
            if (info == null)
            {
                continue;
            }

            if (m_imageSmallMap == null)
            {
                continue;
            }

            if (m_objNPCIcon == null)
            {
                continue;
            }

            GameObject objIconIns = Instantiate(m_objNPCIcon) as GameObject;
            if (objIconIns != null)
            {
                objIconIns.SetActive(true);
                objIconIns.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                objIconIns.transform.localRotation = Quaternion.identity;
                objIconIns.transform.localScale = Vector3.one;

                float fOutX;
                float fOutY;
                ConvertPos(info.iBirthPosX / 100f, info.iBirthPosZ / 100f, out fOutX, out fOutY);
                objIconIns.transform.localPosition = new Vector3(fOutX, fOutY, 0);
            }
        }

        // 生成大地图BOSS和图标
        if (lstMonster != null)
        {
            for (int i = 0; i < lstMonster.Count; i++)
            {
                ClientBigMapInfo info = lstMonster[i];

                if (info == null)
                {
                    continue;
                }

                // A positive iIconID picks sprite iIconID - 1, so ID 3 uses index 2. When the ID
                // exceeds the array, an error is logged and the icon keeps the prefab's sprite.
                if (info.iIconID > 0)
                {
                    if (m_imageSmallMap != null)
                    {
                        GameObject objIconIns = Instantiate(m_objNPCIcon) as GameObject;
                        objIconIns.SetActive(true);
                        objIconIns.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                        objIconIns.transform.localRotation = Quaternion.identity;
                        objIconIns.transform.localScale = Vector3.one;

                        Image icon = objIconIns.GetComponent<Image>();
                        if (info.iIconID - 1 < m_SpritesIcon.Length)
                        {
                            icon.sprite = m_SpritesIcon[info.iIconID - 1];
                            icon.material = m_MapUIMaterial;
                        }
                        else
                        {
                            Debug.Error("地图ID为" + info.iMapID + "的iIconID越界！！！");
                        }

                        icon.SetNativeSize();

                        float fOutX;
                        float fOutY;
                        ConvertPos(info.iPosX / 100f, info.iPosZ / 100f, out fOutX, out fOutY);
                        objIconIns.transform.localPosition = new Vector3(fOutX, fOutY, 0);
                    }
                }
                else if (!this.m_bIsSmallMap && m_imageSmallMap != null)
                {
                    Text textPrefab = m_textMonster;
                    // 如果是安全区，显示安全区风格
                    if (info.bType == (byte)ENMBigMapNodeType.ENM_BIGMAP_NODE_TYPE_SAFE)
                    {
                        textPrefab = m_textPlain;
                    }

                    Text textInstance = Instantiate(textPrefab) as Text;
                    if (textInstance != null)
                    {                        
                        textInstance.gameObject.SetActive(true);
                        textInstance.gameObject.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                        textInstance.gameObject.transform.localRotation = Quaternion.identity;
                        textInstance.gameObject.transform.localScale = Vector3.one;
                        textInstance.text = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapStringTable(info.szNPCName);

                        float fOutX;
                        float fOutY;
                        ConvertPos(info.iPosX / 100f, info.iPosZ / 100f, out fOutX, out fOutY);
                        textInstance.gameObject.transform.localPosition = new Vector3(fOutX, fOutY);
                    }
                }
            }
        }

        // 初始化传送点生成
        UpdateTransPoint();


        // 根据国家名显示【中国】xxxx
        int nSceneCountryID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneCountryID();
        // An empty country name leaves the title as the map name alone; a dungeon ID above zero
        // then replaces either form with the dungeon's name.
        string szCountryName = CountrySys.GetCountryNameByID((net.ENMCountryID)nSceneCountryID);

        //地图信息
        MapConf stMapConf = (MapConf)((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetTableData<MapConf>((uint)nCurMapID, 0);

        if (stMapConf != null)
        {
            BinStringTable pGamePropTable = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetBinStringTable<MapConf>();
            //地图名称
            string szMapName = pGamePropTable.GetStringByID(stMapConf.szMapName);

            //仅在不为空时，拼接国家名和地图名
            if (!string.IsNullOrEmpty(szCountryName))
            {
                this.m_textTitle.text = szCountryName + "-" + szMapName;
            }
            else
            {
                this.m_textTitle.text = szMapName;
            }
        }

        //副本内地图显示副本名
        IDungeonManager dungeonManagerTmp = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
        if (dungeonManagerTmp != null)
        {
            UInt32 nDungeonId = dungeonManagerTmp.GetDungeonID();
            if (nDungeonId > 0)
            {
                m_textTitle.text = dungeonManagerTmp.GetDungeonName(nDungeonId);
            }
        }

        // Rebuilds the menu as NPC rows so the first menu shown matches the NPC toggle.
        ClickNPCToggle(true);

        // 群英普通关卡没有大地图地图背景，屏蔽掉
        if (m_bInQunYingMap)
        {
            if (m_imageSmallMap != null)
            {
                m_imageSmallMap.enabled = false;
                m_imageSmallMap.gameObject.SetActive(true);
            }
        }
        else
        {
            // Without scale info nothing is loaded and the image keeps its prefab state; with an
            // empty path the image is disabled but kept active as above.
            ClientBigMapScaleInfo info = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapScaleInfo(nCurMapID);
            if (info != null)
            {
                string szPath = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapScaleStringTable(info.szMapPath);
                if (!string.IsNullOrEmpty(szPath))
                {
                    // 加载之后会重设图片大小，设一个extraArgs指定大小，否则直接用运行时大小
                    ((IResourceManager)GameKernel.Get(EServiceType.ResourceManager)).LoadResource("Resources/Sprite/" + szPath + ".prefab"
                                                            , typeof(GameObject)
                                                            , OnResourceLoaded
                                                            , info.iSpeWidth);
                }
                else
                {
                    if (m_imageSmallMap != null)
                    {
                        m_imageSmallMap.enabled = false;
                        m_imageSmallMap.gameObject.SetActive(true);
                    }
                }
            }
        }

        // On the full map, any command-map state other than Close hides the normal menu and opens
        // the command panel with eOpenCmdType; Close shows the menu and hides the panel.
        if (!m_bIsSmallMap)
        {
            ICmdSys pCmd = GameKernel.Get<ICmdSys>(EServiceType.CmdSys);

            if (pCmd.GetEnmMapStat() != EnmMapStat.EnmMapStat_Close)
            {
                if (m_objMapMemu != null)
                {
                    m_objMapMemu.SetActive(false);
                }

                if (CmdPanelGo != null)
                {
                    CmdPanelGo.SetActive(true);
                    CmdPanelGo.GetComponent<MapCmd>().Initiate(eOpenCmdType);
                }
            }
            else
            {
                if (m_objMapMemu != null)
                {
                    m_objMapMemu.SetActive(true);
                }
                
                if (CmdPanelGo != null)
                {
                    CmdPanelGo.SetActive(false);
                }
            }

            // 初始化群英战传送点
            if (WarBattleSystem.IsInQunYingBattle())
            {
                if (WarBattleSystem.Instance != null)
                {
                    WarBattleSystem.Instance.InitBigMapQunYingIcon();
                }
            }
        }
        else if (!m_bInQunYingMap)
        {
            IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (pActorMgr != null)
            {
                pActorMgr.OnActorCreatEvent.RegisterHandler(this.AddOneActorIcon);
            }
        }

        // Removing before adding keeps one subscription; each teleporter change rebuilds icons,
        // labels and the point list through UpdateTransPoint.
        SceneTeleporterManager pMgr = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneTeleporterManager();
        if (pMgr != null)
        {
            pMgr.SceneTeleporterChangeEvent -= this.UpdateTransPoint;
            pMgr.SceneTeleporterChangeEvent += this.UpdateTransPoint;
        }

        // Requires at least three entries in m_btns; the Toggle at index 2 is switched on, and a
        // missing Toggle component is ignored.
        if (m_btns != null && m_btns.Length >= 3 && m_btns[2] != null)
        {
            Toggle t = m_btns[2].GetComponent<Toggle>();
            if (t != null)
            {
                t.isOn = true;
            }
        }
    }

    /// <summary>
    /// Unsubscribes what Start registered. The path-finding and move handlers are not touched here
    /// because OnDisable, which Unity calls before OnDestroy, already removes them.
    /// </summary>
    void OnDestroy()
    {
        // 传送点
        ISceneMgr pSceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
        if (pSceneMgr != null)
        {
            SceneTeleporterManager pMgr = pSceneMgr.GetSceneTeleporterManager();
            if (pMgr != null)
            {
                pMgr.SceneTeleporterChangeEvent -= this.UpdateTransPoint;
            }
        }

        // Same condition as the registration in Start, so only an instance that subscribed tries
        // to unsubscribe.
        if (m_bIsSmallMap && !m_bInQunYingMap)
        {
            IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (pActorMgr != null)
            {
                pActorMgr.OnActorCreatEvent.UnregisterHandler(this.AddOneActorIcon);
            }
        }

        // After unsubscribing, every inspector reference and array slot is set to null; nothing
        // later in this class reads them once the object is destroyed.
        m_imageSmallMap = null;
        m_MapUIMaterial = null;
        m_objMapMemu = null;
        m_leidaObjParent = null;
        m_objGoHome = null;
        m_objTransfer = null;

        if (m_SpritesIcon != null)
        {
            for (int i = 0; i < m_SpritesIcon.Length; i++)
            {
                m_SpritesIcon[i] = null;
            }

            m_SpritesIcon = null;
        }

        m_gridNPC = null;
        m_gridMonster = null;
        m_gridPoint = null;
        m_menuGrid = null;

        if (m_btns != null)
        {
            for (int i = 0; i < m_btns.Length; i++)
            {
                m_btns[i] = null;
            }
            m_btns = null;
        }

        if (m_lstItems != null)
        {
            for (int i = 0; i < m_lstItems.Count; i++)
            {
                m_lstItems[i] = null;
            }

            m_lstItems = null;
        }

        m_Item = null;
        m_imageHeroIcon = null;
        m_objPathIcon = null;
        m_objNPCIcon = null;
        m_sptNPCIcon = null;
        m_sptMonsterIcon = null;
        m_sptTeamIcon = null;
        m_sptOneCountryIcon = null;
        m_sptEnemyIcon = null;
        m_sptNanmanInvader = null;
        m_LongZhuIcon = null;
        m_MacheIcon = null;
        m_ShenLongIcon = null;
        m_textMonster = null;
        m_textTrans = null;
        m_textPlain = null;
        m_GoHeroPos = null;
        m_GoWorldMapBtn = null;
        m_textHeroPos = null;
        m_textTitle = null;
        m_textEpicBoss = null;
        m_imageEpicBoss = null;
        CmdPanelGo = null;
        m_TextDynIconGo = null;
        m_effectObjLeida = null;
    }

    /// <summary>
    /// Callback for the background load requested in Start. A failed load logs and returns, so path
    /// markers and epic bosses are not drawn from this path.
    /// </summary>
    private void OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        if (resource == null)
        {
            Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
            return;
        }

        GameObject objResource = resource as GameObject;
        if ((objResource != null) && (m_imageSmallMap != null))
        {
            // The loaded prefab must carry a SpriteRenderer; its sprite becomes the map background
            // and the image is enabled.
            m_imageSmallMap.sprite = objResource.GetComponent<SpriteRenderer>().sprite;
            m_imageSmallMap.enabled = true;
            m_imageSmallMap.gameObject.SetActive(true);

            // customParam is the iSpeWidth passed in Start, so the cast to int matches what was
            // sent.
            int extraArgs = (int)customParam;
            if (extraArgs > 0)
            {
                m_imageSmallMap.rectTransform.sizeDelta = new Vector2(extraArgs, extraArgs);
            }
            else
            {
                m_imageSmallMap.SetNativeSize();
            }
        }

        // Drawn only after the background is in place, since the markers and bosses are children
        // of the map image.
        ShowPathPoints();

        // Passing true skips the 100-call counter, so bosses appear as soon as the map loads.
        UpdateEpicBoss(true);

        IAutoFindPathSys pAutoFindPathSys = (IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys);
        // If path finding was already running when the map opened, the destination effect and
        // transfer button are applied here because the state-change event fired earlier.
        if (pAutoFindPathSys != null && pAutoFindPathSys.IsFindingPath())
        {
            EnableLeida();
            // AutoFindPathStateChange的时候地图可能还没打开
            SetTransferBtn(true);
        }
    }

    // for actionMove中设置小地图路径点
    private IEnumerator m_DelaySetPathPointCorotine;

    /// <summary>
    /// Each frame count is one 0.1-second poll, so the default 60 waits up to about 6 seconds for
    /// the hero to have a path. The small map never shows path markers.
    /// </summary>
    public void ShowPathPointsWithDelay(int frames = 60)
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        if (m_DelaySetPathPointCorotine != null)
        {
            GameKernel.StopMonoCoroutine(m_DelaySetPathPointCorotine);
        }
        m_DelaySetPathPointCorotine = DelayShowPathPoints(frames);
        GameKernel.StartMonoCoroutine(m_DelaySetPathPointCorotine);
    }

    /// <summary>
    /// Clears markers at once, then polls up to frames times at 0.1-second intervals. It draws
    /// markers the first time the hero's port reports a path and ends with no markers if none
    /// appears.
    /// </summary>
    IEnumerator DelayShowPathPoints(int frames = 20)
    {
        ClearAllPathPoint();

        SceneActor hero = ActorUtility.GetHeroSceneActor();
        if (hero != null)
        {
            PlayerPort port = hero.playerPort;
            for (int i = 0; i < frames; ++i)
            {
                if (port != null && port.HasPath())
                {
                    SetPathPoint();
                    yield break;
                }
                yield return new WaitForSeconds(0.1f);
                // Re-reads playerPort after each wait so a port assigned later is seen by the next
                // check.
                port = hero.playerPort;
            }
        }
    }

    /// <summary>
    /// Same as ShowPathPointsWithDelay with a fixed 30 polls, about 3 seconds.
    /// </summary>
    public void ShowPathPoints()
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        if (m_DelaySetPathPointCorotine != null)
        {
            GameKernel.StopMonoCoroutine(m_DelaySetPathPointCorotine);
        }
        m_DelaySetPathPointCorotine = DelayShowPathPoints(30);
        GameKernel.StartMonoCoroutine(m_DelaySetPathPointCorotine);
    }

    /// <summary>
    /// Runs every frame in both modes for bosses and hero position, then splits: the small map
    /// repositions actor icons, the full map asks for server icon data.
    /// </summary>
    void Update()
    {
        UpdateEpicBoss();

        UpdateHeroPos();

        if (m_bIsSmallMap)
        {
            // The counter resets after exceeding 10, so actor icons refresh on every 11th frame.
            iFrameControl++;
            if (iFrameControl > 10)
            {
                iFrameControl = 0;
                UpdateActorIcon();
            }
        }
        else
        {
            // 3秒刷一次
            fLastTime += Time.deltaTime;
            if (fLastTime > 3.0)
            {
                fLastTime = 0;
                ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).ReqBigMapIconInfo();
            }
        }
    }

    /// <summary>
    /// Destroying the UI runs OnDisable and OnDestroy, which drop this map's event subscriptions.
    /// </summary>
    public void Close()
    {
        ((IUISys)GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_MapUI);
    }

    /// <summary>
    /// Turning a toggle off only clears rows; turning one on clears and rebuilds for that type.
    /// </summary>
    public void ClickNPCToggle(bool isOn)
    {
        if (isOn)
        {
            EnableMenu(EnmBigMapNPCType.EBIGMAP_NPC);
        }
        else
        {
            ClearMenu();
        }
    }

    public void ClickMonsterToggle(bool isOn)
    {
        if (isOn)
        {
            EnableMenu(EnmBigMapNPCType.EBIGMAP_MONSTER);
        }
        else
        {
            ClearMenu();
        }
    }

    public void ClickPointToggle(bool isOn)
    {
        if (isOn)
        {
            EnableMenu(EnmBigMapNPCType.EBIGMAP_POINT);
        }
        else
        {
            ClearMenu();
        }
    }

    /// <summary>
    /// Closes this map before requesting the world map UI.
    /// </summary>
    public void ClickWorldmap()
    {
        IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.DestroyUI(UIID.UIID_MapUI);
            pUISys.ReqLoadUI(UIID.UIID_WorldMapUI, null, null, UILayer.UILayer_Illegal, null, null);
        }
    }

    /// <summary>
    /// DestroyImmediate removes the rows from the grid at once, so rows built right afterwards in
    /// EnableMenu do not share the grid with rows still pending destruction.
    /// </summary>
    private void ClearMenu()
    {
        if (m_lstItems != null && m_lstItems.Count > 0)
        {
            int iCount = m_lstItems.Count;
            for (int i = 0; i < iCount; i++)
            {
                if (m_lstItems[i] != null)
                {
                    MonoBehaviour.DestroyImmediate(m_lstItems[i].gameObject);
                }
            }

            m_lstItems.Clear();
        }
    }

    /// <summary>
    /// Starts above the 3-second threshold used in Update so the first request is sent on the first
    /// frame.
    /// </summary>
    private float fLastTime = 10;

    /// <summary>
    /// Backing lists for the three menus, holding ClientNpcDistributionInfo, ClientBigMapInfo and
    /// TeleporterInfo entries. InitNpcList replaces them wholesale; m_lstMonster also gains epic
    /// bosses through AddBossToMonsterList.
    /// </summary>
    private List<object> m_lstNpc = new List<object>();
    private List<object> m_lstMonster = new List<object>();
    private List<object> m_lstTransPoint = new List<object>();

    /// <summary>
    /// Rebuilds the menu for one type from its backing list. If Instantiate fails it stops
    /// building, and a row without Map_ItemInfo is skipped.
    /// </summary>
    private void EnableMenu(EnmBigMapNPCType m_eNpcType)
    {
        INPCManager pNpcMgr = GameKernel.Get(EServiceType.NPCManager) as INPCManager;

        ClearMenu();


        List<object> lstNPCObject = this.m_lstNpc;
        switch (m_eNpcType)
        {
            case EnmBigMapNPCType.EBIGMAP_NPC:
                lstNPCObject = this.m_lstNpc;
                break;
            case EnmBigMapNPCType.EBIGMAP_MONSTER:
                lstNPCObject = this.m_lstMonster;
                break;
            case EnmBigMapNPCType.EBIGMAP_POINT:
                {
                    lstNPCObject = this.m_lstTransPoint;
                    break;
                }
        }

        for (int i = 0; i < lstNPCObject.Count; ++i)
        {
            GameObject objItem = Instantiate(m_Item) as GameObject;
            if (objItem == null)
            {
                return;
            }

            objItem.SetActive(true);
            Map_ItemInfo info = objItem.GetComponent<Map_ItemInfo>();

            if (info == null)
            {
                continue;
            }

            info.m_objData = lstNPCObject[i];

            Transform childTrans = objItem.transform.FindChild("Text");
            int siblingIdx = 1;
            if (childTrans != null)
            {
                Text text = childTrans.gameObject.GetComponent<Text>();

                // NPC rows show the role name from the property table; when it is missing or empty
                // the prefab text stays.
                if (m_eNpcType == EnmBigMapNPCType.EBIGMAP_NPC)
                {
                    info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_NPC;
                    ClientNpcDistributionInfo tStruct = lstNPCObject[i] as ClientNpcDistributionInfo;

                    if (pNpcMgr != null)
                    {
                        string szName = string.Empty;
                        ClientNpcPropertyInfo pTmp = pNpcMgr.GetNpcPropertyInfo(tStruct.uiNpcNumber);
                        if (pTmp != null)
                        {
                            szName = pNpcMgr.GetNpcPropertyString(pTmp.RoleName);
                        }

                        if (!string.IsNullOrEmpty(szName))
                        {
                            text.text = szName;
                        }
                    }

                    //npc排在第一列
                    siblingIdx = 1;
                }
                else if (m_eNpcType == EnmBigMapNPCType.EBIGMAP_MONSTER)
                {
                    // Monster rows append the level when the property info exists, so level 30
                    // shows as the name followed by (30級).
                    info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_MONSTER;
                    ClientBigMapInfo tStruct = lstNPCObject[i] as ClientBigMapInfo;
                    string szLevel = "";
                    if (pNpcMgr != null)
                    {
                        ClientNpcPropertyInfo pTmp = pNpcMgr.GetNpcPropertyInfo(tStruct.uiNPCID);
                        if (pTmp != null)
                        {
                            szLevel = string.Format("({0}級)", pTmp.NpcLevel);
                        }
                    }
                    text.text = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapStringTable(tStruct.szNPCName) + szLevel;

                    // Rows whose list index is recorded as an epic boss show the boss name plus
                    // its stored level. The row is also saved in m_EpicBossItems, so DelBoss can
                    // destroy it.
                    if (text.text == "\a" || m_dicIndexToBossName.ContainsKey(i))
                    {
                        if (!m_dicBossNameToLevel.TryGetValue(m_dicIndexToBossName[i], out szLevel))
                        {
                            text.text = m_dicIndexToBossName[i];
                        }
                        else
                        {
                            text.text = m_dicIndexToBossName[i] + string.Format("({0}級)", szLevel);
                        }

                        if (!m_EpicBossItems.ContainsKey(m_dicIndexToBossName[i]))
                        {
                            m_EpicBossItems.Add(m_dicIndexToBossName[i], objItem);
                        }
                    }

                    //怪排第二列
                    siblingIdx = 2;
                }
                else if (m_eNpcType == EnmBigMapNPCType.EBIGMAP_POINT)
                {
                    // Teleporter rows are also tracked in m_lstTransPointMenuItem so
                    // UpdateTransPoint destroys them when it rebuilds.
                    info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_POINT;
                    SceneTeleporterManager.TeleporterInfo tStruct = (SceneTeleporterManager.TeleporterInfo)lstNPCObject[i];
                    text.text = tStruct.m_strDstTeleporterName;

                    m_lstTransPointMenuItem.Add(objItem);
                    //传送阵排第三列
                    siblingIdx = 3;
                }
            }

            // The sibling index is siblingIdx plus the row's position, so NPC row 2 goes to index
            // 3 and monster row 0 to index 2.
            objItem.transform.SetParent(m_menuGrid, false);
            objItem.transform.SetSiblingIndex(siblingIdx + i);
            objItem.transform.localRotation = Quaternion.identity;
            objItem.transform.localPosition = Vector3.zero;
            objItem.transform.localScale = Vector3.one;
            m_lstItems.Add(objItem.transform);
        }
    }

    /// <summary>
    /// Only stores the list reference; no rows are built. Because m_lstMonster is the same object
    /// as the caller's list, later boss additions show up in it.
    /// </summary>
    private void InitNpcList(List<object> lstNPCObject, EnmBigMapNPCType m_eNpcType)
    {
        switch (m_eNpcType)
        {
            case EnmBigMapNPCType.EBIGMAP_NPC:
                this.m_lstNpc = lstNPCObject;
                break;
            case EnmBigMapNPCType.EBIGMAP_MONSTER:
                this.m_lstMonster = lstNPCObject;
                break;
            case EnmBigMapNPCType.EBIGMAP_POINT:
                {
                    this.m_lstTransPoint = lstNPCObject;
                    break;
                }
        }
    }

    /// <summary>
    /// Builds rows directly under one of the three grids. The grid passed in decides the row type
    /// by identity, and a grid matching none of them gets unnamed rows.
    /// </summary>
    private void InitNPCList(List<object> lstNPCObject, GridLayoutGroup grid)
    {
   

        for (int i = 0; i < lstNPCObject.Count; ++i)
        {
            GameObject objItem = Instantiate(m_Item) as GameObject;

            objItem.SetActive(true);
            Map_ItemInfo info = objItem.GetComponent<Map_ItemInfo>();
            info.m_objData = lstNPCObject[i];

            Transform childTrans = objItem.transform.FindChild("Text");
            if (childTrans != null)
            {
                Text text = childTrans.gameObject.GetComponent<Text>();
                if (text != null)
                {
                    if (grid == m_gridNPC)
                    {
                        info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_NPC;
                        ClientNpcDistributionInfo tStruct = lstNPCObject[i] as ClientNpcDistributionInfo;

                        INPCManager pNpcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                        ClientNpcPropertyInfo pTmp = pNpcMgr.GetNpcPropertyInfo(tStruct.uiNpcNumber);
                        if (pTmp != null)
                        {
                            text.text = pNpcMgr.GetNpcPropertyString(pTmp.RoleName);
                        }

                        //npc排在第一列
                    }
                    else if (grid == m_gridMonster)
                    {
                        info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_MONSTER;
                        ClientBigMapInfo tStruct = lstNPCObject[i] as ClientBigMapInfo;
                        text.text = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapStringTable(tStruct.szNPCName);

                        //怪排第二列
                    }
                    else if (grid == m_gridPoint)
                    {
                        info.m_eNpcType = EnmBigMapNPCType.EBIGMAP_POINT;
                        SceneTeleporterManager.TeleporterInfo tStruct = (SceneTeleporterManager.TeleporterInfo)lstNPCObject[i];
                        text.text = tStruct.m_strDstTeleporterName;

                        m_lstTransPointMenuItem.Add(objItem);
                        //传送阵排第三列
                    }
                }
            }

            objItem.transform.SetParent(grid.transform, false);
            objItem.transform.localRotation = Quaternion.identity;
            objItem.transform.localPosition = Vector3.zero;
            objItem.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Maps a monster-list index to the epic boss name stored there, so EnableMenu can relabel that
    /// row; filled only by AddBossToMonsterList.
    /// </summary>
    private Dictionary<int, string> m_dicIndexToBossName = new Dictionary<int, string>();
    /// <summary>
    /// Latest level string per boss name, added or overwritten each time AddBoss runs.
    /// </summary>
    private Dictionary<string, string> m_dicBossNameToLevel = new Dictionary<string, string>();

    /// <summary>
    /// Appends a boss to the monster list and records its index first. The index equals the count
    /// before the append, so with 5 entries the boss lands at index 5.
    /// </summary>
    private void AddBossToMonsterList(ClientBigMapInfo info, string bName)
    {   // 紀錄怪物列表index對角色名稱的表
        int idx = this.m_lstMonster.Count;
        if (idx >= 0)
        {
            m_dicIndexToBossName.Add(idx, bName);
        }
        m_lstMonster.Add(info);


        // If the monster toggle, the second button, is on, the menu is rebuilt at once so the new
        // boss row appears.
        if (m_btns[1] != null && m_btns[1].GetComponent<Toggle>() != null && m_btns[1].GetComponent<Toggle>().isOn)
        {
            EnableMenu(EnmBigMapNPCType.EBIGMAP_MONSTER);
        }
    }

    /// <summary>
    /// Moves and rotates the hero icon, then hides path markers the hero has passed. Position work
    /// is skipped unless the hero moved more than 0.1 on either axis since the last applied
    /// position.
    /// </summary>
    void UpdateHeroPos()
    {
        IActorManager pActorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        if (pActorMgr == null)
        {
            return;
        }

		SceneActor actor = pActorMgr.GetHero();
        if (actor == null)
        {
            return;
        }

        GameObject objHero = actor.gameObject;
        if (objHero == null)
        {
            return;
        }

        if (m_imageHeroIcon == null || m_imageSmallMap == null)
        {
            return;
        }


        Transform trans = objHero.transform;
        // Uses the hero's local X and Z; the map's vertical axis is world Z.
        float mx = trans.localPosition.x;
        float my = trans.localPosition.z;
        if (Mathf.Abs(mx - fLastPosX) > 0.1f || Mathf.Abs(my - fLastPosZ) > 0.1f)
        {
            fLastPosX = mx;
            fLastPosZ = my;

            int x = (int)mx;
            int y = (int)my;

            if (m_textHeroPos != null)
                m_textHeroPos.text = "位置：" + x + "，" + y;

            float fX;
            float fY;
       
            ConvertPos(mx, my, out fX, out fY);
            // The small map keeps the hero icon at (31, 7) and moves the map image instead, within
            // x from -191 to 182 and y from -184 to 183. Beyond that the icon moves off-centre by
            // the overshoot. With fX = 200, the overshoot is 18, the icon sits at x 49 and the map
            // at x -151.
            if (m_bIsSmallMap && !this.m_bInQunYingMap)
            {
                float fOffsetX = 31;
                float fOffsetY = 7;

                float min_x = -222 + (float)fOffsetX;
                float min_y = -191 + (float)fOffsetY;

                float max_x = 151 + (float)fOffsetX;
                float max_y = 176 + (float)fOffsetY;

                float pianyix = 0;
                float pianyiy = 0;
                if (fX > max_x)
                {
                    pianyix = fX - max_x;
                }
                if (fX < min_x)
                {
                    pianyix = fX - min_x;
                }
                if (fY > max_y)
                {
                    pianyiy = fY - max_y;
                }
                if (fY < min_y)
                {
                    pianyiy = fY - min_y;
                }
                m_imageHeroIcon.transform.localPosition = new Vector3(pianyix + (float)fOffsetX, pianyiy + (float)fOffsetY, 0);
                m_imageSmallMap.transform.localPosition = new Vector3(-(fX - pianyix - (float)fOffsetX), -(fY - pianyiy - (float)fOffsetY), 0);
            
            }

            else
            {
                m_imageHeroIcon.transform.localPosition = new Vector3(fX, fY);
            }

            if (m_imageHeroIcon != null && m_imageHeroIcon.gameObject != null)
            {
                if (!m_imageHeroIcon.gameObject.activeSelf)
                {
                    m_imageHeroIcon.gameObject.SetActive(true);
                }

            }
        }

        // World yaw becomes a negative Z rotation on the map, so a hero facing 90 degrees shows
        // its icon rotated by -90.
        float angleZ = -trans.localRotation.eulerAngles.y;
        if (Mathf.Abs(fLastRotation - angleZ) > 0.1f)
        {
            fLastRotation = angleZ;
            m_imageHeroIcon.transform.localRotation = Quaternion.Euler(0, 0, angleZ);
        }

        // Finds the marker nearest the icon, starting from a 30000 sentinel. That marker and all
        // before it are hidden, later ones shown, and earlier ones dropped from the list. With 10
        // markers and nearest index 3, markers 0 to 3 hide, 4 to 9 show, and 0 to 2 leave the
        // list.
        float minLen = 30000;
        int iIndex = 0;
        for (int i = 0; i < m_lstPathpoint.Count; ++i)
        {
            Vector2 markerPos = new Vector2(m_lstPathpoint[i].transform.localPosition.x, m_lstPathpoint[i].transform.localPosition.y);
            Vector2 heroIconPos = new Vector2(m_imageHeroIcon.transform.localPosition.x, m_imageHeroIcon.transform.localPosition.y);
            float fDistance = (markerPos - heroIconPos).magnitude;
            if (fDistance < minLen)
            {
                minLen = fDistance;
                iIndex = i;
            }
        }

        for (int i = 0; i < m_lstPathpoint.Count; ++i)
        {
            GameObject pPointObj = m_lstPathpoint[i];
            if (i <= iIndex)
            {
                pPointObj.SetActive(false);
            }
            else
            {
                pPointObj.SetActive(true);
            }
        }

        if (iIndex > 0)
            m_lstPathpoint.RemoveRange(0, iIndex);
    }

    /// <summary>
    /// Linear per-axis mapping from world X/Z to map-image coordinates, or back when
    /// WorldPosToMapPos is false. The calibration values are divided by 100 first. With world 0 to
    /// 512 mapped to -256 to 256, scale is 1, offset -256, and world 100 gives -156. Missing scale
    /// info yields (0, 0).
    /// </summary>
    public void ConvertPos(float fInX, float fInY, out float fOutX, out float fOutY, bool WorldPosToMapPos = true)
    {
        float fScaleX = 0;
        float fScaleY = 0;
        float fOffsetX = 0;
        float fOffsetY = 0;

        int nCurMapID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID();
        // In that mode calibration is read for a fixed scene ID instead of the current scene, and
        // both offsets are then shifted by fixed amounts.
        if (m_bInQunYingMap)
        {
            nCurMapID = 10000;
        }

        ClientBigMapScaleInfo info = ((IBigMapSys)GameKernel.Get(EServiceType.BigMapSys)).GetBigMapScaleInfo(nCurMapID);
        if (info == null)
        {
            fOutX = 0;
            fOutY = 0;

            return;
        }

        GetScaleOffset(info.iWorldPosX1 / 100f, info.iMapPosX1 / 100f,
                       info.iWorldPosX2 / 100f, info.iMapPosX2 / 100f, out fScaleX, out fOffsetX);
        GetScaleOffset(info.iWorldPosY1 / 100f, info.iMapPosY1 / 100f,
                       info.iWorldPosY2 / 100f, info.iMapPosY2 / 100f, out fScaleY, out fOffsetY);

        if (m_bInQunYingMap)
        {
            fOffsetX -= 67;
            fOffsetY -= 50;
        }

        if (WorldPosToMapPos)
        {
            fOutX = fInX * fScaleX + fOffsetX;
            fOutY = fInY * fScaleY + fOffsetY;
        }
        else
        {
            fOutX = (fInX - fOffsetX) / fScaleX;
            fOutY = (fInY - fOffsetY) / fScaleY;
        }
    }

    /// <summary>
    /// Fits a line through two (world, map) pairs. When both world values are equal it returns
    /// scale 1 and offset 1 instead of dividing by zero.
    /// </summary>
    private static void GetScaleOffset(float fWorld1, float fMap1, float fWorld2, float fMap2, out float fScale, out float fOffset)
    {
        if (fWorld2 == fWorld1)
        {
            fScale = 1f;
            fOffset = 1f;
            return;
        }
        fScale = (fMap2 - fMap1) / (fWorld2 - fWorld1);
        fOffset = fMap1 - fScale * fWorld1;
    }

    /// <summary>
    /// Always hides the destination effect first; on the small map it stays hidden. It is shown
    /// only when the destination scene and country both match the current scene, and with no scene
    /// manager the country stays -1.
    /// </summary>
    public void EnableLeida()
    {
        if (m_bIsSmallMap)
        {
            DisableLeida();
            return;
        }

        DisableLeida();

        int sceID = 0, posX = 0, posZ = 0, countID = 0;
        IAutoFindPathSys pAutoFindPathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
        ISceneMgr pSceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
        int sceCoutryID = -1;
        if (pSceneMgr != null)
            sceCoutryID = (int)pSceneMgr.GetSceneCountryID();
        if (pAutoFindPathSys != null && pAutoFindPathSys.GetDstInfo(out sceID, out posX, out posZ, out countID) 
            && sceID == ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID() && countID == sceCoutryID)
        {
            // Destination coordinates are divided by 100 like the table positions, and the
            // effect's existing local Z is kept.
            Vector3 dest = new Vector3(posX/100.0f, 0.0f, posZ/100.0f);
            float fOutX;
            float fOutY; 
            ConvertPos(dest.x, dest.z, out fOutX, out fOutY);
            float srcZ = m_leidaObjParent.transform.localPosition.z;
            m_leidaObjParent.transform.localPosition = new Vector3(fOutX, fOutY, srcZ);
            m_leidaObjParent.SetActive(true);
            m_effectObjLeida.ShowEffect();
        }
    }

    public void DisableLeida()
    {
        m_leidaObjParent.SetActive(false);
        m_effectObjLeida.HideEffect();
    }

    /// <summary>
    /// Frame counter for the small map's actor-icon refresh, reset after exceeding 10.
    /// </summary>
    int iFrameControl = 0;
    /// <summary>
    /// A hero move start rebuilds the path markers and destination effect; the small map ignores
    /// it.
    /// </summary>
    private void _OnMoveBegin(SceneActor sender, MoveToEvent me)
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        SetPathPoint();
        EnableLeida();
    }

    private void _OnMoveEnd(SceneActor sender, MoveToEvent me)
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        DisableLeida();
    }

    /// <summary>
    /// Converts the hero controller's mesh path to map space, subdividing each segment until no
    /// piece exceeds 10 map units. It then places pooled markers from the path point nearest the
    /// hero icon to the end.
    /// </summary>
    public void SetPathPoint()
    {
        IActorManager pActorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        PlayerController playerCtrl = pActorMgr.GetHero().gameObject.GetComponent<PlayerController>();
        if (playerCtrl != null && playerCtrl.m_MeshPath != null && m_imageHeroIcon != null)
        {
            m_lstPath.Clear();
            m_lstPathpoint.Clear();

            // All pooled markers are deactivated first so every one is free for this rebuild.
            DeactiveAllPointObjPool();

            for (int i = 0; i < playerCtrl.m_MeshPath.Count; ++i)
            {
                Vector2 vec = new Vector2();
                ConvertPos(playerCtrl.m_MeshPath[i].x, playerCtrl.m_MeshPath[i].z, out vec.x, out vec.y);
                m_lstPath.Add(vec);

                // Each vertex is added, then its segment's midpoints in order, and the next vertex
                // on the next pass, so m_lstPath stays ordered along the path.
                if (i + 1 < playerCtrl.m_MeshPath.Count)
                {
                    Vector2 sourcevec = new Vector2();
                    Vector2 destvec = new Vector2();
                    ConvertPos(playerCtrl.m_MeshPath[i].x, playerCtrl.m_MeshPath[i].z, out sourcevec.x, out sourcevec.y);
                    ConvertPos(playerCtrl.m_MeshPath[i + 1].x, playerCtrl.m_MeshPath[i + 1].z, out destvec.x, out destvec.y);
                    GetMidPointList(sourcevec, destvec, 10);
                }
            }



            // Refreshes the hero icon before the nearest-point search so the search uses the
            // current position.
            UpdateHeroPos();

            float fX = m_imageHeroIcon.transform.localPosition.x;
            float fY = m_imageHeroIcon.transform.localPosition.y;
            Vector2 heroIconPos = new Vector2(fX, fY);

            // Starts from the nearest path point, and marker placement starts there too, so points
            // behind the hero get no marker. The 30000 sentinel means an all-far path starts at
            // index 0.
            int iIndex = 0;
            float minLen = 30000;
            for (int i = 0; i < m_lstPath.Count; ++i)
            {
                float fDistance = (heroIconPos - m_lstPath[i]).magnitude;
                if (fDistance < minLen)
                {
                    minLen = fDistance;
                    iIndex = i;
                }
            }

            if (m_imageSmallMap != null)
            {
                for (int i = iIndex; i < m_lstPath.Count; ++i)
                {
                    Vector2 vec = m_lstPath[i];
                    GameObject pPointObj = GetPointObjFromPool();
                    if (pPointObj == null)
                    {
                        // When the pool has no inactive marker a new one is created and added to
                        // the pool, so the pool only grows.
                        pPointObj = Instantiate(m_objPathIcon) as GameObject;
                        pPointObj.SetActive(true);

                        m_lstPointObjPool.Add(pPointObj);
                    }

                    m_lstPathpoint.Add(pPointObj);

                    pPointObj.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                    pPointObj.transform.localRotation = Quaternion.identity;
                    pPointObj.transform.localScale = Vector3.one;
                    pPointObj.transform.localPosition = new Vector3(vec.x, vec.y);
                }
            }
        }
    }

    /// <summary>
    /// Recursive bisection: a segment longer than fDistance is split at its midpoint, the left half
    /// handled first. A 25-unit segment yields points at 6.25, 12.5 and 18.75 along it. Segments at
    /// or below the limit add nothing.
    /// </summary>
    void GetMidPointList(Vector2 vec1, Vector2 vec2, float fDistance)
    {
        if (Vector2.Distance(vec1, vec2) > fDistance)
        {
            Vector2 vec = new Vector2((vec1.x + vec2.x) / 2, (vec1.y + vec2.y) / 2);
            GetMidPointList(vec1, vec, fDistance);
            m_lstPath.Add(vec);

            GetMidPointList(vec, vec2, fDistance);
        }
    }

    /// <summary>
    /// Returns the first pooled marker that is inactive in the hierarchy and activates it, or null
    /// when every marker is in use.
    /// </summary>
    GameObject GetPointObjFromPool()
    {
        for (int i = 0; i < m_lstPointObjPool.Count; ++i)
        {
            GameObject pPointObj = m_lstPointObjPool[i];
            if (!pPointObj.activeInHierarchy)
            {
                pPointObj.SetActive(true);
                return pPointObj;
            }
        }

        return null;
    }

    public void DeactiveAllPointObjPool()
    {
        for (int i = 0; i < m_lstPointObjPool.Count; ++i)
        {
            GameObject pPointObj = m_lstPointObjPool[i];
            if (pPointObj.activeInHierarchy)
            {
                pPointObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides and forgets the current markers; the objects stay in the pool for reuse.
    /// </summary>
    public void ClearAllPathPoint()
    {
        for (int i = 0; i < m_lstPathpoint.Count; ++i)
        {
            m_lstPathpoint[i].SetActive(false);
        }

        m_lstPathpoint.Clear();   
    }

    /// <summary>
    /// Small map only: adds one icon per actor serialID and ignores actors already iconed. Actors
    /// that end up with no sprite get no icon.
    /// </summary>
    public void AddOneActorIcon(SceneActor player)
    {
        if (!m_bIsSmallMap)
        {
            return;
        }
        if (player == null)
        {
            return;
        }

        //已经存在
        if (m_dicActorIcon.ContainsKey(player.serialID))
        {
            return;
        }

        Sprite sprite = null;
        SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
        if (player.type == eActorType.ePlayer)
        {
            ENMCountryID heroCountry = (ENMCountryID)hero.Attribute.GetByteAttribute((int)EHERO_ATTR.HERO_ATTR_NATION);
            ENMCountryID playerCountry = (ENMCountryID)player.Attribute.GetByteAttribute((int)EHERO_ATTR.HERO_ATTR_NATION);

            bool isTeam = false;

            // The hero itself and statue actors start with no sprite. Team members get the team
            // icon. Allied or same-country players get the enemy icon when attackable and the
            // one-country icon otherwise, and everyone else gets the enemy icon.
            if (hero == player || player.isStatuaryActor)//自己
            {
                sprite = null;//这是一个空的
            }
            else if (((ITeamSys)GameKernel.Get(EServiceType.TeamSys)).IsTeamMember(player.Attribute.GetUlongAttribute((int)EActorAttr.ACTOR_ATTR_CHARID)))//队友
            {
                sprite = m_sptTeamIcon;
                isTeam = true;
            }
            else if (((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation().
                        IsAlliance(heroCountry, playerCountry, false) || heroCountry == playerCountry)//友国
            {
                if (((IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr)).IsAttackable(hero, player))//可攻击
                {
                    sprite = m_sptEnemyIcon;
                }
                else//不可攻击
                {
                    sprite = m_sptOneCountryIcon;
                }
            }
            else
            {
                sprite = m_sptEnemyIcon;
            }

            ISavageAssaultSys pSavageSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            bool heroIsKuaFu = pSavageSys.IsInKuaFuState(hero);
            bool playerIsKuaFu = pSavageSys.IsInKuaFuState(player);

            // These overrides run after the first choice and can replace any result, including an
            // empty one. Both in kuafu state and not team gives one-country; only the hero in that
            // state gives enemy; only the other player gives the invader icon.
            if (heroIsKuaFu)
            {
                if (playerIsKuaFu)
                {
                    if (!isTeam)
                    {
                        sprite = m_sptOneCountryIcon;
                    }
                }
                else
                {
                    sprite = m_sptEnemyIcon;
                }
            }
            else
            {
                if (playerIsKuaFu)
                {
                    sprite = m_sptNanmanInvader;//南蛮
                }
            }
        }
        else if (player.type == eActorType.eNPC)
        {
            NPCActor npcActor = (NPCActor)player;

            // Only NPCs with NpcType 1 get an icon, monster style when attackable and NPC style
            // otherwise; other NPC types and actor kinds get none.
            if (npcActor.m_PropertyInfo.NpcType == 1)
            {
                if (((IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr)).IsAttackable(hero, player))//可攻击
                {
                    sprite = m_sptMonsterIcon;
                }
                else
                {
                    sprite = m_sptNPCIcon;
                }
            }
        }

        if (sprite != null)
        {
            GameObject objIcon = GetIconObjFromPool();
            if (objIcon == null)
            {
                objIcon = Instantiate(m_objNPCIcon) as GameObject;
                objIcon.SetActive(true);

                m_lstIconObjPool.Add(objIcon);
            }

            objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
            objIcon.transform.localRotation = Quaternion.identity;
            objIcon.transform.localScale = Vector3.one;

            Image icon = objIcon.GetComponent<Image>();
            icon.sprite = sprite;
            icon.material = m_MapUIMaterial;
            icon.SetNativeSize();

            Vector3 playerpoi = player.position;
			float fOutX;
            float fOutY;
            ConvertPos(playerpoi.x, playerpoi.z, out fOutX, out fOutY);
            objIcon.transform.localPosition = new Vector3(fOutX, fOutY, 0);


            m_dicActorIcon.Add(player.serialID, objIcon);
        }
    }

    /// <summary>
    /// Repositions every tracked icon from its actor's current position. An actor that can no
    /// longer be found has its icon deactivated, returning it to the pool, and its key removed.
    /// </summary>
    void UpdateActorIcon()
    {
        if (m_dicActorIcon != null && m_dicActorIcon.Count > 0)
        {
            IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (pActorMgr == null)
            {
                return;
            }

            // Keys are collected and removed after the loop because the dictionary cannot be
            // changed while it is being enumerated.
            List<int> lstDel = new List<int>();
            Dictionary<int, GameObject>.Enumerator it = m_dicActorIcon.GetEnumerator();
            while (it.MoveNext())
            {
                GameObject objIcon = it.Current.Value;
                int iId = it.Current.Key;

                if (objIcon != null)
                {
                    SceneActor player = pActorMgr.GetActorByID(iId);
                    if (player != null)
                    {
                        Vector3 playerpoi = player.position;
                        float fOutX;
                        float fOutY;
                        ConvertPos(playerpoi.x, playerpoi.z, out fOutX, out fOutY);
                        objIcon.transform.localPosition = new Vector3(fOutX, fOutY, 0);
                    }
                    else
                    {
                        objIcon.SetActive(false);

                        lstDel.Add(iId);
                    }
                }
            }

            for (int i = 0; i < lstDel.Count; ++i)
            {
                m_dicActorIcon.Remove(lstDel[i]);
            }
        }
    }

    /// <summary>
    /// First inactive icon in the shared actor and flag pool, activated before return; null means
    /// the caller must instantiate.
    /// </summary>
    GameObject GetIconObjFromPool()
    {
        for (int i = 0; i < m_lstIconObjPool.Count; ++i)
        {
            GameObject pObj = m_lstIconObjPool[i];
            if (!pObj.activeInHierarchy)
            {
                pObj.SetActive(true);
                return pObj;
            }
        }

        return null;
    }

    /// <summary>
    /// Deactivates every server-driven icon and label, then redraws from this message. Snapshot
    /// players are drawn only when bSnapExist is 1, and bIsNanmanSnap of 1 selects the invasion
    /// colouring.
    /// </summary>
    public void UpdateBigMapIcon(CSNotifyMapIcon kIconInfo)
    {
        ClearBigMapIconObjPool();
        ClearBigMapIconTextObjPool();

        UpdateBigMapKingIcon(kIconInfo.stIconList);

        if (kIconInfo.bSnapExist == 1)
        {
            bool bIsNanmanSnap = false;
            if (kIconInfo.bIsNanmanSnap == 1)
            {
                bIsNanmanSnap = true;
            }
            UpdateBigMapSnapIcon(kIconInfo.stSnapInfo, bIsNanmanSnap);
        }
    }

    void ClearBigMapIconObjPool()
    {
        for (int i = 0; i < m_lstBigMapIconObjPool.Count; ++i)
        {
            GameObject pObj = m_lstBigMapIconObjPool[i];
            if (pObj.activeInHierarchy)
            {
                pObj.SetActive(false);
            }
        }
    }

    void ClearBigMapIconTextObjPool()
    {
        for (int i = 0; i < m_lstBigMapIconTextObjPool.Count; ++i)
        {
            GameObject pObj = m_lstBigMapIconTextObjPool[i];
            if (pObj.activeInHierarchy)
            {
                pObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Draws bIconCnt entries. Text-type entries use a pooled label from m_TextDynIconGo with the
    /// name decoded from UTF-8 bytes; other entries use a pooled icon with the type's sprite.
    /// Positions go to ConvertPos without the division by 100.
    /// </summary>
    public void UpdateBigMapKingIcon(IconList iconList)
    {
        for (int i = 0; i < iconList.bIconCnt; i++)
        {
            IconInfo ksIconInfo = iconList.astIconList[i];

            GameObject objIcon = null;

            // Without the big-map service no object is taken for the entry, so it is skipped.
            IBigMapSys pBigMapSys = (IBigMapSys)GameKernel.Get(EServiceType.BigMapSys);
            if (pBigMapSys != null)
            {
                if (ksIconInfo.iIconType != (int)ENMBigmapKingIconType.ENMBigmapKingIcon_TEXT)
                {
                    objIcon = GetBigMapIconObjFromPool();
                    if (objIcon == null)
                    {
                        objIcon = Instantiate(m_objNPCIcon) as GameObject;
                        objIcon.SetActive(true);

                        m_lstBigMapIconObjPool.Add(objIcon);
                    }

                    objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                    objIcon.transform.localRotation = Quaternion.identity;
                    objIcon.transform.localScale = Vector3.one;

                    Image icon = objIcon.GetComponent<Image>();


                    Sprite sprite = pBigMapSys.GetIconSpriteByID(ksIconInfo.iIconType);

                    icon.sprite = sprite;
                    icon.material = m_MapUIMaterial;
                    icon.SetNativeSize();
                }
                else
                {
                    objIcon = GetBigMapIconTextObjFromPool();
                    if (objIcon == null)
                    {

                        objIcon = Instantiate(m_TextDynIconGo) as GameObject;
                        objIcon.SetActive(true);
                        m_lstBigMapIconTextObjPool.Add(objIcon);
                    }

                    objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                    objIcon.transform.localRotation = Quaternion.identity;
                    objIcon.transform.localScale = Vector3.one;

                    Text icon = objIcon.GetComponent<Text>();
                    if (icon != null)
                    {
                        icon.text = StringUtility.UTF8BytesToString(ref ksIconInfo.szIconName);
                    }
                }
            }

            if (objIcon != null)
            {
                float fOutX;
                float fOutY;
                ConvertPos(ksIconInfo.iPosX, ksIconInfo.iPosZ, out fOutX, out fOutY);
                objIcon.transform.localPosition = new Vector3(fOutX, fOutY);
            }
        }
    }

    /// <summary>
    /// Named flag icons, taken from the shared actor icon pool and kept by name so repeated calls
    /// move the same object.
    /// </summary>
    private Dictionary<string, GameObject> m_dicActorFromServerFlag = new Dictionary<string, GameObject>();

    /// <summary>
    /// Places or moves a named flag icon; a null sprite leaves any existing flag untouched. A known
    /// name reuses its object, and a new name takes a pooled or new one, then sprite and position
    /// are refreshed.
    /// </summary>
    public void AddMapIconFlag(string strIconName, int iPosX, int iPosZ, Sprite spt)
    {

        if (spt == null)
        {
            return;
        }

        GameObject objIcon = null;
        if (!m_dicActorFromServerFlag.TryGetValue(strIconName, out objIcon))
        {
            objIcon = GetIconObjFromPool();
            if (objIcon == null)
            {
                objIcon = Instantiate(m_objNPCIcon) as GameObject;

                m_lstIconObjPool.Add(objIcon);

                m_dicActorFromServerFlag[strIconName] = objIcon;
            }
            else
            {
                m_dicActorFromServerFlag[strIconName] = objIcon;
            }
        }

        if (objIcon != null)
        {
            objIcon.SetActive(true);
            objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
            objIcon.transform.localRotation = Quaternion.identity;
            objIcon.transform.localScale = Vector3.one;

            Image icon = objIcon.GetComponent<Image>();
            icon.sprite = spt;
            icon.material = m_MapUIMaterial;
            icon.SetNativeSize();

            float fOutX;
            float fOutY;
            ConvertPos(iPosX / 100f, iPosZ / 100f, out fOutX, out fOutY);
            objIcon.transform.localPosition = new Vector3(fOutX, fOutY);
        }
    }

    /// <summary>
    /// 显示群英战的传送点
    /// </summary>
    /// <param name="iIndex">传送点编号</param>
    /// <param name="iPosX">传送点X坐标</param>
    /// <param name="iPosZ">传送点Z坐标</param>
    /// <param name="bMySide">是否我方传送点</param>
    /// <param name="actor">根据该对象是否为null，来判断敌方传送点上是否有旗子(对象不为null时则移除，表示旗子已占领)</param>
    public void AddQunYingActorIcon(int iIndex, int iPosX, int iPosZ, bool bMySide, SceneActor actor = null)
    {
        // Keys look like QYMyside3 or QYOtherside3, so both sides can hold the same index. A zero
        // coordinate, or an enemy point with no actor or actor serialID 0, clears the flag;
        // otherwise it is drawn in own-side or enemy colours.
        string strActorKey = !bMySide ? "QYOtherside" + iIndex : "QYMyside" + iIndex;

        bool bClearFlag = false;
        if (iPosX == 0 || iPosZ == 0)
        {
            bClearFlag = true;
        }
        else
        {
            if (!bMySide)
            {
                if (actor == null || actor.serialID == 0)
                {
                    bClearFlag = true;
                }
            }
        }

        if (bClearFlag)
        {
            GameObject objIcon;
            // Clearing hides the icon, which returns it to the shared pool, and forgets the name
            // so the next draw takes a fresh object.
            if (m_dicActorFromServerFlag.TryGetValue(strActorKey, out objIcon))
            {
                if (objIcon != null)
                {
                    objIcon.SetActive(false);
                }

                m_dicActorFromServerFlag.Remove(strActorKey);
            }
        }
        else
        {
            Sprite spt = bMySide ? m_sptOneCountryIcon : m_sptEnemyIcon;
            AddMapIconFlag(strActorKey, iPosX, iPosZ, spt);
        }
    }

    /// <summary>
    /// First inactive big-map icon, activated before return; null tells the caller to instantiate
    /// and add to the pool.
    /// </summary>
    GameObject GetBigMapIconObjFromPool()
    {
        for (int i = 0; i < m_lstBigMapIconObjPool.Count; ++i)
        {
            GameObject pObj = m_lstBigMapIconObjPool[i];
            if (!pObj.activeInHierarchy)
            {
                pObj.SetActive(true);
                return pObj;
            }
        }

        return null;
    }

    /// <summary>
    /// Same lookup for the text-label pool used by text-type king icons.
    /// </summary>
    GameObject GetBigMapIconTextObjFromPool()
    {
        for (int i = 0; i < m_lstBigMapIconTextObjPool.Count; ++i)
        {
            GameObject pObj = m_lstBigMapIconTextObjPool[i];
            if (!pObj.activeInHierarchy)
            {
                pObj.SetActive(true);
                return pObj;
            }
        }

        return null;
    }

    /// <summary>
    /// Draws iCount snapshot players. An icon hidden here becomes inactive at once, so a later
    /// entry in the same pass can take that object back from the pool.
    /// </summary>
    public void UpdateBigMapSnapIcon(CSBigMapSnapInfo kSnapInfo, bool bIsNanmanSnap = false)
    {
        for (int i = 0; i < kSnapInfo.iCount; i++)
        {
            BigMapPlayerNode kSnapPlayerInfo = kSnapInfo.astPlayerInfo[i];

            GameObject objIcon = GetBigMapIconObjFromPool();
            if (objIcon == null)
            {
                objIcon = Instantiate(m_objNPCIcon) as GameObject;
                objIcon.SetActive(true);

                m_lstBigMapIconObjPool.Add(objIcon);
            }

            objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
            objIcon.transform.localRotation = Quaternion.identity;
            objIcon.transform.localScale = Vector3.one;

            Image icon = objIcon.GetComponent<Image>();
            icon.material = m_MapUIMaterial;

            SceneActor player = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (player != null)
            {
                // Invasion mode shows icons only during the fight state: NPC style when
                // IsNanmanKuafu reports true, the invader icon otherwise.
                if (bIsNanmanSnap)
                {
                    //南蛮入寇自动创建的时候，可能玩家没加载完地图
                    ISavageAssaultSys pSavageSys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
                    if (pSavageSys != null && pSavageSys.CurNanmanStat == EnmNanmanStat.ENM_NANMAN_STAT_FIGHT)
                    {
                        bool bKuafu = pSavageSys.IsNanmanKuafu();
                        //南蛮入侵为我方
                        if (bKuafu)
                        {
                            icon.sprite = m_sptNPCIcon;
                        }
                        else//南蛮入侵为敌方
                        {
                            icon.sprite = m_sptNanmanInvader;
                        }
                    }
                    else
                    {
                        icon.gameObject.SetActive(false);
                    }
                }
                else
                {
                    //每次创建大地图都会重新请求一次最新的大地图数据 所以这里不会存在数据没有及时更新的问题
                    byte cKingState = player.Attribute.GetByteAttribute((int)EHERO_ATTR.HERO_ATTR_CUR_KING);

                    //圣上是本国
                    if (cKingState == (byte)ENM_KING_STATE.ENM_KING_CUR_COUNTRY)
                    {
                        if (kSnapPlayerInfo.bZhenying == 1)
                        {
                            icon.sprite = m_sptNPCIcon;
                        }
                        else
                        {
                            icon.sprite = m_sptEnemyIcon;
                        }
                    }
                    else if (cKingState == (byte)ENM_KING_STATE.ENM_KING_EXTRA_COUNTRY)
                    {
                        if (kSnapPlayerInfo.bZhenying == 2)
                        {
                            icon.sprite = m_sptNPCIcon;
                        }
                        else
                        {
                            icon.sprite = m_sptEnemyIcon;
                        }
                    }
                    else
                    {
                        icon.gameObject.SetActive(false);
                    }
                }
            }

            icon.SetNativeSize();

            float fOutX;
            float fOutY;
            //加上少许浮动数值 大地图闪烁
            float posX = kSnapPlayerInfo.stPos.wPosX + UnityEngine.Random.Range(-1f, 1f);
            float posZ = kSnapPlayerInfo.stPos.wPosZ + UnityEngine.Random.Range(-1f, 1f);
            ConvertPos(posX, posZ, out fOutX, out fOutY);
            objIcon.transform.localPosition = new Vector3(fOutX, fOutY);

            // While the command map is not closed, the command panel's flags are refreshed once
            // for each snapshot entry.
            ICmdSys pCmd = GameKernel.Get<ICmdSys>(EServiceType.CmdSys);
            if (pCmd != null && pCmd.GetEnmMapStat() != EnmMapStat.EnmMapStat_Close && CmdPanelGo != null)
            {
                CmdPanelGo.SetActive(true);
                CmdPanelGo.GetComponent<MapCmd>().UpdateCmdFlag();
            }
        }
    }

    /// <summary>
    /// Parents any object under the map image at a table position divided by 100; its rotation and
    /// scale are left as they are.
    /// </summary>
    public void SetGameObjectOnMap(GameObject go, int x, int y)
    {
        if (go == null)
        {
            return;
        }

        float fOutX;
        float fOutY;

        ConvertPos(x / 100f, y / 100f, out fOutX, out fOutY);

        go.SetActive(true);

        go.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
        go.transform.localPosition = new Vector3(fOutX, fOutY);
    }

    /// <summary>
    /// Destroys the previous teleporter icons, labels and menu rows, then redraws from the
    /// manager's list for the current scene. Entries with empty or repeated destination names are
    /// skipped.
    /// </summary>
    private void UpdateTransPoint()
    {
        for (int i = 0; i < m_lstTransPointIcon.Count; i++)
        {
            Destroy(m_lstTransPointIcon[i]);
        }

        m_lstTransPointIcon.Clear();
        //update Text
        for (int i = 0; i < m_lstTransPointText.Count; i++)
        {
            Destroy(m_lstTransPointText[i]);
        }

        m_lstTransPointText.Clear();

        for (int i = 0; i < m_lstTransPointMenuItem.Count; i++)
        {
            Destroy(m_lstTransPointMenuItem[i]);
        }

        m_lstTransPointMenuItem.Clear();
        m_teleportPointNames.Clear();

        List<object> lstTransPoint = new List<object>();

        // Label placement uses the parent's height, 512 by default, to decide whether a label fits
        // below its icon.
        float fParentCanvasHeight = 512;
        if ((m_imageSmallMap != null) && (m_imageSmallMap.transform.parent != null))
        {
            RectTransform rt = m_imageSmallMap.transform.parent.GetComponent<RectTransform>();
            if (rt != null)
            {
                fParentCanvasHeight = rt.rect.height;
            }
        }

        SceneTeleporterManager pMgr = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneTeleporterManager();
        if (pMgr != null)
        {
            List<SceneTeleporterManager.TeleporterInfo> lstInfo = 
                pMgr.GetTeleporterInfoList(((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID(), true);

            for (int i = 0; i < lstInfo.Count; i++)
            {
                SceneTeleporterManager.TeleporterInfo Info = lstInfo[i];

                if (string.IsNullOrEmpty(Info.m_strDstTeleporterName))
                {
                    continue;
                }

                if (m_teleportPointNames.Contains(Info.m_strDstTeleporterName))
                {
                    continue;
                }

                // 场景上没有传送点图片则跳过
                if (m_imageSmallMap == null)
                {
                    continue;
                }

                if (m_objNPCIcon == null)
                {
                    continue;
                }

                m_teleportPointNames.Add(Info.m_strDstTeleporterName);

                GameObject subGo = Instantiate(m_objNPCIcon) as GameObject;
                subGo.SetActive(true);
                subGo.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                subGo.transform.localRotation = Quaternion.identity;
                subGo.transform.localScale = Vector3.one;

                Image icon = subGo.GetComponent<Image>();

                // Dynamic IDs 1 to 4 use sprite 22 + ID and 5 to 8 use 18 + ID, so both ID 1 and
                // ID 5 map to index 23. Other dynamic IDs keep the prefab sprite, and non-dynamic
                // teleporters use index 0.
                if (Info.m_eTeleporterType == SceneTeleporterManager.TeleporterType.TELEPORTER_TYPE_DYNAMIC)
                {


                    if (Info.m_nTeleporterID <= 4 && Info.m_nTeleporterID >= 1)
                    {
                        if ((m_SpritesIcon.Length > 22 + Info.m_nTeleporterID) && ((22 + Info.m_nTeleporterID) >= 0))
                        {
                            icon.sprite = m_SpritesIcon[22 + Info.m_nTeleporterID];
                        }

                    }
                    else if (Info.m_nTeleporterID <= 8 && Info.m_nTeleporterID >= 5)
                    {
                        if ((m_SpritesIcon.Length > 18 + Info.m_nTeleporterID) && ((18 + Info.m_nTeleporterID) >= 0))
                        {
                            icon.sprite = m_SpritesIcon[18 + Info.m_nTeleporterID];
                        }

                    }

                }
                else
                {
                    icon.sprite = m_SpritesIcon[0];
                }
                icon.material = m_MapUIMaterial;
                icon.SetNativeSize();
                float fOutX;
                float fOutY;
                // The x and y components of m_vPosition are passed as world X and Z, each divided
                // by 100.
                ConvertPos(Info.m_vPosition.x / 100f, Info.m_vPosition.y / 100f, out fOutX, out fOutY);
                subGo.transform.localPosition = new Vector3(fOutX, fOutY, 0);
                // 插入列表
                m_lstTransPointIcon.Add(subGo);

                if (!string.IsNullOrEmpty(Info.m_strDstTeleporterName))
                {
                    lstTransPoint.Add((object)Info);
                }

                if (!m_bIsSmallMap)
                {
                    Text text = Instantiate(m_textTrans) as Text;
                    text.gameObject.SetActive(true);
                    text.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
                    text.transform.localRotation = Quaternion.identity;
                    text.transform.localScale = Vector3.one;

                    text.text = Info.m_strDstTeleporterName;

                    // 传送点图和title之间做一个碰撞处理，图上方则显示下方，图下方则显示上方 

                    // 1.取得传送点图高度，title高度，title中心的x坐标和y坐标
                    RectTransform posTrans = subGo.GetComponent<RectTransform>();

                    float iconheight = posTrans.rect.height;
                    float textheight = text.GetComponent<RectTransform>().rect.height;
                    float textcenterx, textcentery;
                    textcenterx = fOutX;
                    // The label goes below the icon unless its outer edge passes half the parent
                    // height. With parent 512, icon 32, text 20 and icon at y -240, the centre
                    // -266 reaches 276 beyond 256, so it moves above to -214.
                    textcentery = fOutY - iconheight / 2 - textheight / 2;

                    // 2.如果文字超出了地图边界，则将文字放置到传送点图的上方
                    if (Mathf.Abs(textcentery) + textheight / 2 > fParentCanvasHeight / 2)
                    {
                        textcentery = fOutY + iconheight / 2 + textheight / 2;
                    }

                    text.transform.localPosition = new Vector3(textcenterx, textcentery, 0);

                    m_lstTransPointText.Add(text);
                }
            }
        }

        // Only the full map stores the point list; existing menu rows are not rebuilt until the
        // point toggle calls EnableMenu again.
        if (!m_bIsSmallMap)
        {     
            InitNpcList(lstTransPoint, EnmBigMapNPCType.EBIGMAP_POINT);
        }
    }

    /// <summary>
    /// Full map only. Runs on every 100th call unless skip is true, asks the server to refresh, and
    /// uses the list cached for this map. Bosses outside the scene's country are ignored, and
    /// bosses no longer listed are removed.
    /// </summary>
    private void UpdateEpicBoss(bool skip = false)
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        m_EpicBossRefreshed++;
        if (m_EpicBossRefreshed < m_EpicBossRefreshi && !skip)
        {
            return;
        }
        m_EpicBossRefreshed = 0;

        IEpicBossSys epicBossSys = (EpicBossSys)GameKernel.Get(EServiceType.EpicBossSys);
        if (epicBossSys == null)
        {
            return;
        }
        epicBossSys.ReqRefreshBossInfo();

        int currMapID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID();
        List<BossInfoEntity> bossInfoEntityList = epicBossSys.GetBossInfoByMapId(currMapID);
        if (bossInfoEntityList == null)
        {
            bossInfoEntityList = new List<BossInfoEntity>();
        }

        Dictionary<string, BossInfoEntity> curbosses = new Dictionary<string, BossInfoEntity>();
        int count = bossInfoEntityList.Count;
        for (int i = 0; i < count; i++)
        {
            if (bossInfoEntityList[i].m_countryId != ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneCountryID())
            {
                continue;
            }

            curbosses.Add(bossInfoEntityList[i].m_bossName, bossInfoEntityList[i]);
            UpdateBoss(bossInfoEntityList[i]);
        }

        // Keys are copied first because DelBoss removes them from m_EpicBossIcons during the loop.
        List<string> toRemoveList = new List<string>(m_EpicBossIcons.Keys);
        for (int i = 0; i < toRemoveList.Count; i++)
        {
            if (!curbosses.ContainsKey(toRemoveList[i]))
            {
                DelBoss(toRemoveList[i]);
            }
        }
    }

    /// <summary>
    /// A boss with hp "--" is never added and is removed if present. Otherwise a new boss is added,
    /// and an existing one has its icon and label moved.
    /// </summary>
    private void UpdateBoss(BossInfoEntity boss)
    {
        if (!m_EpicBossIcons.ContainsKey(boss.m_bossName))
        {
            if (!boss.m_bossHp.Equals("--"))
            {
                AddBoss(boss);
            }
        }
        else
        {
            if (boss.m_bossHp.Equals("--"))
            {
                DelBoss(boss.m_bossName);
                return;
            }

            float x = boss.m_bossPos2D.x;
            float y = boss.m_bossPos2D.y;
            float fOutX;
            float fOutY;
            ConvertPos((float)x / 100, (float)y / 100, out fOutX, out fOutY);

            GameObject objIcon;
            m_EpicBossIcons.TryGetValue(boss.m_bossName, out objIcon);
            GameObject objText;
            m_EpicBossTexts.TryGetValue(boss.m_bossName, out objText);

            if (objIcon == null || objText == null)
            {
                Debug.Error("objIcon or ObjText null !");
                return;
            }

            //处理超出范围
            RectTransform rt1111 = objIcon.GetComponent<RectTransform>();
            if (rt1111 != null)
            {
                // Clamp: when the icon overflows half the parent height, it is pulled inside by
                // 1.5 half-widths. With height 512, width 40 and y -250, it becomes -226.
                if (Mathf.Abs(fOutY) + ((rt1111.rect.width / 2)) > m_parentHeight / 2)
                {
                    fOutY = (fOutY / Mathf.Abs(fOutY)) * (m_parentHeight / 2 - (rt1111.rect.width / 2) * 1.5f);
                }
            }

            objIcon.transform.localPosition = new Vector3(fOutX, fOutY, 0);

            RectTransform rt = objIcon.GetComponent<RectTransform>();
            RectTransform rt2 = objText.GetComponent<RectTransform>();

            if (rt == null || rt2 == null)
            {
                Debug.Error("rt1 or rt2 null !");
                return;
            }

            // The label is centred directly below the icon, half of each height apart.
            objText.transform.localPosition = new Vector3(fOutX, fOutY - (rt.rect.height / 2) - (rt2.rect.height / 2));
        }
    }

    /// <summary>
    /// Creates the boss icon and label at the clamped position, stores the level, and appends a
    /// monster-list entry so the boss gets a menu row. The entry's position is the raw boss
    /// position, not divided by 100.
    /// </summary>
    private void AddBoss(BossInfoEntity boss)
    {
        if (m_imageSmallMap == null)
        {
            return;
        }

        float x = boss.m_bossPos2D.x;
        float y = boss.m_bossPos2D.y;
        float fOutX;
        float fOutY;

        ConvertPos((float)x / 100, (float)y / 100, out fOutX, out fOutY);
        GameObject objIcon = Instantiate(m_imageEpicBoss) as GameObject;

        //处理超出范围
        RectTransform rt = objIcon.GetComponent<RectTransform>();
        if (rt != null)
        {
            if (Mathf.Abs(fOutY) + (rt.rect.width / 2) > m_parentHeight / 2)
            {
                fOutY = (fOutY / Mathf.Abs(fOutY)) * (m_parentHeight / 2 - (rt.rect.width / 2) * 1.5f);
            }
        }

        objIcon.SetActive(true);
        objIcon.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
        objIcon.transform.localRotation = Quaternion.identity;
        objIcon.transform.localPosition = new Vector3(fOutX, fOutY, 0);
        objIcon.transform.localScale = Vector3.one;
        m_EpicBossIcons.Add(boss.m_bossName, objIcon);

        Text objText = Instantiate(m_textEpicBoss) as Text;

        if (objText == null)
        {
            Debug.Error("icon Text null");
            return;
        }

        objText.gameObject.SetActive(true);
        objText.transform.SetParent(m_imageSmallMap.gameObject.transform, false);
        objText.transform.localRotation = Quaternion.identity;
        objText.transform.localScale = Vector3.one;
        objText.text = boss.m_bossName;

        RectTransform rt1 = objIcon.GetComponent<RectTransform>();
        RectTransform rt2 = objText.GetComponent<RectTransform>();

        if (rt1 == null || rt2 == null)
        {
            Debug.Error("rt1 or rt2 null !");
            return;
        }

        objText.transform.localPosition = new Vector3(fOutX, fOutY - (rt1.rect.height / 2) - (rt2.rect.height / 2));

        m_EpicBossTexts.Add(boss.m_bossName, objText.gameObject);

        //加到怪物列表里面
        ClientBigMapInfo tinfo = new ClientBigMapInfo();
        tinfo.iMapID = ((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID();
        tinfo.iPosX = (int)x;
        tinfo.iPosZ = (int)y;

        bool contains = false;
        if (this.m_dicBossNameToLevel != null)
            contains = this.m_dicBossNameToLevel.ContainsKey(boss.m_bossName);

        // The level is added for a new name and overwritten for a known one, so the menu always
        // shows the latest value.
        if (this.m_dicBossNameToLevel != null && !contains)
        {
            this.m_dicBossNameToLevel.Add(boss.m_bossName, boss.m_bossLevel);
        }
        else
        {
            if (this.m_dicBossNameToLevel != null)
            {
                if (contains)
                    this.m_dicBossNameToLevel[boss.m_bossName] = boss.m_bossLevel;
            }
        }

        AddBossToMonsterList(tinfo, boss.m_bossName);
    }

    /// <summary>
    /// Destroys and unregisters the icon, label and menu row for one boss, logging an error for
    /// each that is missing; a boss whose row was never built logs the third message.
    /// </summary>
    private void DelBoss(string name)
    {
        GameObject objIcon;
        m_EpicBossIcons.TryGetValue(name, out objIcon);
        GameObject objText;
        m_EpicBossTexts.TryGetValue(name, out objText);
        GameObject objItem;
        m_EpicBossItems.TryGetValue(name, out objItem);

        if (objIcon != null)
        {
            Destroy(objIcon);
            m_EpicBossIcons.Remove(name);
        }
        else
        {
            Debug.Error("objIcon == null !");
        }

        if (objText != null)
        {
            Destroy(objText);
            m_EpicBossTexts.Remove(name);
        }
        else
        {
            Debug.Error("objText == null !");
        }

        if (objItem != null)
        {
            Destroy(objItem);
            m_EpicBossItems.Remove(name);
        }
        else
        {
            Debug.Error("objItem == null !");
        }
    }

    /// <summary>
    /// Prefab for text-type king icons; m_effectObjLeida is the effect shown and hidden together
    /// with m_leidaObjParent.
    /// </summary>
    public GameObject m_TextDynIconGo;
    public LightEffectControl m_effectObjLeida;

    /// <summary>
    /// Showing the transfer button also requires the world-map service to report CanTrans; hiding
    /// it is unconditional. SetActive is called only when the state actually changes.
    /// </summary>
    public void SetTransferBtn(bool isEnable)
    {
        IWorldMapSys pWorldMapSys = GameKernel.Get(EServiceType.WorldMapSys) as IWorldMapSys;
        if (isEnable)
        {
            if (pWorldMapSys != null && pWorldMapSys.CanTrans())
            {
                if (m_objTransfer != null && m_objTransfer.activeSelf != isEnable)
                    m_objTransfer.SetActive(isEnable);
            }
        }
        else
        {
            if (m_objTransfer != null && m_objTransfer.activeSelf != isEnable)
                m_objTransfer.SetActive(isEnable);
        }
    }

    /// <summary>
    /// Reacts only to the hero's path-finding changes on the full map. Markers are cleared both
    /// when finding starts and when it stops, and the transfer button follows isFind.
    /// </summary>
    private void _AutoFindPathStateChange(SceneActor actor, bool isFind)
    {
        if (m_bIsSmallMap)
        {
            return;
        }

        if (actor != ActorUtility.GetHeroSceneActor())
        {
            return;
        }

        ClearAllPathPoint();
        SetTransferBtn(isFind);
    }

}
