using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Program and resource versions of the client and the updater's bookkeeping files, all kept
    /// as text files: the program version ships in StreamingAssets, the rest live in the
    /// persistent data folder.
    /// </summary>
    public static class VersionHelper
    {
        private const string MAIN_VER_FILE = "AppVer";
        private const string RES_VER_FILE = "ResVer";
        private const string EXTRACT_VER_FILE = "ExtractVer";
        private const string IFS_EXTRACT_COUNT_FILE = "IfsExtractCount";
        private const string BUNDLE_INFO_FILE = "BundleInfo.xml";

        /// <summary>
        /// Null means not read yet. IsInit is true once both versions are cached.
        /// </summary>
        private static string ms_strMainVersion = null;
        private static string ms_strResVersion = null;

        public static event Action OnVersionChangeEvent;

        public static bool IsInit()
        {
            return ms_strMainVersion != null && ms_strResVersion != null;
        }

        public static string GetMainVersion()
        {
            if (ms_strMainVersion == null)
            {
                ms_strMainVersion = ReadText(Path.Combine(Application.streamingAssetsPath, MAIN_VER_FILE), "0.0.0.0");
            }
            return ms_strMainVersion;
        }

        /// <summary>
        /// The resource version the updater last wrote, else the program version the package
        /// shipped with.
        /// </summary>
        public static string GetResVersion()
        {
            if (ms_strResVersion == null)
            {
                // With no resource version written, the version the package shipped with is used.
                ms_strResVersion = ReadText(PersistentPath(RES_VER_FILE), GetMainVersion());
            }
            return ms_strResVersion;
        }

        public static void DeleteResVer()
        {
            DeleteFile(PersistentPath(RES_VER_FILE));
            // Clearing the cache makes the next read fall back to the program version. The event
            // fires after that, so handlers already see the new value.
            ms_strResVersion = null;
            if (OnVersionChangeEvent != null)
            {
                OnVersionChangeEvent();
            }
        }

        public static void DeleteExtractVer()
        {
            DeleteFile(PersistentPath(EXTRACT_VER_FILE));
        }

        public static string ReadIfsExtractCount()
        {
            // Returned as text; the caller parses it.
            return ReadText(PersistentPath(IFS_EXTRACT_COUNT_FILE), "0");
        }

        public static void WriteIfsExtractCount(int iCount)
        {
            // Overwrites the previous count.
            File.WriteAllText(PersistentPath(IFS_EXTRACT_COUNT_FILE), iCount.ToString());
        }

        /// <summary>
        /// Checks the bundles listed in the bundle info file against the files on disk: that each
        /// exists, and optionally its size and MD5. No info file means nothing to check.
        /// </summary>
        public static bool ValidBundleBy(bool bCheckExist, bool bCheckSize, bool bCheckMD5)
        {
            string strInfoPath = PersistentPath(BUNDLE_INFO_FILE);
            if (!File.Exists(strInfoPath))
            {
                // With no info file, the check passes.
                return true;
            }
            ResourceDatabase database = new ResourceDatabase();
            if (!database.LoadBundleInfoFromXMLFile(strInfoPath))
            {
                // An info file that fails to load fails the whole check.
                return false;
            }
            foreach (SerializableBundleInfo.BundleInfo info in database.m_BundleInfos)
            {
                // Bundle names are resolved inside the persistent data folder.
                string strPath = PersistentPath(info.BundleName);
                if (!File.Exists(strPath))
                {
                    if (bCheckExist)
                    {
                        return false;
                    }
                    // A missing bundle is skipped when existence is not checked. Size and MD5 are
                    // compared only for files on disk.
                    continue;
                }
                if (bCheckSize && new FileInfo(strPath).Length != info.BundleSize)
                {
                    return false;
                }
                // BitConverter gives uppercase hex, so the compare ignores case.
                if (bCheckMD5 && !string.Equals(FileMD5(strPath), info.MD5, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private static string PersistentPath(string strName)
        {
            return Path.Combine(Application.persistentDataPath, strName);
        }

        private static string ReadText(string strPath, string strDefault)
        {
            if (!File.Exists(strPath))
            {
                return strDefault;
            }
            // Trimmed so a trailing newline does not become part of the version.
            string strText = File.ReadAllText(strPath).Trim();
            return string.IsNullOrEmpty(strText) ? strDefault : strText;
        }

        private static void DeleteFile(string strPath)
        {
            if (File.Exists(strPath))
            {
                File.Delete(strPath);
            }
        }

        private static string FileMD5(string strPath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(strPath))
            {
                // BitConverter writes the bytes as "AB-CD-..". Removing the dashes leaves 32 hex
                // digits.
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
