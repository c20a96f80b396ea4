/*
 * Holds one music list entry and moves it between three forms: the in-memory fields, a single
 * pipe-separated line, and a set of per-field entries in LocalSettings whose keys all derive from
 * the slot index. ToString converts to the line form and Create and Load(string) convert back from
 * it. Save, Load() and Clear write, read and blank the stored form. The state and the URL list are
 * set only in memory and appear in neither form.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace CyteTia
{
    public class MusicInfoEntity
    {
        /// <summary>
        /// Position shown in the list. It is stored on its own, apart from m_Index, which only
        /// fixes the storage key.
        /// </summary>
        public int m_DisplayIndex;
        public int m_Index;
        public string m_Key;
        public string m_Id;
        public string m_Name;
        public string m_Singer;
        public string m_SongLength;
        /// <summary>
        /// An int flag, read and written with GetInt/SetInt and as the fifth line field. Both
        /// constructors start it at 0.
        /// </summary>
        public int m_IsDownloadDone;
        public eMusicState m_State;
        public List<string> m_DownloadUrlList = new List<string>();

        public MusicInfoEntity(int index)
        {
            m_Index = index;
            // Slot key prefix: index 3 gives MUSIC_LIST_3, and every per-field storage key is
            // built from it.
            m_Key = "MUSIC_LIST_" + index;
            m_IsDownloadDone = 0;
            m_State = eMusicState.FileNotExist;
        }

        public MusicInfoEntity(int index, string id, string name, string singer, string time)
        {
            m_Index = index;
            m_Key = "MUSIC_LIST_" + index;
            m_Id = id;
            m_Name = name;
            m_Singer = singer;
            m_SongLength = time;
            m_IsDownloadDone = 0;
            m_State = eMusicState.FileNotExist;
        }

        public string filePath
        {
            // Named by m_Id rather than the slot index, so an id of abc maps to
            // persistentDataPath/MUSIC_LIST_abc.mp3 whichever slot holds it.
            get { return (Application.persistentDataPath + "/MUSIC_LIST_" + m_Id + ".mp3"); }
        }

        /// <summary>
        /// Each key property appends a suffix to the slot key, for example MUSIC_LIST_3_Id.
        /// </summary>
        private string idKey
        {
            get
            {
                return this.m_Key + "_Id";
            }
        }

        private string nameKey
        {
            get
            {
                return this.m_Key + "_Name";
            }
        }

        private string singerKey
        {
            get
            {
                return this.m_Key + "_Singer";
            }
        }

        private string lenKey
        {
            get
            {
                return this.m_Key + "_Len";
            }
        }

        private string displayIdxKey
        {
            get
            {
                return this.m_Key + "_displayIdx";
            }
        }
        private string downloadedKey
        {
            get
            {
                return this.m_Key + "_Downloaded";
            }
        }

        public override string ToString()
        {
            // An entry without an id serializes to an empty string, which Create and Load(string)
            // reject.
            if (m_Id == null || m_Id == string.Empty)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            // Field order must match the indices read in Load(string). For example, id 7, name A,
            // singer B, length 3:20, flag 1 and display index 2 give 7|A|B|3:20|1|2.
            sb.Append(m_Id).Append('|')
                .Append(m_Name).Append('|')
                .Append(m_Singer).Append('|')
                .Append(m_SongLength).Append('|')
                .Append(m_IsDownloadDone).Append('|')
                .Append(m_DisplayIndex);
            return sb.ToString();
        }

        public static MusicInfoEntity Create(int index, string content)
        {
            if (content == null || content == string.Empty)
            {
                return null;
            }
            string[] tempArr = content.Split('|');
            // Checks the field count before constructing, so a malformed line returns null rather
            // than an entry with default fields.
            if (tempArr != null && tempArr.Length == 6)
            {
                // The index comes from the caller and not from the line, so the same line can fill
                // any slot.
                MusicInfoEntity entity = new MusicInfoEntity(index);
                entity.Load(content);
                return entity;
            }
            return null;
        }

        public bool Load(string content)
        {
            if (content == null || content == string.Empty)
            {
                return false;
            }
            string[] tempArr = content.Split('|');
            // Exactly six fields are required. Any other count leaves the fields unchanged and
            // returns false.
            if (tempArr != null && tempArr.Length == 6)
            {
                m_Id = tempArr[0];
                m_Name = tempArr[1];
                m_Singer = tempArr[2];
                m_SongLength = tempArr[3];
                // int.Parse throws on a non-numeric flag or display index, after the four string
                // fields have already been assigned.
                m_IsDownloadDone = int.Parse(tempArr[4]);
                m_DisplayIndex = int.Parse(tempArr[5]);
                return true;
            }
            return false;
        }

        public bool Load()
        {
            // First load the id, if the id is not provided, consider the info is not valid.
            m_Id = WWW.UnEscapeURL(LocalSettings.Instance.GetString(idKey, string.Empty));
            // Missing keys fall back to empty strings and 0, so an unused slot loads as blank
            // fields.
            m_Name = WWW.UnEscapeURL(LocalSettings.Instance.GetString(nameKey, string.Empty));
            m_Singer = WWW.UnEscapeURL(LocalSettings.Instance.GetString(singerKey, string.Empty));
            m_SongLength = WWW.UnEscapeURL(LocalSettings.Instance.GetString(lenKey, string.Empty));
            m_IsDownloadDone = LocalSettings.Instance.GetInt(downloadedKey, 0);
            m_DisplayIndex = LocalSettings.Instance.GetInt(displayIdxKey, 0);

            if (m_Id != null && m_Id != string.Empty)
            {
                return true;
            }
            return false;
        }

        public void Clear()
        {
            // Overwrites every stored field instead of deleting the keys. This is enough for a
            // later Load() to return false, because the id reads back empty.
            LocalSettings.Instance.SetString(idKey, string.Empty);
            LocalSettings.Instance.SetString(nameKey, string.Empty);
            LocalSettings.Instance.SetString(singerKey, string.Empty);
            LocalSettings.Instance.SetString(lenKey, string.Empty);
            LocalSettings.Instance.SetInt(downloadedKey, 0);
            LocalSettings.Instance.SetInt(displayIdxKey, 0);
        }

        public void Save()
        {
            // Strings are URL-escaped here and unescaped in Load(), so each stored value reads
            // back as the same text.
            LocalSettings.Instance.SetString(idKey, WWW.EscapeURL(m_Id));
            LocalSettings.Instance.SetString(nameKey, WWW.EscapeURL(m_Name));
            LocalSettings.Instance.SetString(singerKey, WWW.EscapeURL(m_Singer));
            LocalSettings.Instance.SetString(lenKey, WWW.EscapeURL(m_SongLength));
            LocalSettings.Instance.SetInt(downloadedKey, m_IsDownloadDone);
            LocalSettings.Instance.SetInt(displayIdxKey, m_DisplayIndex);
        }
    }
}
