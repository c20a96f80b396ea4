using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using CyteTia.Framework;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// System helpers: message copies, the base config table, screen, links and quitting.
    /// </summary>
    public static class SysUtl
    {
        public const string JAVA_ACTIVITY_NAME = "com.unity3d.player.UnityPlayerActivity";

        private const int CloneBufferSize = 256 * 1024;
        private static byte[] s_CloneBuffer = new byte[CloneBufferSize];

        /// <summary>
        /// Deep copy of a protocol object by packing and unpacking it at version cutVer, so the
        /// copy outlives the received message. Null when src is null or does not pack.
        /// </summary>
        public static T Clone<T>(ref T src, uint cutVer) where T : class, net.IPackable, net.IUnpackable, new()
        {
            if (src == null)
            {
                return null;
            }
            int usedSize = 0;
            if (src.pack(ref s_CloneBuffer, s_CloneBuffer.Length, ref usedSize, cutVer) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return null;
            }
            T copy = new T();
            int readSize = 0;
            if (copy.unpack(ref s_CloneBuffer, usedSize, ref readSize, cutVer) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return null;
            }
            return copy;
        }

        /// <summary>
        /// Copies src into dst; dst is left as it was when the copy fails.
        /// </summary>
        public static T Clone<T>(ref T src, uint cutVer, ref T dst) where T : class, net.IPackable, net.IUnpackable, new()
        {
            T copy = Clone(ref src, cutVer);
            if (copy != null)
            {
                dst = copy;
            }
            return copy;
        }

        public static bralevan.GameBaseConfData GetGameConfData(uint id)
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return null;
            }
            return dataCenter.GetTableData<bralevan.GameBaseConfData>(id, 0) as bralevan.GameBaseConfData;
        }

        /// <summary>
        /// Scales a rectangle laid out for a designWidth x designHeight screen to the real screen.
        /// </summary>
        public static Rect RescaleScreenRect(ref Rect rect, int designWidth, int designHeight)
        {
            float sx = (float)Screen.width / designWidth;
            float sy = (float)Screen.height / designHeight;
            rect = new Rect(rect.x * sx, rect.y * sy, rect.width * sx, rect.height * sy);
            return rect;
        }

        public static float RescaleScreenY(float y, int designHeight)
        {
            return y * Screen.height / designHeight;
        }

        public static void SetKeepScreenOn(bool bKeepOn)
        {
            Screen.sleepTimeout = bKeepOn ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting;
        }

        /// <summary>
        /// Landscape only, turning with the device between its two landscape sides.
        /// </summary>
        public static void SetScreenOrientation()
        {
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.orientation = ScreenOrientation.AutoRotation;
        }

        /// <summary>
        /// Opens url in the SDK's web view; a deep link goes to the system browser instead, so
        /// the app it names can take it.
        /// </summary>
        public static void OpenUrl(string url, bool bDeepLink = false, ApolloHelper.APOLLO_SCREENDIR screenDir = ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            iMSDKAdapter.ExtraUrlInfo settings = new iMSDKAdapter.ExtraUrlInfo();
            settings.UseBrowser = bDeepLink;
            iMSDKAdapter.iMSDKWebviewService.Instance.OpenUrl(url, settings);
        }

        /// <summary>
        /// Adds the zone and the role to the address, for pages that act for the player.
        /// </summary>
        public static void OpenUrlWithRoleInfo(string url, bool bDeepLink = false, ApolloHelper.APOLLO_SCREENDIR screenDir = ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR)
        {
            OpenUrl(AddUrlParam(url, "partition=" + EnterGameData.m_ZoneId + "&roleid=" + EnterGameData.m_uiHeroRoleID), bDeepLink, screenDir);
        }

        /// <summary>
        /// Adds the account, world, zone and role to the address.
        /// </summary>
        public static void OpenUrlWithAllInfo_TW(string url, bool bDeepLink = false, ApolloHelper.APOLLO_SCREENDIR screenDir = ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR)
        {
            OpenUrl(AddUrlParam(url, "openid=" + Uri.EscapeDataString(ApolloManager.TDIR_OPEN_ID ?? string.Empty) + "&worldid=" + EnterGameData.m_WorldId
                + "&partition=" + EnterGameData.m_ZoneId + "&roleid=" + EnterGameData.m_uiHeroRoleID), bDeepLink, screenDir);
        }

        private static string AddUrlParam(string url, string param)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            return url + (url.Contains("?") ? "&" : "?") + param;
        }

        /// <summary>
        /// Asks with a message box; its OK quits the game.
        /// </summary>
        public static void NotifyQuitGame(ENMMessageBoxType type, string note)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
            {
                DoQuitGame();
                return;
            }
            uiSys.NotifyMessage(type, note, true, (o) => { DoQuitGame(); }, null, null, null, true);
        }

        public static void NotifyQuitGame(ENMMessageBoxType type, ENMGameTextID textID)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
            {
                DoQuitGame();
                return;
            }
            uiSys.NotifyMessage(type, textID, true, (o) => { DoQuitGame(); }, null, null, null, true);
        }

        public static void DoQuitGame()
        {
            Application.Quit();
        }

        /// <summary>
        /// True when the server time of day lies in "HH:MM[:SS]-HH:MM[:SS]".
        /// </summary>
        public static bool InTimeRange(string range)
        {
            string[] parts = range.Split('-');
            TimeSpan begin, end;
            if (parts.Length != 2 || !TimeSpan.TryParse(parts[0], out begin) || !TimeSpan.TryParse(parts[1], out end))
            {
                return false;
            }
            TimeSpan now = TimeUtility.GetServerCurrentDateTime().TimeOfDay;
            return now >= begin && now <= end;
        }

        /// <summary>
        /// True when today, by server time, is one of the days, numbered 1 Monday to 7 Sunday.
        /// </summary>
        public static bool InWeekDays(string[] days)
        {
            DayOfWeek dayOfWeek = TimeUtility.GetServerCurrentDateTime().DayOfWeek;
            string today = (dayOfWeek == DayOfWeek.Sunday ? 7 : (int)dayOfWeek).ToString();
            foreach (string day in days)
            {
                if (day.Trim() == today)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 text.
        /// </summary>
        public static string Md5Sum(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
