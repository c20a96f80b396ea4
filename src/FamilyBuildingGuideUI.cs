/*
 * Drives the guide panel for the family manor. Awake sets the function list's manor-dungeon flag
 * and OnDestroy clears it again. The static helpers load, destroy, show or hide the panel through
 * the UI system. Start caches the pathfinding, scene and family-building services. The button
 * handlers look up a building's configured position for its current level and start auto-pathing
 * there in the current scene, open a help page, or leave the dungeon.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using bralevan;

public class FamilyBuildingGuideUI : MonoBehaviour 
{
    // cached instance
    private IAutoFindPathSys m_kAutoFindPathSys;
    /// <summary>
    /// Filled in Start by casting the family system's building manager. It stays null if the family
    /// system is missing or returns a different type, and then the building buttons do nothing.
    /// </summary>
    private FamilyBuildingMgr m_kFamilyBuildingMgr;
    private ISceneMgr m_kSceneMgr;

	// Use this for initialization
	void Awake () 
    {
        // This runs in Awake, before Start, so the function list switches state as soon as the
        // panel exists.
        FunclistUI_Stable kFunclist = FunclistUI_Stable.GetFunclistUI();
        if (kFunclist != null)
        {
            kFunclist.SetInFamilyManorDungeon(true);
            kFunclist.DelayShowFunclistByStatus();
        }
	}

    void Start()
    {
        // cached instance
        m_kAutoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        m_kSceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
        IFamilySys kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (kFamilySys != null)
        {
            m_kFamilyBuildingMgr = kFamilySys.GetFamilyBuildingMgr() as FamilyBuildingMgr;
        }
    }

    void OnDestroy()
    {
        // Undoes the flag set in Awake, so the function list returns to its normal state when the
        // panel is destroyed.
        FunclistUI_Stable kFunclist = FunclistUI_Stable.GetFunclistUI();
        if (kFunclist != null)
        {
            kFunclist.SetInFamilyManorDungeon(false);
            kFunclist.DelayShowFunclistByStatus();
        }

        // cached instance
        m_kAutoFindPathSys = null;
        m_kFamilyBuildingMgr = null;
        m_kSceneMgr = null;
    }

    // UI Load
    static UILoadOKDelegate OnLoadOKDelegate = (object para, GameObject go) =>
    {
        // The UI system calls this once the panel has loaded, and the loaded object is handed to
        // the function list to be attached there.
        FunclistUI_Stable kFunclist = FunclistUI_Stable.GetFunclistUI();
        if (kFunclist != null)
        {
            kFunclist.AttachToFuncList(go);
        }
    };

    /// <summary>
    /// The load finishes through OnLoadOKDelegate, which receives the null passed here as its
    /// parameter argument.
    /// </summary>
    public static void OpenUI()
    {
        IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISys != null)
        {
            kUISys.ReqLoadUI(UIID.UIID_FamilyBuildingGuideUI, OnLoadOKDelegate, null);
        }
    }

    public static void CloseUI()
    {
        IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISys != null)
        {
            kUISys.DestroyUI(UIID.UIID_FamilyBuildingGuideUI);
        }
    }

    /// <summary>
    /// ShowUI and HideUI only toggle an already loaded panel; if GetUI gives back null, they do
    /// nothing.
    /// </summary>
    public static void ShowUI()
    {
        IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISys != null)
        {
            GameObject go = kUISys.GetUI(UIID.UIID_FamilyBuildingGuideUI);
            if (go != null)
            {
                go.SetActive(true);
            }
        }
    }

    public static void HideUI()
    {
        IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISys != null)
        {
            GameObject go = kUISys.GetUI(UIID.UIID_FamilyBuildingGuideUI);
            if (go != null)
            {
                go.SetActive(false);
            }
        }
    }

    // 寻找建筑位置
    private void AutoFindBuildingPath(net.ENMFamilyManorBuildType eBuildingType)
    {
        // The building's current level is looked up first because the config data is keyed by both
        // type and level. If the manager or the config entry is missing, no path is started.
        FamilyBuildingConfData kData = null;
        if (m_kFamilyBuildingMgr != null)
        {
            int iBuildingLevel = m_kFamilyBuildingMgr.GetFamilyBuildingLevel((int)eBuildingType);
            kData = m_kFamilyBuildingMgr.GetFamilyBuildingConfData((int)eBuildingType, iBuildingLevel);
        }
        if (kData != null)
        {
            AutoFindBuildingPath(kData.PosX, kData.PosZ);
        }
    }

    private void AutoFindBuildingPath(int iPosX, int iPosZ)
    {
        if (m_kAutoFindPathSys != null && m_kSceneMgr != null)
        {
            // The target is always in the current scene and the player's own country.
            m_kAutoFindPathSys.AutoFindPath(iPosX, iPosZ, m_kSceneMgr.GetCurrentSceneID(), eCountryType.SelfCountry, null);
        }
    }

    /// <summary>
    /// 点击帮助按钮
    /// </summary>
    public void OnClickHelpBtn()
    {
        IHelpSys kHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (kHelpSys != null)
        {
            kHelpSys.ActiveHelpPage(702u);
        }
    }

    public void OnClickMuChangBtn() 
    {
        AutoFindBuildingPath(net.ENMFamilyManorBuildType.FAMILY_MANOR_BUILD_RANCH);
    }

    public void OnClickLongTianBtn()
    {
        AutoFindBuildingPath(net.ENMFamilyManorBuildType.FAMILY_MANOR_BUILD_FARM);
    }

    public void OnClickYanWuTangBtn()
    {
        AutoFindBuildingPath(net.ENMFamilyManorBuildType.FAMILY_MANOR_BUILD_ARMY_HALL);
    }

    public void OnClickJiuYiTingBtn()
    {
        AutoFindBuildingPath(net.ENMFamilyManorBuildType.FAMILY_MANOR_BUILD_SWORN_HALL);
    }

    public void OnClickDrinkZoneBtn()
    {
        // This button uses fixed coordinates rather than building config data, so its target does
        // not follow any building level.
        AutoFindBuildingPath(12344, 6184);
    }

    public void OnClickLeaveBtn()
    {
        // The service is fetched by the concrete DungeonManager type and then used through
        // IDungeonManager.
        IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr != null)
        {
            dungeonMgr.LeaveDungeon();
        }
    }
}
