/*
 * Loads BootConfig.ini once, on first use of Instance, into a key-to-value dictionary and serves
 * lookups from it. The copy under persistentDataPath wins. Otherwise the one under
 * streamingAssetsPath is read, except on Android, where the dictionary stays empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// BootConfig管理
/// </summary>
public class IniMgr
{
    private const string BOOT_CONFIG_PATH = "/BinFile/BootConfig.ini";

    private static IniMgr instance = null;

    protected IniMgr() { }

    public static IniMgr Instance
    {
        get {
            if (instance == null)
            {
                instance = new IniMgr();
                instance.Init();
            }
            return IniMgr.instance;
        }
    }
    
    private Dictionary<string, string> m_iniDict = new Dictionary<string, string>();
	
	public void Init ()
    {
        m_iniDict.Clear();

        // 读取文件
        string content = null;
        string bootConfigPath = Application.persistentDataPath + BOOT_CONFIG_PATH;
        bool bIsUpdateFile = true;

        if (!File.Exists(bootConfigPath))
        {
            bootConfigPath = Application.streamingAssetsPath + BOOT_CONFIG_PATH;
            bIsUpdateFile = false;
        }
        if (!bIsUpdateFile)
        {
            // On Android, streamingAssetsPath lies inside the package, which File cannot open
            // directly.
            if (Application.platform == RuntimePlatform.Android)
            {
                return;
            }
        }

        StreamReader sr = null;
        try
        {
            sr = File.OpenText(bootConfigPath);
            content = sr.ReadToEnd();
            sr.Close();
        }
        catch (Exception ex) 
        {
            if(sr != null){
                sr.Close(); 
            }
            // Content stays null on failure, so Parse leaves the dictionary empty.
            CyteTia.Debug.Error("Error when read iniFile: " + bootConfigPath);
        }

        Parse(content);
    }

    public string GetValue(string key)
    {
        string value = null;
        m_iniDict.TryGetValue(key, out value);

        return value;
    }

    public bool GetBoolValue(string key)
    {
        bool result = false;
        string value = GetValue(key);
        if (!string.IsNullOrEmpty(value))
        {
            // Convert.ToBoolean accepts True or False in any case and throws FormatException on
            // anything else; a missing or empty value gives false.
            result = Convert.ToBoolean(value);
        }
        return result;
    }

	private void Parse(string content)
	{
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
		// Splitting on each newline character separately leaves empty entries for CRLF text on
		// Windows, which have no '=' and are skipped. Elsewhere, Trim strips a stray carriage
		// return.
		String[] lines = content.Split(Environment.NewLine.ToCharArray());
		if (lines == null || lines.Length == 0)
		{
			return;
		}
		
		for (int i = 0; i < lines.Length; ++i)	
		{
			string line = lines[i].Trim();
			if (line.StartsWith("#"))
			{
				continue;
			}
			
			int equalsPos = line.IndexOf('=');
			if (equalsPos < 0)
			{
				continue;
			}			
			// Neither part is trimmed, so "a = b" gives key "a " and value " b". Only the first
			// '=' splits the line, and a later duplicate key overwrites the earlier value.
			string key = line.Substring(0, equalsPos);
			string value = line.Substring(equalsPos+1);
			
			if (null != key && null != value)
			{
				if (m_iniDict.ContainsKey(key))
				{
					m_iniDict[key] = value;
				}
				else
				{
					m_iniDict.Add(key, value);
				}
			}
		}
	}

	/// <summary>
	/// Reads the file through WWW, which can load URLs that File cannot, and parses it after the
	/// request completes.
	/// </summary>
	private IEnumerator LoadTxtWithWWW(String strBootConfigPath)
	{
		WWW txtWWW = new WWW(strBootConfigPath);
		yield return txtWWW;
		string iniContent = txtWWW.text;

		Parse(iniContent);
	}	
}
