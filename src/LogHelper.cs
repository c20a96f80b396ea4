using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Error log of the game: every error goes to the engine console, and also to a file under
/// persistentDataPath while the file is open (switched from the login screen).
/// </summary>
public class LogHelper : MonoSingleton<LogHelper>
{
    private StreamWriter m_Writer;

    public bool LogFileIsOpen()
    {
        return m_Writer != null;
    }

    public void OpenFile()
    {
        if (m_Writer == null)
        {
            string path = Path.Combine(Application.persistentDataPath, "log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            m_Writer = new StreamWriter(path, true);
            m_Writer.AutoFlush = true;
        }
    }

    public void CloseFile()
    {
        if (m_Writer != null)
        {
            m_Writer.Close();
            m_Writer = null;
        }
    }

    public void LogError(string str)
    {
        UnityEngine.Debug.LogError(str);
        if (m_Writer != null)
        {
            m_Writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + str);
        }
    }

    public override void Fini()
    {
        CloseFile();
    }
}
