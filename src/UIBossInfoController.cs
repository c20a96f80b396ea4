/*
 * Builds the epic boss table from the list EpicBossSys produces, with one UIBossRowInfo per boss,
 * colored by boss type. The template row becomes the first row, and clones of it fill the rest
 * under the same parent. Rows report clicks back through their Action fields. The find-path
 * callback asks EpicBossSys to path to the boss by the row's m_idx and then closes the window.
 * UIBossRowInfo copies an entity's display strings and routing data, greys the find-path button
 * for bosses not yet refreshed, and refuses path finding when its position text is "--".
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 史诗Boss信息表
/// </summary>
public class UIBossInfoController : MonoBehaviour
{
    public GameObject m_bossRowInfoTemplate;

    public Color m_selfBossColor = Color.white;
    public Color m_localBossColor = Color.white;
    public Color m_worldBossColor = Color.white;
    public Color m_notRefreshBossColor = Color.white;

    private List<UIBossRowInfo> m_uiBossRowList = new List<UIBossRowInfo>();

    public void Initialize(List<BossInfoEntity> bossInfoList)
    {
        // Without a template no rows can be built, so initialization stops after logging an error.
        if (m_bossRowInfoTemplate == null)
        {
            CyteTia.Debug.Error("UIBossInfoController initialize error!");
            return;
        }

        if (bossInfoList == null || bossInfoList.Count <= 0)
            return;

        m_bossRowInfoTemplate.SetActive(true);
        // The template itself is reused as row 0, so only Count - 1 clones are made: 4 bosses give
        // the template plus 3 copies.
        m_uiBossRowList.Add(m_bossRowInfoTemplate.GetComponent<UIBossRowInfo>());

        if (bossInfoList.Count > 1)
        {
            Transform parentTrans = m_bossRowInfoTemplate.transform.parent;
            for (int i = 1; i < bossInfoList.Count; i++)
            {
                GameObject go = Instantiate(m_bossRowInfoTemplate) as GameObject;
                if (go != null)
                {
                    // Passing false keeps the clone's local layout values relative to the new
                    // parent instead of preserving its world position.
                    go.transform.SetParent(parentTrans, false);
                    m_uiBossRowList.Add(go.GetComponent<UIBossRowInfo>());
                }
            }
        }

        // Rows and entities are paired by index, which requires the row list and bossInfoList to
        // line up one to one.
        for (int i = 0; i < m_uiBossRowList.Count; ++i)
        {
            UIBossRowInfo bossRow = m_uiBossRowList[i];
            bossRow.SetBossInfo(bossInfoList[i], GetColorByBossType(bossInfoList[i].m_type));
            bossRow.onBossRowClick += OnBossRowClick;
            bossRow.onBtnFindPathClick += OnBossRowFindPathClick;
        }
    }

    /// <summary>
    /// Unknown types fall back to white.
    /// </summary>
    private Color GetColorByBossType(eBossInfoEntityType type)
    {
        Color result = Color.white;
        switch (type)
        {
            case eBossInfoEntityType.SELF: result = m_selfBossColor; break;
            case eBossInfoEntityType.LOCAL: result = m_localBossColor; break;
            case eBossInfoEntityType.WORLD: result = m_worldBossColor; break;
            case eBossInfoEntityType.NOT_REFRESH: result = m_notRefreshBossColor; break;
            default: break;
        }
        return result;
    }

    /// <summary>
    /// Hides every row's find-path button, then shows only the clicked row's, and only for a boss
    /// that has refreshed.
    /// </summary>
    public void OnBossRowClick(UIBossRowInfo bossRow)
    {
        for (int i = 0; i < m_uiBossRowList.Count; ++i)
        {
            UIBossRowInfo row = m_uiBossRowList[i];
            row.m_findPathBtnGo.SetActive(false);
        }

        if (bossRow.m_type != eBossInfoEntityType.NOT_REFRESH)
            bossRow.m_findPathBtnGo.SetActive(true);
    }

    public void OnBossRowFindPathClick(UIBossRowInfo bossRow)
    {
        // The row's m_idx is a position in EpicBossSys's current list, which AutoFindBoss
        // bounds-checks. The window is closed whether or not the service was found.
        IEpicBossSys epicBossSys = GameKernel.Get<EpicBossSys>(EServiceType.EpicBossSys);
        if (epicBossSys != null)
            epicBossSys.AutoFindBoss(bossRow.m_idx);

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
            uiSys.DestroyUI(UIID.UIID_EPIC_BOSS);

    }

    public void OnCloseBtnClick()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_EPIC_BOSS);
            // Closing the boss window loads the activity UI in its place.
            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null);
        }
    }
}

/// <summary>
/// 史诗BOSS列表项
/// </summary>
public class UIBossRowInfo : MonoBehaviour
{
    public Action<UIBossRowInfo> onBossRowClick;
    public Action<UIBossRowInfo> onBtnFindPathClick;
    public Text m_nameText;
    public Text m_typeText;
    public Text m_levelText;
    public Text m_hpText;
    public Text m_countryText;
    public Text m_positionText;
    public Text m_nextRefreshText;
    public GameObject m_findPathBtnGo;
    /// <summary>
    /// Routing data copied from the entity. These fields are hidden from the Inspector because
    /// SetBossInfo sets them at runtime.
    /// </summary>
    [HideInInspector]
    public int m_idx;
    [HideInInspector]
    public eBossInfoEntityType m_type;
    [HideInInspector]
    public int m_mapId;
    [HideInInspector]
    public Vector2 m_bossPos2D;
    private GameObject m_selfGo;

    #region function Awake/OnDestroy
    void Awake()
    {
        m_selfGo = this.gameObject;
    }
    /// <summary>
    /// Returns the cached GameObject, filling the cache if it is read before Awake runs.
    /// </summary>
    public GameObject selfGo
    {
        get
        {
            if (m_selfGo == null)
            {
                m_selfGo = this.gameObject;
            }
            return m_selfGo;
        }
    }
    #endregion


    public void SetBossInfo(BossInfoEntity bossInfo, Color color)
    {
        m_nameText.text = bossInfo.m_bossName;
        m_typeText.text = bossInfo.m_bossType;
        m_levelText.text = bossInfo.m_bossLevel;
        m_hpText.text = bossInfo.m_bossHp;
        m_countryText.text = bossInfo.m_bossCountry;
        m_positionText.text = bossInfo.m_bossPosition;
        m_nextRefreshText.text = bossInfo.m_bossNextRefreshTime;
        m_idx = bossInfo.m_idx;
        m_type = bossInfo.m_type;
        m_mapId = bossInfo.m_mapId;
        m_bossPos2D = bossInfo.m_bossPos2D;


        m_nameText.color = color;
        m_typeText.color = color;
        m_levelText.color = color;
        m_hpText.color = color;
        m_countryText.color = color;
        m_positionText.color = color;
        m_nextRefreshText.color = color;

        // Pending bosses get a greyed find-path button. The click handler blocks them separately
        // by checking the "--" position text.
        if (bossInfo.m_type == eBossInfoEntityType.NOT_REFRESH)
        {
            UI_Utl.SetButtonGrey(m_findPathBtnGo, true);
        }
        else
        {
            UI_Utl.SetButtonGrey(m_findPathBtnGo, false);
        }

    }

    public void OnRowClick()
    {
    }

    public void OnBtnFindPathClick()
    {
        // EpicBossSys writes "--" as the position exactly for bosses that have not refreshed, so
        // this check blocks path finding for them and shows a game text instead.
        if (m_positionText != null && m_positionText.text.Equals("--"))
        {
            if (Singleton<GameTextManager>.Instance != null)
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)350007);

            return;
        }

        // The controller's callback starts path finding and destroys the boss window, and only
        // then is the confirmation text below built from this row's texts.
        if (onBtnFindPathClick != null)
            onBtnFindPathClick(this);

        if (Singleton<GameTextManager>.Instance != null &&
            m_countryText != null &&
            m_positionText != null &&
            m_nameText != null)
        {
            // Slot 1 receives the country followed by the map name, and slot 2 the boss name, both
            // set before the text is fetched. An empty message shows no popup.
            Singleton<GameTextManager>.Instance.SetCustomStringData(1, (m_countryText.text + m_positionText.text));
            Singleton<GameTextManager>.Instance.SetCustomStringData(2, m_nameText.text);
            string message = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH);
            if (string.IsNullOrEmpty(message) == false)
            {
                Singleton<GameTextManager>.Instance.ShowGameText(message,
                    enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }
        }
    }
}
