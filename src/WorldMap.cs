/*
 * Runs the world map panel in one of two modes: a normal map, or the travel UI of a cart-driver
 * NPC. In driver mode, Start first hides the scene-map button and shows only those pieces that
 * match the driver's destinations and the hero's level; all pieces then get their
 * recommended-level text and the driver flag. The list button appears once the hero reaches a
 * configured level. While the panel is enabled, it listens for the end of a game-state change and,
 * if ShouldBeDel is set, destroys itself. The buttons close the map, swap it for the scene map, or
 * open a list UI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using bralevan;
using CyteTia;
using CyteTia.Framework;

public class WorldMap : MonoBehaviour{

    /// <summary>
    /// When true, the end of each game-state change destroys the world map UI if it is open.
    /// </summary>
    private bool shouldBedel = false;
    public bool ShouldBeDel
    {
        get { return shouldBedel; }
        set { shouldBedel = value; }
    }

    [Header("标志是否是车夫交互界面")]
    public bool m_isCaterUI = false;

    [Header("场景地图按钮")]
    public GameObject m_sceneMapBtn = null;
    public GameObject m_viewListBtn = null;

    public WorldMapPiece[] m_pieces = null;


    /// <summary>
    /// The NPC whose destinations filter the pieces; 0 skips the filtering.
    /// </summary>
    public uint m_cartNpcId = 0;

    void Start () {
        // Driver setup runs before the piece loop, so piece visibility is set before the flags are
        // applied.
        if (m_isCaterUI)
        {
            InitForCarterUI();
        }

        if (m_pieces != null)
        {
            for (int i = 0; i < m_pieces.Length; i++)
            {
                if (m_pieces[i] != null)
                {
                    if (m_pieces[i].m_recoTextInBG != null)
                    {
                        m_pieces[i].SetLevelRecInfoText();
                    }

                    if (m_isCaterUI)
                    {
                        m_pieces[i].SetCarterUIFlag();
                    }
                }
            }
        }

        if(m_viewListBtn!= null)
        {
            // The list button is shown only when the config entry exists and the hero level is at
            // least its value; a missing entry hides it.
            bralevan.GameBaseConfData kCondData = SysUtl.GetGameConfData((uint)ResConfigParams.MapEventReqLv);
            if (kCondData!=null&&ActorUtility.GetHeroLevel() >= kCondData.value)
            {
                m_viewListBtn.SetActive(true);
            }
            else
            {
                m_viewListBtn.SetActive(false);
            }
        }
    }
    void OnEnable()
    {
        // The handler registered here is removed in OnDisable, so a disabled panel does not react
        // to state changes.
        if(Singleton<GameState>.Instance != null)
        {
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(EndSceneChange);
        }
    }

    void OnDisable()
    {
        if (Singleton<GameState>.Instance != null)
        {
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(EndSceneChange);
        }
    }

    /// <summary>
    /// 初始化车夫界面
    /// </summary>
    public void InitForCarterUI()
    {
        if(m_isCaterUI && m_sceneMapBtn!= null)
        {
            m_sceneMapBtn.SetActive(false);
        }

        // Skipped when the driver service is missing or m_cartNpcId is 0; the pieces then keep
        // their prefab visibility.
        ICarterManager cartMgr = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;
        if(cartMgr != null && m_cartNpcId > 0)
        {
            InitCarterPieces(cartMgr.FindCarterData(m_cartNpcId));
        }
    }


    public void InitCarterPieces(List<bralevan.CarterData> dstData)
    {
        IWorldMapSys wmSys = GameKernel.Get(EServiceType.WorldMapSys) as IWorldMapSys;
        if (dstData == null || m_pieces == null || wmSys == null)
        {
            return;
        }

        // Each destination that does not match hides the piece; the first one that matches both
        // map ID and required level shows it and binds the data. For destinations [A, B] and a
        // piece for map B: j=0 hides it, then j=1 shows it and stops. A matching map that the
        // hero's level does not yet reach still hides the piece, and an empty list leaves every
        // piece unchanged.
        for (int i = 0; i < m_pieces.Length; i++)
        { 
            for (int j = 0; j < dstData.Count; j++)
            {
                if (dstData[j] == null || m_pieces[i] == null)
                {
                    continue;
                }

                if (dstData[j].iTargetMapID == m_pieces[i].MapId && ActorUtility.GetHeroLevel() >= wmSys.GetSceneRequestlevel(m_pieces[i].MapId))
                {
                    m_pieces[i].gameObject.SetActive(true);
                    m_pieces[i].SetCarterData(dstData[j]);
                    break;
                }
                else
                {
                    m_pieces[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void OnClickCloseBtn()
    {
        IUISys iui = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iui != null)
        {
            iui.DestroyUI(UIID.UIID_WorldMapUI);
        }

    }
    /// <summary>
    /// Opens the scene map first, then closes the world map.
    /// </summary>
    public void OnClickMapBtn()
    {
        IUISys iui = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iui != null)
        {
            iui.ReqLoadUI(UIID.UIID_MapUI);
            iui.DestroyUI(UIID.UIID_WorldMapUI);
        }
    }

    public void OnClickViewListBtn()
    {
        IUISys iui = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iui != null)
        {
            iui.ReqLoadUI(UIID.UIID_QueryTaiChangUI);
        }
    }

    /// <summary>
    /// The state arguments are ignored; only the flag decides.
    /// </summary>
    void EndSceneChange(ENMGameState state, ENMGameState newState, int para, int progress)
    {
        if (shouldBedel)
        {
            IUISys iui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iui != null && iui.GetUI(UIID.UIID_WorldMapUI))
            {
                iui.DestroyUI(UIID.UIID_WorldMapUI);
            }
        }
    }

    void OnDestroy()
    {
        // Drops the references to the button and pieces.
        m_sceneMapBtn = null;
        if (m_pieces != null)
        {
            for (int i = 0; i < m_pieces.Length; i++)
            {
                m_pieces[i] = null;
            }
            m_pieces = null;
        }
    }
}
