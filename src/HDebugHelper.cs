using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-game debug console: keeps the latest UI and scene changes and shows them on screen while
/// toggled on. It opens only where m_bEnableConsole is set on the component.
/// </summary>
public class HDebugHelper : MonoSingleton<HDebugHelper>
{
    private const int MaxRecords = 20;

    public bool m_bEnableConsole = false;
    private bool m_bShow = false;
    private List<string> m_UIRecords = new List<string>();
    private List<string> m_SceneRecords = new List<string>();

    public bool OpenDebugConsole()
    {
        return m_bEnableConsole;
    }

    public void ToggleHDebug()
    {
        m_bShow = !m_bShow;
    }

    public void AddUIRecord(string record)
    {
        AddRecord(m_UIRecords, record);
    }

    public void AddSceneRecord(string record)
    {
        AddRecord(m_SceneRecords, record);
    }

    private static void AddRecord(List<string> records, string record)
    {
        records.Add(record);
        if (records.Count > MaxRecords)
        {
            records.RemoveAt(0);
        }
    }

    void OnGUI()
    {
        if (!m_bShow)
        {
            return;
        }
        GUI.Label(new Rect(10, 10, Screen.width / 2 - 20, Screen.height - 20), string.Join("\n", m_UIRecords.ToArray()));
        GUI.Label(new Rect(Screen.width / 2, 10, Screen.width / 2 - 10, Screen.height - 20), string.Join("\n", m_SceneRecords.ToArray()));
    }
}
