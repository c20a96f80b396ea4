using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Player settings kept on this device, as key/value text in persistentDataPath. A Set is
    /// written by the next Update; SaveImmediate writes at once, SaveDelayed lets Update write
    /// after the given seconds.
    /// </summary>
    public class LocalSettings
    {
        /// <summary>
        /// The file holds one escaped key=value pair per line.
        /// </summary>
        private const string FileName = "LocalSettings.txt";

        private static LocalSettings m_Instance;
        private Dictionary<string, string> m_Values = new Dictionary<string, string>();
        /// <summary>
        /// Negative means no save is pending; otherwise it is a realtimeSinceStartup deadline.
        /// </summary>
        private float m_fSaveTime = -1f;

        public static LocalSettings Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new LocalSettings();
                    // Loaded once, on first access; a missing file leaves the settings empty.
                    m_Instance.Load();
                }
                return m_Instance;
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, FileName); }
        }

        private void Load()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int sep = line.IndexOf('=');
                // Escaping keeps '=' out of stored keys and values, so the first '=' splits the
                // line; a line without one, or with an empty key, is skipped.
                if (sep > 0)
                {
                    m_Values[Uri.UnescapeDataString(line.Substring(0, sep))] = Uri.UnescapeDataString(line.Substring(sep + 1));
                }
            }
        }

        public void SaveImmediate()
        {
            m_fSaveTime = -1f;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in m_Values)
            {
                // EscapeDataString encodes '=' and line breaks, so each pair stays on one line.
                lines.Add(Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value));
            }
            File.WriteAllLines(FilePath, lines.ToArray());
        }

        /// <summary>
        /// A save already pending keeps its earlier time.
        /// </summary>
        public void SaveDelayed(float fDelaySeconds)
        {
            if (m_fSaveTime < 0f)
            {
                m_fSaveTime = Time.realtimeSinceStartup + fDelaySeconds;
            }
        }

        public void Update()
        {
            if (m_fSaveTime >= 0f && Time.realtimeSinceStartup >= m_fSaveTime)
            {
                SaveImmediate();
            }
        }

        public bool HasKey(string key)
        {
            return m_Values.ContainsKey(key);
        }

        public string GetString(string key, string defaultValue)
        {
            string value;
            return m_Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public void SetString(string key, string value)
        {
            m_Values[key] = value ?? string.Empty;
            // Writes on the next Update, or at the time of a save already pending; many Sets in
            // one frame share one write.
            SaveDelayed(0f);
        }

        public int GetInt(string key, int defaultValue)
        {
            int value;
            // A missing key gives null, which TryParse rejects, so the default comes back; so does
            // stored text that is no number.
            return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
        }

        public void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public long GetLong(string key, long defaultValue)
        {
            long value;
            return long.TryParse(GetString(key, null), out value) ? value : defaultValue;
        }

        public void SetLong(string key, long value)
        {
            SetString(key, value.ToString());
        }

        public bool GetBool(string key, bool defaultValue)
        {
            // Any non-zero stored number reads as true.
            return GetInt(key, defaultValue ? 1 : 0) != 0;
        }

        public void SetBool(string key, bool value)
        {
            SetInt(key, value ? 1 : 0);
        }
    }
}
