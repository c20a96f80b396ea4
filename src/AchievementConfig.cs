/*
 * Loads the achievement configuration rows from a binary table through BinFileLoader's callback
 * and keeps them, with that table's string table, for lookup by ID or as a whole list. Initialize
 * only starts the load. Until the callback has run, the list is empty and lookups by ID give null.
 * GetTextInAchievementConfigMetaBin relies on the string table stored by that callback.
 */
using UnityEngine;
using CyteTia;
using tsf4g_tdr_csharp;
using System.Collections.Generic;
using pelnelix;

class AchievementConfig
{
    BinStringTable m_achievementConfigMetaBinStringTable;

    private List<AchievementConfigMeta> m_lstAchievementConfigMeta = new List<AchievementConfigMeta>();

    private string AchievementConfigMetaPath = "BinFile/Achievement/AchievementConfig.bin";

    public void Initialize()
    {
        BinFileLoader.LoadBinFileData<AchievementConfigMeta>(AchievementConfigMetaPath,
            OnAchievementConfigMetaBinLoaded);
    }

    private void OnAchievementConfigMetaBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
    {
        // On a load error the message is logged and the previously stored rows and string table
        // are kept unchanged.
        if (null != error)
        {
            CyteTia.Debug.Error(error);
            return;
        }

        if (null == listLoadedBinData)
        {
            return;
        }

        m_achievementConfigMetaBinStringTable = binStringTable;

        // Clearing first means a repeated load replaces the rows instead of appending to them.
        m_lstAchievementConfigMeta.Clear();
        for (int i = 0; i < listLoadedBinData.Count; ++i)
        {
            AchievementConfigMeta achievementConfigMeta = listLoadedBinData[i] as AchievementConfigMeta;
            m_lstAchievementConfigMeta.Add(achievementConfigMeta);
        }
    }

    /// <summary>
    /// Linear scan in load order, so the first row with a matching ID wins; null means no match or
    /// nothing loaded yet.
    /// </summary>
    public AchievementConfigMeta GetAchievementConfigMeta(uint id)
    {
        for (int i = 0; i < m_lstAchievementConfigMeta.Count; ++i)
        {
            if (m_lstAchievementConfigMeta[i].ID == id)
            {
                return m_lstAchievementConfigMeta[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so changes made by callers show up in later
    /// lookups.
    /// </summary>
    public List<AchievementConfigMeta> GetAchievementConfigMeta()
    {
        return m_lstAchievementConfigMeta;
    }

    public string GetTextInAchievementConfigMetaBin(int id)
    {
        return m_achievementConfigMetaBinStringTable.GetStringByID(id);
    }
}
