/*
 * Loads two binary tables, guide metadata and guide UI paths, through BinFileLoader, and caches
 * each table's entries with its own string table. OnLoadedHandler fires after each table loads
 * successfully, so subscribers can be called once per table. Lookups scan the cached lists and
 * return null when nothing matches.
 */
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using CyteTia;

/// <summary>
/// 新手引导二进制配置。
/// </summary>
public class NewGuideConfig
{
    /// <summary>
    /// 配置发生更改。
    /// </summary>
    public delegate void OnLoaded();

    /// <summary>
    /// 配置发生更改委托。
    /// </summary>
    public event OnLoaded OnLoadedHandler;

    /// <summary>
    /// Starts both loads. The lists stay empty until their callbacks fill them.
    /// </summary>
    public void Initialize()
    {
        BinFileLoader.LoadBinFileData<pelnelix.NewGuideMeta>(NewGuideMetaPath, OnNewGuideMetaBinLoaded);
        BinFileLoader.LoadBinFileData<pelnelix.GuideUIPaths>(GuideUIPathsPath, OnGuideUIPathsBinLoaded);
    }
    #region newGuideMeta
    string GuideUIPathsPath = "BinFile/guide/new_guide_path.bin";
    string NewGuideMetaPath = "BinFile/guide/new_guide.bin";
    CyteTia.BinStringTable m_newGuideBinStringTable;
    List<pelnelix.NewGuideMeta> m_lstNewGuideMeta = new List<pelnelix.NewGuideMeta>();

    void OnNewGuideMetaBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
    {
        // On error, the earlier list and string table are kept and no event fires.
        if (error != null)
        {
            Debug.Error(error);
            return;
        }

        // Null data also leaves the cached data as it was and skips the event.
        if (listLoadedBinData == null)
        {
            return;
        }
        m_newGuideBinStringTable = binStringTable;
        // Clearing first makes a reload replace the entries instead of appending duplicates.
        m_lstNewGuideMeta.Clear();
        for (int i = 0; i < listLoadedBinData.Count; i++)
        {
            pelnelix.NewGuideMeta newguideMata = listLoadedBinData[i] as pelnelix.NewGuideMeta;
            m_lstNewGuideMeta.Add(newguideMata);
        }

        if (OnLoadedHandler != null)
        {
            OnLoadedHandler();
        }
    }

    /// <summary>
    /// A linear scan returns the first meta whose ID matches, so later entries with the same ID are
    /// never returned.
    /// </summary>
    public pelnelix.NewGuideMeta GetNewGuideMeta(uint id)
    {
        for (int i = 0; i < m_lstNewGuideMeta.Count; i++)
        {
            if (m_lstNewGuideMeta[i].ID == id)
            {
                return m_lstNewGuideMeta[i];
            }
        }
        return null;

    }

    public List<pelnelix.NewGuideMeta> GetNewGuideList()
    {

        // Returns the live list rather than a copy, so a later load clears what callers hold.
        return m_lstNewGuideMeta;
    }

    public string GetTextInBin(int id)
    {
        // Needs the metadata load to have succeeded first, because the string table is null until
        // then.
        return m_newGuideBinStringTable.GetStringByID(id);
    }

    #endregion

    #region guideUIPaths
    List<pelnelix.GuideUIPaths> m_lstGuideUIPaths = new List<pelnelix.GuideUIPaths>();
    CyteTia.BinStringTable m_newGuideUIPathsBinStringTable;

    void OnGuideUIPathsBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
    {
        if (error != null)
        {
            Debug.Error(error);
            return;
        }

        if (listLoadedBinData == null)
        {
            return;
        }
        m_newGuideUIPathsBinStringTable = binStringTable;
        m_lstGuideUIPaths.Clear();
        for (int i = 0; i < listLoadedBinData.Count; i++)
        {
            pelnelix.GuideUIPaths guideUIPathMata = listLoadedBinData[i] as pelnelix.GuideUIPaths;
            m_lstGuideUIPaths.Add(guideUIPathMata);
        }

        if (OnLoadedHandler != null)
        {
            OnLoadedHandler();
        }
    }
    /// <summary>
    /// Matches on WidgetType and returns the first hit, or null if none matches.
    /// </summary>
    public pelnelix.GuideUIPaths GetGuideUIPaths(int id)
    {
        for (int i = 0; i < m_lstGuideUIPaths.Count; i++)
        {
            if (m_lstGuideUIPaths[i].WidgetType == id)
            {
                return m_lstGuideUIPaths[i];
            }
        }
        return null;
    }
    public List<pelnelix.GuideUIPaths> GetGuideUIPaths()
    {
        return m_lstGuideUIPaths;
    }
    public string GetTextInGuideUIPathsBin(int id)
    {
        // Needs the UI paths load to have succeeded first, because its string table is null until
        // then.
        return m_newGuideUIPathsBinStringTable.GetStringByID(id);
    }
    #endregion
}
