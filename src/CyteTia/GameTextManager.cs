/*
 * Loads game text records from a binary table into a dictionary keyed by text id and turns those
 * ids into display strings. Placeholders %s1 to %s8 are filled either from call parameters or from
 * the shared m_arrCustomString slots, and %n and %l are filled with the hero's name and level.
 * Colour tags are added before the text is routed to popups, slides, scrolling or push-up text,
 * chat channels or message boxes, according to each record's show-area list. Server text
 * notifications first write their typed values into the custom slots through FormatText and then
 * show or translate a text id, so the slots act as shared state that must be filled just before
 * translation and that keeps stale values between calls. Server dialog notifications build a
 * NotifyDlgHanderParam and then open a registered UI, cache the dialog for a later ResponseDialog,
 * or show a message box. The yes and no callbacks of that box send the answer packet back to the
 * game server.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Runs as a singleton service: Initialize must run before any lookup, and every text lookup
    /// depends on OnTextBinLoaded having filled m_dicGameText and m_TextBinStringTable.
    /// </summary>
    public class GameTextManager : Singleton<GameTextManager>, IInitializeable,IGameTextManager
    {
        #region constants
        // 替换符
        private const string ESC_HERONAME = "%n";
        private const string ESC_HEROLEVEL = "%l";
        private const string ESC_CUSTOM_STRING1 = "%s1";
        private const string ESC_CUSTOM_STRING2 = "%s2";
        private const string ESC_CUSTOM_STRING3 = "%s3";
        private const string ESC_CUSTOM_STRING4 = "%s4";
        private const string ESC_CUSTOM_STRING5 = "%s5";
        private const string ESC_CUSTOM_STRING6 = "%s6";
        private const string ESC_CUSTOM_STRING7 = "%s7";
        private const string ESC_CUSTOM_STRING8 = "%s8";

        /// <summary>
        /// Used only as the initial capacity of the output builder in GetTranslatedText, so a
        /// longer translated string still fits because the builder grows.
        /// </summary>
        private const int MAX_CAPACITY = 2048;
        private const int MAX_ITEM_NAME_LENGTH = 64;
        /// <summary>
        /// Sets both the size of m_arrCustomString and the upper bound that SetCustomStringData
        /// accepts, so valid slot numbers run from 1 to 8.
        /// </summary>
        private const byte MAX_CUSTOM_STRING_NUM = 8;

        // 颜色字符串
        private const string COLOR_AQUA = "#00ffffff";
        private const string COLOR_BLACK = "#000000ff";
        private const string COLOR_BLUE = "#4db2ffff";
        private const string COLOR_BORWN = "#a52a2aff";
        private const string COLOR_DARKBLUE = "#0000a0ff";
        private const string COLOR_FUCHSIA = "#ff00ffff";
        private const string COLOR_GREEN = "#12ff00ff";
        private const string COLOR_GREY = "#808080ff";
        private const string COLOR_LIGHTBLUE = "#add8e6ff";
        private const string COLOR_LIME = "#00ff00ff";
        private const string COLOR_MAROON = "#800000ff";
        private const string COLOR_NAVY = "#000080ff";
        private const string COLOR_OLIVE = "#808000ff";
        private const string COLOR_ORANGE = "#ffa500ff";
        private const string COLOR_PURPLE = "#965dd6ff";
        private const string COLOR_RED = "#ff0000ff";
        private const string COLOR_SILVER = "#c0c0c0ff";
        private const string COLOR_TEAL = "#008080ff";
        private const string COLOR_WHITE = "#ffffffff";
        private const string COLOR_YELLOW = "#ffdb33ff";
        private const string COLOR_CUSTOM_YELLOW = "#f6cd41ff";
        private const string COLOR_TitleGreen = "#12ff00ff";
        private const string COLOR_TitleYellow = "#ffdb33ff";
        private const string COLOR_TitlePurple = "#965dd6ff";
        private const string COLOR_TitleBlue = "#4db2ffff";
        private const string COLOR_AllianceBlue = "#6ed8dcff";
        private const string COLOR_LightCoral = "#f08080ff";
        private const string COLOR_GAYPurple = "#d311ceff";
        #endregion
        #region setting
        /// <summary>
        /// Maps a server dialog type to a dedicated UI. OnNotifyClientDialog checks this map before
        /// anything else, so a type listed here is never cached and never shown as a plain message
        /// box.
        /// </summary>
        private Dictionary<int, UIID> m_mapServerNotifyDlg = new Dictionary<int,UIID>();
        /// <summary>
        /// OnNotifyClientDialog consults this set only when the dialog type has no entry in
        /// m_mapServerNotifyDlg.
        /// </summary>
        private HashSet<int> m_setIdsShouldCache = new HashSet<int>();  // 需要缓存起来的对话框类型
        /// <summary>
        /// Holds at most one cached dialog per type, and a newer notification of the same type
        /// overwrites the fields of the existing entry.
        /// </summary>
        private Dictionary<int, NotifyClientDialogCache> m_dicCachedNotifyDialog = new Dictionary<int,NotifyClientDialogCache>();
        /// <summary>
        /// Raised with the NotifyClientDialogCache entry each time a dialog is cached instead of
        /// shown.
        /// </summary>
        FastEvent<OnCachedDialogCallBack> m_eventOnCachedDialog = 
            new FastEvent<OnCachedDialogCallBack>(eCSharSysEvent.eOnCachedDialogEvent);
        /// <summary>
        /// Uses the indexer, so registering the same dialog type again replaces its UIID rather
        /// than throwing.
        /// </summary>
        private void RegisterServerNotifyDlg(int iDialogType, UIID enmUIID)
        {
            m_mapServerNotifyDlg[iDialogType] = enmUIID;
        }
        public FastEvent<OnCachedDialogCallBack> EventOnCachedDialog
        {
            get { return m_eventOnCachedDialog; }
        }
        #endregion
        #region GameText
        /// <summary>
        /// Pairs a loaded text record with the Time.time of its last popup or rest-area display,
        /// which ShowGameText uses for the cooldown check.
        /// </summary>
        public class GameTextEntry
        {
           public bralevan.GameTextInfo m_TextInfo;
           /// <summary>
           /// Starts at 0, so a first display passes the cooldown once Time.time has reached the
           /// record's cooldown in seconds.
           /// </summary>
           public float m_fTimeSinceLastShow;
        }

        /// <summary>
        /// Holds the values for a slide-area message: the text id, message and stay time are fixed
        /// by the constructor, while the head sprite and material stay public fields.
        /// </summary>
        public class GameTextSlideAreaPara
        {
            private uint uiTextID;
            public Sprite sptHead;
            public Material matHead;
            private float fStayTime = 1.5f;
            private string strMessage = string.Empty;

            public GameTextSlideAreaPara(uint uiTextID, string strMessage, float fStayTime = 1.5f, Sprite spt = null, Material mat = null)
            {
                this.uiTextID = uiTextID;
                this.fStayTime = fStayTime;
                this.strMessage = strMessage;
                sptHead = spt;
                matHead = mat;
            }

            public uint TextID
            {
                get { return uiTextID; }
            }

            public float StayTime
            {
                get { return fStayTime; }
            }

            public string Message
            {
                get { return strMessage; }
            }
        }

        public enum enmGameTextType
        {
            ENM_INVALID = 0,
            ENM_NORMAL_TEXT = 1,
            ENM_RICH_TEXT = 2,
        }

        //由GameTextID索引的GameText数据
        Dictionary<uint, GameTextEntry> m_dicGameText = new Dictionary<uint, GameTextEntry>();

        //由ColorID索引的颜色字符串表
        Dictionary<eGameTextColor, string> m_dTextColorDic = new Dictionary<eGameTextColor, string>();


        //替换符存储字符串数组
        string[] m_arrCustomString = new string[MAX_CUSTOM_STRING_NUM];

        /// <summary>
        /// Assigned only in OnTextBinLoaded; it resolves the string ids stored in the records, such
        /// as szGameTextContent and szResourcePath, into actual text.
        /// </summary>
        private BinStringTable m_TextBinStringTable;
		

		/// <summary>
		/// One-shot flag: OnNotifyClientText sets it when a battle death or kill text names the
		/// hero, and the next push-up display consumes it and resets it to false.
		/// </summary>
		private bool bImportant;
		public bool ImportantText
		{
			get { return bImportant; }
			set { bImportant = value; }
		}
        /// <summary>
        /// Resolves the text manager through GameKernel rather than through this instance and calls
        /// the one-argument GetGameText, so any placeholders are filled from the custom slots and
        /// hero data.
        /// </summary>
        public static string ReplaceByGameTextId(int id)
        {
            IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            string content = gameTextMgr.GetGameText((ENMGameTextID)id);

            return content;
        }
        #endregion
        #region IService Members

        /// <summary>
        /// Moves to Initializing in Initialize and to Initialized only after a load without error,
        /// and UnInitialize sets Shutdown; a load error leaves the state at Initializing.
        /// </summary>
        protected eServiceState m_eServiceState;

		public uint uiServiceLevel { get; set; }
        /// <summary>
        /// Requests the text load first and then builds the colour table and the dialog map before
        /// registering the network handlers; a lookup made before OnTextBinLoaded has run finds no
        /// entry and falls back to the failure text.
        /// </summary>
        public void Initialize()
        {
			m_eServiceState = eServiceState.Initializing;
		
			BinFileLoader.LoadBinFileData<bralevan.GameTextInfo>("BinFile/gametext/GameText.bytes", OnTextBinLoaded);
			InitTextColorDictionary();
			InitServerNotifyDialog();
			RegisterMsgHandler();
        }

        public void RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_TEXT, OnNotifyClientText, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_DIALOG, OnNotifyClientDialog, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_RAW_TEXT_NOTICE, OnNotifyRawTextNotice, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Load callback. On error it logs and returns, which keeps the previous table and string
        /// table unchanged. Otherwise it rebuilds the dictionary from scratch and stores the string
        /// table afterwards.
        /// </summary>
        void OnTextBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null) 
            {
                Debug.Error(error);
                return;
            }
     
        
            m_dicGameText.Clear();
            int iTextNum = listLoadedBinData.Count;
            for (int iTextIdx = 0; iTextIdx < iTextNum; ++iTextIdx)
            {
                // Each loaded item is expected to be a GameTextInfo, because the result of the
                // as-cast is dereferenced without a null check.
                bralevan.GameTextInfo infoTemp = listLoadedBinData[iTextIdx] as bralevan.GameTextInfo;
                // The first record wins on a duplicate id; for example, if two records both carry
                // id 100, the second is logged and skipped.
                if (m_dicGameText.ContainsKey(infoTemp.uiGameTextID))
                {
                    Debug.Error("文本ID" + infoTemp.uiGameTextID.ToString() + "重复");
                    continue;
                }

                GameTextEntry entryTemp = new GameTextEntry();
                entryTemp.m_TextInfo = infoTemp;
                entryTemp.m_fTimeSinceLastShow = 0;
                m_dicGameText.Add(infoTemp.uiGameTextID, entryTemp);
            }
            // Stored after the entries because it must come from the same load for the entries'
            // string ids to resolve.
            m_TextBinStringTable = binStringTable;

			m_eServiceState = eServiceState.Initialized;
		}

        /// <summary>
        /// After this runs, colour lookups miss, so SlideText and ShowGameText emit plain text and
        /// GetColorStringByID returns an empty string.
        /// </summary>
        public void UnInitialize()
        {
			m_eServiceState = eServiceState.Shutdown;
			
			m_dicGameText.Clear();
			m_dTextColorDic.Clear();
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_TEXT, OnNotifyClientText, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_DIALOG, OnNotifyClientDialog, eYlmConnectorType.GameSvr);
		}

		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

        /// <summary>
        /// Only these two dialog types get a dedicated UI; every other type falls through to
        /// caching or to a message box.
        /// </summary>
        void InitServerNotifyDialog()
        {
            RegisterServerNotifyDlg((int)net.ENMDialogType.ENM_DIALOG_TYPE_WAR_KILLNPC_RESULT, UIID.UIID_WarBattleNpcKillNotifyUI);
            RegisterServerNotifyDlg((int)net.ENMDialogType.ENM_DIALOG_TYPE_STEAL_FAIL, UIID.UIID_StealPig_Notify_UI);
        }
        /// <summary>
        /// Clears the table first so that calling this again does not throw on duplicate keys in
        /// Add.
        /// </summary>
        void InitTextColorDictionary()
        {
            m_dTextColorDic.Clear();
			m_dTextColorDic.Add(eGameTextColor.Aqua, COLOR_AQUA);
            m_dTextColorDic.Add(eGameTextColor.Black, COLOR_BLACK);
            m_dTextColorDic.Add(eGameTextColor.Blue, COLOR_BLUE);
            m_dTextColorDic.Add(eGameTextColor.Brown, COLOR_BORWN);
            m_dTextColorDic.Add(eGameTextColor.DarkBlue, COLOR_DARKBLUE);
            m_dTextColorDic.Add(eGameTextColor.Fuchsia, COLOR_FUCHSIA);
            m_dTextColorDic.Add(eGameTextColor.Green, COLOR_GREEN);
            m_dTextColorDic.Add(eGameTextColor.Grey, COLOR_GREY);
            m_dTextColorDic.Add(eGameTextColor.LightBlue, COLOR_LIGHTBLUE);
            m_dTextColorDic.Add(eGameTextColor.Lime, COLOR_LIME);
            m_dTextColorDic.Add(eGameTextColor.Maroon, COLOR_MAROON);
            m_dTextColorDic.Add(eGameTextColor.Navy, COLOR_NAVY);
            m_dTextColorDic.Add(eGameTextColor.Olive, COLOR_OLIVE);
            m_dTextColorDic.Add(eGameTextColor.Orange, COLOR_ORANGE);
            m_dTextColorDic.Add(eGameTextColor.Purple, COLOR_PURPLE);
            m_dTextColorDic.Add(eGameTextColor.Red, COLOR_RED);
            m_dTextColorDic.Add(eGameTextColor.Silver, COLOR_SILVER);
            m_dTextColorDic.Add(eGameTextColor.Teal, COLOR_TEAL);
            m_dTextColorDic.Add(eGameTextColor.White, COLOR_WHITE);
            m_dTextColorDic.Add(eGameTextColor.Yellow, COLOR_YELLOW);
			m_dTextColorDic.Add(eGameTextColor.Custom_Yellow, COLOR_CUSTOM_YELLOW);
            m_dTextColorDic.Add(eGameTextColor.TitleGreen, COLOR_TitleGreen);
            m_dTextColorDic.Add(eGameTextColor.TitleYellow, COLOR_TitleYellow);
            m_dTextColorDic.Add(eGameTextColor.TitlePurple, COLOR_TitlePurple);
            m_dTextColorDic.Add(eGameTextColor.TitleBlue, COLOR_TitleBlue);
            m_dTextColorDic.Add(eGameTextColor.AllianceBlue, COLOR_AllianceBlue);
            m_dTextColorDic.Add(eGameTextColor.LightCoral, COLOR_LightCoral);
            m_dTextColorDic.Add(eGameTextColor.GAYPurple, COLOR_GAYPurple);
        }
        #endregion
        #region Get API
        /// <summary>
        /// Replaces %sN directly with paras[N-1] and never reads the custom slots, so %n and %l are
        /// left as they are. For example, "Got %s1 x%s2" with {"Sword","3"} gives "Got Sword x3"; a
        /// null parameter removes its placeholder.
        /// </summary>
        public string GetGameText(ENMGameTextID eTextID, params string[] paras)
        {
            string ret;

            string _rText;
            if (GetOrigGameText(eTextID, out _rText))
            {
                StringBuilder stringBuilderTemp = new StringBuilder(_rText);
                int iParaNum = paras.Length;
                for (int iParaIdx = 0; iParaIdx < iParaNum; ++iParaIdx)
                {
                    // The replacements run in order, so with ten or more parameters %s1 is
                    // replaced first and a %s10 in the text becomes paras[0] followed by "0".
                    string strReplace = "%s" + (iParaIdx + 1).ToString();
                    stringBuilderTemp.Replace(strReplace, (string)paras[iParaIdx]);
                }

                ret = stringBuilderTemp.ToString();
            }
            else
            {
                // On a missing id the text shows both the numeric value and the enum name, so an
                // undefined id such as 42 appears as "Get text Fail!! ID: 42 42".
                ret = ("Get text Fail!! ID: ") + (int)eTextID + " " + eTextID;
            }

            return ret;
        }

        /// <summary>
        /// Applies the same %sN replacement to any caller-supplied string, without a table lookup
        /// or logging; a null input string produces an empty result.
        /// </summary>
        public string GetGameFormatText(string strOrigText, params string[] paras)
        {
            string ret;

            StringBuilder stringBuilderTemp = new StringBuilder(strOrigText);
            int iParaNum = paras.Length;
            for (int iParaIdx = 0; iParaIdx < iParaNum; ++iParaIdx)
            {
                string strReplace = "%s" + (iParaIdx + 1).ToString();
                stringBuilderTemp.Replace(strReplace, (string)paras[iParaIdx]);
            }

            ret = stringBuilderTemp.ToString();

            return ret;
        }


        /// <summary>
        /// Same replacement as the string-returning overload, but it also logs a second error on a
        /// miss and reports success through the return value.
        /// </summary>
        public bool GetGameText(ENMGameTextID eTextID, out string text, params string[] paras)
        {
            bool bResult = false;


            string _rText;
            if (GetOrigGameText(eTextID, out _rText))
            {
                StringBuilder stringBuilderTemp = new StringBuilder(_rText);
                int iParaNum = paras.Length;
                for (int iParaIdx = 0; iParaIdx < iParaNum; ++iParaIdx)
                {
                    string strReplace = "%s" + (iParaIdx + 1).ToString();
                    stringBuilderTemp.Replace(strReplace, (string)paras[iParaIdx]);
                }

                text = stringBuilderTemp.ToString();
                bResult = true;
            }
            else
            {
                Debug.Error("获取文本ID" + (int)eTextID + "失败");
                text = ("Get text Fail!! ID: ") + (int)eTextID + " " + eTextID;
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Static key extractor for a GameTextInfo. A non-null record gives its id boxed as uint,
        /// while null gives 0 boxed as int, so the two results are different boxed types.
        /// </summary>
        static public object GetGameTextKey(object t)
        {
            if (t != null)
            {
                bralevan.GameTextInfo Info = (bralevan.GameTextInfo)t;
                return Info.uiGameTextID;
            }

            return 0;
        }
        /* 推荐使用GetGameText(ENMGameTextID enmGameTextID)获得游戏文本,该接口已经处理好字符替换问题*/
        public bool GetGameText(ENMGameTextID enmGameTextID, out string text)
        {
            string _rText;


            // Fills placeholders through GetTranslatedText, so %sN comes from whatever the custom
            // slots currently hold, and %n and %l come from the hero.
            if (GetOrigGameText(enmGameTextID, out _rText))
            {
                // 处理替换符
                text = GetTranslatedText(_rText);
                return true;
            }

            Debug.Error("获取文本ID" + (int)enmGameTextID + "失败");
            text = ("Get text Fail!! ID: ") + (int)enmGameTextID + " " + enmGameTextID;
            return false;
        }

        // 推荐使用的函数
        public string GetGameText(ENMGameTextID enmGameTextID)
        {
            // Returns the translated text or the failure string; unlike the bool overload it logs
            // only the miss reported by GetOrigGameText.
            string _rText;
            string _translatedText;
            if (GetOrigGameText(enmGameTextID, out _rText))
            {
                // 处理替换符
                _translatedText = GetTranslatedText(_rText);
            }
            else
            {
                _translatedText = ("Get text Fail!! ID: ") + (int)enmGameTextID + " " + enmGameTextID;
            }
            return _translatedText;
        }

        /// <summary>
        /// Wraps the parameter-filled text in the record's colour. If the record's colour id is not
        /// in the colour table, GetColorStringByID returns an empty string and the result starts
        /// with "&lt;color=&gt;".
        /// </summary>
        public string GetGameTextWithColor(ENMGameTextID textId, params string[] paras)
        {
            string colorText = string.Empty;
            string content = GetGameText(textId, paras);

            GameTextEntry entry = null;

            if (m_dicGameText.TryGetValue((uint)textId, out entry))
            {
                colorText = "<color=" + GetColorStringByID((eGameTextColor)entry.m_TextInfo.uiGameTextColorID) + ">" + content + "</color>";
            }
            else
            {
                colorText = content;
            }
            
            return colorText;
        }

        // 从BIN文件中获取文本
        bool GetOrigGameText(ENMGameTextID enmTextID, out string text)
        {
            // Returns the raw record text with its placeholders still in place. On a miss it logs
            // and outputs an empty string, and every GetGameText overload relies on this.
            GameTextEntry entryTemp = null;
            if (m_dicGameText.TryGetValue((uint)enmTextID, out entryTemp))
            {
                text = m_TextBinStringTable.GetStringByID(entryTemp.m_TextInfo.szGameTextContent);
                return true;
            }
            Debug.Error("fail to get text id" + (uint)enmTextID);
            text = string.Empty;
            return false;
        }
        
#endregion
        /// <summary>
        /// Main display path for a text id. It walks the record's show-area list, skips zero
        /// entries, applies a cooldown for popup and rest areas, and routes slide areas to
        /// SlideText and other areas to the string overload.
        /// </summary>
        public void ShowGameText(ENMGameTextID enmTextID)
        {
            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iUISys == null)
            {
                return;
            }

            GameTextEntry entryTemp = null;
            if (m_dicGameText.TryGetValue((uint)enmTextID, out entryTemp))
            {
                // 先确定文本的显示目标
                bool bAnyTarget = false;
                // A record may name several areas, and each non-zero entry produces its own
                // display of the text.
                int iShowAreaNum = entryTemp.m_TextInfo.uiShowArea.Length;
                for (int iAreaIdx = 0; iAreaIdx < iShowAreaNum; ++iAreaIdx)
                {
                    uint uiArea = entryTemp.m_TextInfo.uiShowArea[iAreaIdx];

                    // 这个区域不能显示文本
                    if (uiArea == 0)
                    {
                        continue;
                    }

                    bAnyTarget = true;

                    if ((int)enmGameTextShowAreaType.ENM_POPUP_AREA == uiArea || 
                        (int)enmGameTextShowAreaType.ENM_REST_AREA == uiArea)
                    {
                        // The cooldown is stored in milliseconds. For example, with
                        // messageCooldown 3000, a last show at t=10 and a call at t=12, the
                        // difference is 2, which is below 3, so nothing is shown.
                        float _fTimeDiff = Time.time - entryTemp.m_fTimeSinceLastShow;
                        float _fCoolDown = ((float)(entryTemp.m_TextInfo.messageCooldown)) / 1000;
                        if (_fTimeDiff < _fCoolDown)
                        {
                            // This return leaves the whole method, so any later areas in the list
                            // and the message-box fallback are skipped for this call as well.
                            return;
                        }
                        else
                        {
                            entryTemp.m_fTimeSinceLastShow = Time.time;
                        }
                    }


                    // The text is translated again for each area, so every area reads the custom
                    // slots as they are at that moment.
                    string strText = m_TextBinStringTable.GetStringByID(entryTemp.m_TextInfo.szGameTextContent);
                    string strTranslated = GetTranslatedText(strText);

                    // 获取文本资源
                    if (((int)enmGameTextShowAreaType.ENM_SLIDE) == uiArea)
                    {
                        // Slide messages carry the record's stay time and a head resource path
                        // resolved from the string table.
                        SlideText(entryTemp.m_TextInfo.uiGameTextID, strTranslated, (eGameTextColor)entryTemp.m_TextInfo.uiGameTextColorID, entryTemp.m_TextInfo.messageStayTime,
                            m_TextBinStringTable.GetStringByID(entryTemp.m_TextInfo.szResourcePath));
                    }
                    else
                    {
                        // The record's bShowLevel value becomes the scrollLevel argument, which
                        // only the scroll area uses.
                        ShowGameText(strTranslated, (enmGameTextShowAreaType)uiArea, (eGameTextColor)entryTemp.m_TextInfo.uiGameTextColorID, entryTemp.m_TextInfo.bShowLevel);
                    }

                }

                // Reached when the show-area list is empty or holds only zeros; the text then goes
                // to an OK message box.
                if (!bAnyTarget)
                {
                    // 都没有显示位置，就显示到消息框
                    string strText = m_TextBinStringTable.GetStringByID(entryTemp.m_TextInfo.szGameTextContent);
                    string strTranslated = GetTranslatedText(strText);
                    ShowGameText(strTranslated, enmGameTextShowAreaType.ENM_MESSAGE_BOX, (eGameTextColor)entryTemp.m_TextInfo.uiGameTextColorID);
                }
            }
        }

        /// <summary>
        /// Writes paras into custom slots 1 to N and then shows the id, so placeholders beyond N
        /// keep values from earlier calls and parameters beyond the eighth are dropped.
        /// </summary>
        public void ShowGameText(ENMGameTextID enmTextID, params string[] paras)
        {
            int iParaLen = paras.Length;
            for (int i = 0; i < iParaLen; i++)
            {
                SetCustomStringData(i + 1, paras[i]);
            }
            ShowGameText(enmTextID);
        }

		/// <summary>
		/// Adds the colour tag only when the colour is in the table, then passes the id, text, stay
		/// time and head to the UI system; nothing is shown if the UI service is missing.
		/// </summary>
		public void SlideText(uint uiTextID, string szNote, eGameTextColor color = eGameTextColor.White, float fStayTime = 0.0f, string strHead = null)
		{
            StringBuilder sb = new StringBuilder();
            string strColor;
            if (m_dTextColorDic.TryGetValue(color, out strColor))
            {
                sb.AppendFormat("<color={0}>{1}</color>", strColor, szNote);
            }
            else
            {
                sb.Append(szNote);
            }
            

                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (iUISys != null)
                {
					iUISys.SlideMessage(uiTextID,sb.ToString(), fStayTime, strHead);
                }

		}

		/// <summary>
		/// Wraps the text in its colour tag and dispatches it on the show area; chat-channel cases
		/// silently drop the text when the chat service is missing.
		/// </summary>
		public void ShowGameText(string szNote, enmGameTextShowAreaType eShowArea, eGameTextColor color = eGameTextColor.White, byte scrollLevel = 0)
        {

            StringBuilder sb = new StringBuilder();
            string strColor;
            if (m_dTextColorDic.TryGetValue(color, out strColor))
            {
                sb.AppendFormat("<color={0}>{1}</color>", strColor, szNote);
            }
            else
            {
                sb.Append(szNote);
            }
            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            switch (eShowArea)
            {
                case enmGameTextShowAreaType.ENM_SCROLL_AREA:
                case enmGameTextShowAreaType.ENM_PUSH_UP_AREA:
                    {
                        GameTextUI mGameTextUI = GameTextUI.GetGameTextUI();
                        if (mGameTextUI != null)
                        {
                              // The outer case accepts both areas and this inner switch selects
                              // the scroll or push-up call on the same GameTextUI instance.
                              switch (eShowArea)
                              {
                                  case enmGameTextShowAreaType.ENM_SCROLL_AREA:
                                      mGameTextUI.StartScrollText(sb.ToString(), scrollLevel);
                                      break;
                                  case enmGameTextShowAreaType.ENM_PUSH_UP_AREA:
                                      // Only the push-up area consumes the important flag, so a
                                      // flagged text routed to any other area leaves the flag set
                                      // for the next push-up text.
                                      if (ImportantText)
                                      {
                                          mGameTextUI.AppearPushUpImportantText(sb.ToString());
                                          ImportantText = false;
                                      }
                                      else
                                      {
                                          mGameTextUI.AppearPushUpText(sb.ToString());
                                      }
                                      break;
                              }
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_AREA:
                    {
                        ChatUI_Stable mChatUI = null;
                        // System text goes into the main chat UI when that UI is loaded and has a
                        // ChatUI_Stable component.
                        GameObject goChatUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_ChatUI);
                        if (null != goChatUI)
                        {
                            mChatUI = goChatUI.GetComponent<ChatUI_Stable>();
                        }
                        if (null != mChatUI)
                        {
                            string txt = "[系]系統:" + sb.ToString();
                            mChatUI.UpdateChatContent(txt);
                        }

                        // While rest mode is active, the same system line is also added to the
                        // small chat panel of the rest-mode main UI.
                        RestModSys mRestModSys = GameKernel.Get<RestModSys>(EServiceType.RestModSys);
                        if (mRestModSys.bInRestMod)
                        {
                            RestModMainUI mRestModMainUI = null;
                            GameObject goRestModMainUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_RestModMainUI);
                            if (null != goRestModMainUI)
                            {
                                mRestModMainUI = goRestModMainUI.GetComponent<RestModMainUI>();
                            }
                            if (null != mRestModMainUI)
                            {
                                ChatUI_Stable mSmallChatUI = mRestModMainUI.m_goSmallChatRoot.GetComponent<ChatUI_Stable>();
                                if (null != mSmallChatUI)
                                {
                                    string txt = "[系]系統：" + sb.ToString();
                                    mSmallChatUI.UpdateChatContent(txt);
                                }
                            }
                        }
                    }
                    break;
                // Popup and rest areas share PopupMessage; their cooldown is applied only by the
                // text-id overload, not here.
                case enmGameTextShowAreaType.ENM_POPUP_AREA:
                case enmGameTextShowAreaType.ENM_REST_AREA:
                    {
                        iUISys.PopupMessage(sb.ToString());
                    }
                    break;
                case enmGameTextShowAreaType.ENM_MESSAGE_BOX:
                    {
                        iUISys.NotifyMessage(ENMMessageBoxType.OK, sb.ToString());
                    }
                    break;
                // The chat-channel cases differ only in the EnmChatChannelType passed to
                // ShowGameTextInChatArea.
                case enmGameTextShowAreaType.ENM_CHAT_LOG_Channel:
                    {
                        IChatSys gameLogChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (gameLogChatSys != null)
                        {
                            gameLogChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_GameLog);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_World_Channel:
                    {
                        IChatSys worldChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (worldChatSys != null)
                        {
                            worldChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_World);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Country_Channel:
                    {
                        IChatSys countryChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (countryChatSys != null)
                        {
                            countryChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Country);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Ally_Channel:
                    {
                        IChatSys allyChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (allyChatSys != null)
                        {
                            allyChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Ally);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Family_Channel:
                    {
                        IChatSys familyChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (familyChatSys != null)
                        {
                            familyChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Family);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Team_Channel:
                    {
                        IChatSys teamChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (teamChatSys != null)
                        {
                            teamChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Team);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Near_Channel:
                    {
                        IChatSys nearChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (nearChatSys != null)
                        {
                            nearChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Near);
                        }
                    }
                    break;
                case enmGameTextShowAreaType.ENM_CHAT_Battle_Sys:
                    {
                        IChatSys battleSysChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
                        if (battleSysChatSys != null)
                        {
                            battleSysChatSys.ShowGameTextInChatArea(sb.ToString(), EnmChatChannelType.eChatChannelType_Battle_System);
                        }
                    }
                    break;
                // Slide and any area value without a case, such as an unknown dwPos from a raw
                // notice, end up in an OK message box.
                case enmGameTextShowAreaType.ENM_SLIDE:
                default:
                    {
                        iUISys.NotifyMessage(ENMMessageBoxType.OK, sb.ToString());
                    }
                    break;
            }
        }

        string GetTranslatedText(string srcString, enmGameTextType enmTextType = enmGameTextType.ENM_RICH_TEXT)
        {
            // tempString collects the output while scanString tracks which placeholders remain.
            // For example, with source "%n got %s1" and slot 0 holding "Gold", %s1 is replaced on
            // the first pass and %n on the second, giving "<hero name> got Gold".
            StringBuilder tempString = new StringBuilder(srcString, MAX_CAPACITY);
            StringBuilder scanString = new StringBuilder(srcString);
            string strEscChar = string.Empty;
            // Each pass replaces every occurrence of one escape found in the source text and then
            // rescans the source, so the loop ends once none of %s1..%s8, %n or %l remains there.
            // A replacement value that itself holds an escape is only substituted again when the
            // source also holds that escape and it comes up on a later pass.
            while (CheckIsIncludeEscChar(scanString.ToString(), out strEscChar))
            {
                // A slot that was never set is null, and replacing with null deletes the
                // placeholder from the output.
                string strTargetString = GetTargetEscString(strEscChar);
                tempString.Replace(strEscChar, strTargetString);
                // Removing the placeholder from the scan copy is what ends the loop, since the
                // next check no longer finds it.
                scanString.Replace(strEscChar, string.Empty);
            }

            return tempString.ToString();
        }

        /// <summary>
        /// Checks the placeholders in a fixed priority, %s1 through %s8 first and then %n and %l,
        /// and returns the first one found; a null string returns false with an empty placeholder.
        /// </summary>
        bool CheckIsIncludeEscChar(string strSrcString, out string strEscChar)
        {
            strEscChar = string.Empty;
            bool ret = false;
            if (strSrcString != null)
            {
                if (strSrcString.Contains(ESC_CUSTOM_STRING1))
                {
                    strEscChar = ESC_CUSTOM_STRING1;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING2))
                {
                    strEscChar = ESC_CUSTOM_STRING2;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING3))
                {
                    strEscChar = ESC_CUSTOM_STRING3;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING4))
                {
                    strEscChar = ESC_CUSTOM_STRING4;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING5))
                {
                    strEscChar = ESC_CUSTOM_STRING5;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING6))
                {
                    strEscChar = ESC_CUSTOM_STRING6;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING7))
                {
                    strEscChar = ESC_CUSTOM_STRING7;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_CUSTOM_STRING8))
                {
                    strEscChar = ESC_CUSTOM_STRING8;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_HERONAME))
                {
                    strEscChar = ESC_HERONAME;
                    ret = true;
                }
                else if (strSrcString.Contains(ESC_HEROLEVEL))
                {
                    strEscChar = ESC_HEROLEVEL;
                    ret = true;
                }
                else
                {
                    strEscChar = string.Empty;
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps one placeholder to its value: the hero name, the hero level as text, or custom slot
        /// N-1 for %sN; any other string gives an empty result.
        /// </summary>
        string GetTargetEscString(string escString)
        {
            string retString = string.Empty;
            if (escString.Contains(ESC_HERONAME))
            {
                retString = ActorUtility.GetHeroName();
            }
            else if (escString.Contains(ESC_HEROLEVEL))
            {
                retString = ActorUtility.GetHeroLevel().ToString();
            }
            else if (escString.Contains(ESC_CUSTOM_STRING1))
            {
                retString = m_arrCustomString[0];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING2))
            {
                retString = m_arrCustomString[1];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING3))
            {
                retString = m_arrCustomString[2];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING4))
            {
                retString = m_arrCustomString[3];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING5))
            {
                retString = m_arrCustomString[4];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING6))
            {
                retString = m_arrCustomString[5];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING7))
            {
                retString = m_arrCustomString[6];
            }
            else if (escString.Contains(ESC_CUSTOM_STRING8))
            {
                retString = m_arrCustomString[7];
            }
            return retString;
        }
        /// <summary>
        /// Returns an empty string for a colour id that is not in the table, which produces an
        /// empty colour tag for callers such as GetGameTextWithColor.
        /// </summary>
        public string GetColorStringByID(eGameTextColor id)
        {
            if (m_dTextColorDic.ContainsKey(id))
            {
                return m_dTextColorDic[id];
            }
            return string.Empty;
        }

        /// <summary>
        /// Only slot numbers 1 to 8 are stored, at index number-1; 0, 9 and negative numbers are
        /// ignored without any message.
        /// </summary>
        public void SetCustomStringData(int iSetValueType, string strValue)
        {
            if (iSetValueType > 0 && iSetValueType <= MAX_CUSTOM_STRING_NUM)
            {
                m_arrCustomString[iSetValueType - 1] = strValue;
            }
        }
        #region Net protocol handlers

        /// <summary>
        /// Fills custom slots from the message nodes, marks battle texts that name the hero as
        /// important, and then either opens the new-mail box or shows the text id through
        /// ShowGameText.
        /// </summary>
        void OnNotifyClientText(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyClientText notifyClientText = msg.stBody.stCSNotifyClientText;
            int iNodeNum = notifyClientText.bNodeNum;
            for (int i = 0; i < iNodeNum; i++)
            {
                // Node i goes to slot i+1, so with more than eight nodes the extra nodes are
                // dropped by SetCustomStringData.
                string strContent = StringUtility.UTF8BytesToString(ref notifyClientText.astExtraInfo[i].szInfo);
                FormatText(i + 1, (net.EnmTextInfoType)notifyClientText.astExtraInfo[i].bContentType, strContent);
            }
            // 英雄伤亡通知的文字清单
			if (   (notifyClientText.iTextCode >= (int)ENMGameTextID.ENM_MAG_TEXT_BATTLE_DIE_1 && notifyClientText.iTextCode <= (int)ENMGameTextID.ENM_MAG_TEXT_BATTLE_DIE_6) ||
				(notifyClientText.iTextCode >= (int)ENMGameTextID.ENM_MAG_TEXT_BATTLE_KILLED_1 && notifyClientText.iTextCode <= (int)ENMGameTextID.ENM_MAG_TEXT_BATTLE_KILLED_3))
			{
				// Node 0 is read as raw text and compared with the hero's name, whatever content
				// type that node has.
				string strName = StringUtility.UTF8BytesToString(ref notifyClientText.astExtraInfo[0].szInfo);
				if (CheckHeroText(strName))
				{
					ImportantText = true;
				}
			}
			
			
			// The new-mail caption goes to an OK message box whose callback receives the text code
			// and opens the mail tab.
			if (notifyClientText.iTextCode == (int)ENMGameTextID.ENM_NEW_EMAIL_CAPTION)
			{
				IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
				if (iUISys != null)
				{
					string text = GetGameText(ENMGameTextID.ENM_NEW_EMAIL_CAPTION);
					iUISys.NotifyMessage(ENMMessageBoxType.OK, text, true,
						OnNotifyGameTextCallback, notifyClientText.iTextCode);
				}
			}
			else
			{
				// 这里会引起两次游戏字体通知
				ShowGameText((ENMGameTextID)notifyClientText.iTextCode);
				
				// 菜谱解锁通告
				if (notifyClientText.iTextCode >= (int)ENMGameTextID.ENM_NTY_GARY_UNLOCK_FOOD_1 &&
					notifyClientText.iTextCode <= (int)ENMGameTextID.ENM_NTY_GARY_UNLOCK_FOOD_5)
				{
					// Turns the unlock text into a 1-based index, for example FOOD_3 minus FOOD_1
					// plus 1 gives 3; this relies on FOOD_1 to FOOD_5 being numerically contiguous
					// like the range check above.
					GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys).ReqBookEffectWnd(notifyClientText.iTextCode-(int)ENMGameTextID.ENM_NTY_GARY_UNLOCK_FOOD_1+1);
				}
			}
        }
        
		/// <summary>
		/// Runs when the new-mail box is confirmed. If the friend UI is already loaded it switches
		/// on the mail toggle, and otherwise it requests a load and switches the toggle in
		/// OnFriendUILoaded.
		/// </summary>
		void OnNotifyGameTextCallback(object para)
		{
			int iTextCode = (int)para;
			if ((int)ENMGameTextID.ENM_NEW_EMAIL_CAPTION == iTextCode)
			{
				IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
				if (iUISys != null)
				{
					GameObject go = iUISys.GetUI(UIID.UIID_FriendUI);
					if (go != null)
					{
						FriendUI friendUI = go.GetComponent<FriendUI>();
						if (friendUI != null)
						{
							friendUI.m_TogEmail.isOn = true;
						}
					}
					else
					{
						iUISys.ReqLoadUI(UIID.UIID_FriendUI, OnFriendUILoaded);
					}
				}
			}
		}

		void OnFriendUILoaded(object para, GameObject go)
		{
			if (go != null)
			{
				FriendUI friendUI = go.GetComponent<FriendUI>();
				if (friendUI != null)
				{
					friendUI.m_TogEmail.isOn = true;
				}
			}
		}

        /// <summary>
        /// Looks only at the first show area of the record, so the record must have at least one
        /// area entry; only the value 6 does anything, which is to cancel the slide text.
        /// </summary>
        public void CancelGameText(ENMGameTextID eTextID)
        {
            GameTextEntry entryTemp = null;
            if (m_dicGameText.TryGetValue((uint)eTextID, out entryTemp))
            {
                uint areaTarget = entryTemp.m_TextInfo.uiShowArea[0];
                switch (areaTarget)
                {
                    case 6:
                        {
                            CancelSlideText(eTextID);
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }
            }
        }



        /// <summary>
        /// If the slide message currently on screen carries this id, it fades out; otherwise the id
        /// is passed to the UI system's CancelSlideMessage.
        /// </summary>
        void CancelSlideText(ENMGameTextID eTextID)
        {
            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iUISys != null)
            {
                GameObject _goSlideText = iUISys.GetUI(UIID.UIID_SLIDEMESSAGE);
                if (_goSlideText != null)
                {
                    SlideMessage _sldMsg = _goSlideText.GetComponent<SlideMessage>();
                    if (_sldMsg != null)
                    {
                        if (_sldMsg.uiTextID == (uint)eTextID)
                        {
                            _sldMsg.SlideMessageFadeOut();
                        }
                        else
                        {
                            iUISys.CancelSlideMessage((uint)eTextID);
                        }
                    }
                }
            }

        }
        #region private help methods
        /// <summary>
        /// Compares the name with the hero's HeroName string attribute, which requires the actor
        /// manager and a hero to exist.
        /// </summary>
        bool CheckHeroText(string strHeroName)
        {
			if (strHeroName == GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetStringAttribute((int)EActorType.HeroName))
            {
                return true;
            }
            return false;
        }
        #endregion

        #endregion
        /// <summary>
        /// Fills the custom slots from the message and returns the translated text without showing
        /// it; a null message or a text code of 0 gives an empty string.
        /// </summary>
        public string GetServerText(net.CSNotifyClientText stNotifyClientText)
        {
            if (stNotifyClientText == null || stNotifyClientText.iTextCode == 0)
            {
                return string.Empty;
            }

            int iNodeNum = stNotifyClientText.bNodeNum;
            for (int i = 0; i < iNodeNum; i++)
            {
                string strContent = StringUtility.UTF8BytesToString(ref stNotifyClientText.astExtraInfo[i].szInfo);
                FormatText(i + 1, (net.EnmTextInfoType)stNotifyClientText.astExtraInfo[i].bContentType, strContent);
            }

            return GetGameText((ENMGameTextID)stNotifyClientText.iTextCode);
        }
        /// <summary>
        /// Shows the notice text as it arrives, without any table lookup; the packet's position and
        /// colour are cast straight to enums, so an unknown colour omits the tag and an unknown
        /// position falls to the message box.
        /// </summary>
        void OnNotifyRawTextNotice(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyRawTextNotice stNtyRaw = msg.stBody.stCSNotifyRawTextNotice;
            string strNoticeContent = StringUtility.UTF8BytesToString(ref stNtyRaw.szNoticeContent);
            ShowGameText(strNoticeContent, (enmGameTextShowAreaType)stNtyRaw.dwPos, (eGameTextColor)stNtyRaw.dwColor, (byte)5); //5 级别指针走马灯
        }
        /// <summary>
        /// Maps the five day types to fixed day words; any other value gives an empty string.
        /// </summary>
        static string GetDayStringByDayType(net.EnmDayType enmDayType)
        {
            string strRet = string.Empty; 
            switch (enmDayType)
            {
                case net.EnmDayType.ENM_DAY_TYPE_DAY_BEFORE_YESTERDAY:
                    {
                        strRet = "前天";
                    }
                    break;
                case net.EnmDayType.ENM_DAY_TYPE_YESTERDAY:
                    {
                        strRet = "昨天";
                    }
                    break;
                case net.EnmDayType.ENM_DAY_TYPE_TODAY:
                    {
                        strRet = "今天";
                    }
                    break;
                case net.EnmDayType.ENM_DAY_TYPE_TOMORROW:
                    {
                        strRet = "明天";
                    }
                    break;
                case net.EnmDayType.ENM_DAY_TYPE_DAY_AFTER_TOMORROW:
                    {
                        strRet = "後天";
                    }
                    break;
            }

            return strRet;
        }
        /// <summary>
        /// Converts one typed server node into display text for slot iValuePos. Numeric types go
        /// through int.Parse, which throws on non-numeric content, and an unlisted type leaves the
        /// slot holding its previous value.
        /// </summary>
        void FormatText(int iValuePos, net.EnmTextInfoType enmTextType, string strContent)
        {
            switch (enmTextType)
            {
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_STRING:
                    {
                        SetCustomStringData(iValuePos, strContent);
                    }
                    break;
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_COUNTRYID:
                    {
                        int iCountryID = int.Parse(strContent);
                        string strCountryName = CountrySys.GetCountryNameByID((net.ENMCountryID)iCountryID);
                        SetCustomStringData(iValuePos, strCountryName);
                    }
                    break;
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_DAY:
                    {
                        int iDayType = int.Parse(strContent);
                        string strDayTypeString = GetDayStringByDayType((net.EnmDayType)iDayType);
                        SetCustomStringData(iValuePos, strDayTypeString);
                    }
                    break;
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_SILVER:
                    {
                        int iMoney = int.Parse(strContent);
						string strSilver = TextUtility.GetSilverStr(iMoney);
                        SetCustomStringData(iValuePos, strSilver);
                    }
                    break;
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_MAPID:
                    {
                        int iSceneConfigID = int.Parse(strContent);
						SetCustomStringData(iValuePos, Scene.GetSceneNameByID(iSceneConfigID));
                    }
                    break;
                case net.EnmTextInfoType.ENM_TEXT_INFO_TYPE_COLOR:
                    {
                        net.EnmColorQuality enmColorQuality = (net.EnmColorQuality)int.Parse(strContent);
                        SetCustomStringData(iValuePos, TextUtility.GetChineseColorString(enmColorQuality));
                    }
                    break;
            }
        }
        #region 缓存不主动弹出的对话框
        /// <summary>
        /// Adding a type that is already present has no effect.
        /// </summary>
        public void RegisterCacheNotifyDialog(net.ENMDialogType eType)
        {
            if (!m_setIdsShouldCache.Contains((int)eType))
            {
                m_setIdsShouldCache.Add((int)eType);
            }
        }

        /// <summary>
        /// Also drops any cached dialog of that type, even when the type was never registered.
        /// </summary>
        public void UnRegisterCacheNotifyDialog(net.ENMDialogType eType)
        {
            // 不再缓存了就直接把缓存的数据清空
            if (m_setIdsShouldCache.Contains((int)eType))
            { 
                m_setIdsShouldCache.Remove((int)eType);
            }

            NotifyClientDialogCache kCacheData = null;
            if(m_dicCachedNotifyDialog.TryGetValue((int)eType, out kCacheData))
            {
                m_dicCachedNotifyDialog.Remove((int)eType);
            }
        }

        /// <summary>
        /// Replays a cached dialog as if the player had pressed yes; the entry stays in the cache,
        /// so a second call runs the callback again.
        /// </summary>
        public void ResponseDialog(net.ENMDialogType eType)
        {
            NotifyClientDialogCache kCacheData = null;
            if (m_dicCachedNotifyDialog.TryGetValue((int)eType, out kCacheData))
            {
                if (kCacheData.okCallBack != null)
                {
                    kCacheData.okCallBack(kCacheData.para);
                }
                else
                {
                    OnNotifyClientDialogYes_MessageboxCallBack(kCacheData.para);
                }
            }
        }

        /// <summary>
        /// Returns null when no dialog of that type is cached.
        /// </summary>
        public NotifyClientDialogCache GetCacheNotifyDialog(net.ENMDialogType eType)
        {
            NotifyClientDialogCache kCacheData = null;
            if (m_dicCachedNotifyDialog.TryGetValue((int)eType, out kCacheData))
            {
                // 不需做什么，把指针返回去
            }
            return kCacheData;
        }
        #endregion

        #region 对话框的点击处理
        /// <summary>
        /// Sends the player's answer with the dialog type and the stored user data; callers pass 1
        /// for yes and 2 for no.
        /// </summary>
        void SendClientDialogAnswer(ref NotifyDlgHanderParam kNotifyDlgHanderParam, byte bAnswer)
        {
            if (kNotifyDlgHanderParam != null)
            {
				net.CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_REQ_CLIENT_DIALOG_ANSWER, 0);
                msg.stBody.stCSReqClientDialogAnswer.iDialogType = kNotifyDlgHanderParam.m_iDialogType;
                msg.stBody.stCSReqClientDialogAnswer.bAnswer = bAnswer;
                msg.stBody.stCSReqClientDialogAnswer.bUserDataLen = kNotifyDlgHanderParam.m_uiUserDataLen;
                msg.stBody.stCSReqClientDialogAnswer.aUserData = kNotifyDlgHanderParam.m_aUserData;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
                if (kNotifyDlgHanderParam.m_iDialogType == (int)net.ENMDialogType.ENM_DIALOG_TYPE_FOLLOW_FRIEND_REQ &&
                   bAnswer == (byte)1)
                {
                    ((IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys)).Cancel();

                }
                // Accepting a follow-friend request also stops auto pathing and cancels any
                // current follow through the follow service, when that service is available.
                if (kNotifyDlgHanderParam.m_iDialogType == (int)net.ENMDialogType.ENM_DIALOG_TYPE_FOLLOW_FRIEND_REQ &&
                    bAnswer == (byte)1)
                {
                    ((IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys)).Cancel();

                    IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
                    if (followSys != null)
                    {
                        followSys.CancelFollow();
                    }
                }
            }
        }

        /// <summary>
        /// Signature for listeners told which dialog type was answered and whether the answer was
        /// yes.
        /// </summary>
        public delegate void mNtyDlgClickHander(net.ENMDialogType dlgType, bool isYes);
        public FastEvent<mNtyDlgClickHander> mEventNtyDlgClickClick = 
        new FastEvent<mNtyDlgClickHander>(eCSharSysEvent.eOnNtyDlgClickCallBack);

        /// <summary>
        /// Yes handler. A resource-cost dialog sends its answer only after the money check passes,
        /// the live-hall dialog enters the hall without sending any answer, and every other type
        /// answers 1 at once. The click event fires in every case.
        /// </summary>
        void OnNotifyClientDialogYes_MessageboxCallBack(object para)
        {
            NotifyDlgHanderParam kNotifyDlgHanderParam = (NotifyDlgHanderParam)para;
            if (kNotifyDlgHanderParam != null)
            {
                int iDialogType = kNotifyDlgHanderParam.m_iDialogType;

                switch (iDialogType)
                {
                    case (int)net.ENMDialogType.ENM_DIALOG_TYPE_COSTRESOURCE_REQ:
                        {
                            if (kNotifyDlgHanderParam.m_astTextValueNode != null && kNotifyDlgHanderParam.m_astTextValueNode.Length > 0)
                            {
                                // The first value node supplies the money type in iKey and the
                                // amount in llValue; when the node array is missing or empty, no
                                // answer is sent.
                                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((net.EnmMoneyType)kNotifyDlgHanderParam.m_astTextValueNode[0].iKey, kNotifyDlgHanderParam.m_astTextValueNode[0].llValue, () =>
                                {
                                    SendClientDialogAnswer(ref kNotifyDlgHanderParam, (byte)1);
                                });
                            }
                            break;
                        }
                    case (int)net.ENMDialogType.ENM_NOTIFY_GOTO_LIVE_HALL:
                        {
                            QGameKitSys QGameMgr = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
                            if (QGameMgr != null)
                            {
                                QGameMgr.EnterLiveHallInGame();
                            }
                            break;
                        }
                    default:
                        {
                            SendClientDialogAnswer(ref kNotifyDlgHanderParam, (byte)1);
                            break;
                        }
                }
                
                mEventNtyDlgClickClick.Invoke(new object[] { (net.ENMDialogType)iDialogType, true });
            }
        }
        /// <summary>
        /// No handler: it always sends answer 2 and then raises the click event with false.
        /// </summary>
        void OnNotifyClientDialogNo_MessageboxCallBack(object para)
        {
            NotifyDlgHanderParam kNotifyDlgHanderParam = (NotifyDlgHanderParam)para;
            SendClientDialogAnswer(ref kNotifyDlgHanderParam, (byte)2);
            mEventNtyDlgClickClick.Invoke(new object[] { (net.ENMDialogType)kNotifyDlgHanderParam.m_iDialogType, false });
        }
        #endregion
        /// <summary>
        /// Works out the dialog text, copies the packet data into a handler parameter, and routes
        /// the dialog in this order: registered UI, cache, online-coins button, new-mail box, then
        /// a generic message box.
        /// </summary>
        void OnNotifyClientDialog(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }

            net.CSNotifyClientDialog stNtyDlg = msg.stBody.stCSNotifyClientDialog;
            if (stNtyDlg == null)
            {
                return;
            }

            string strTranslated = string.Empty;

            // A non-zero text code is looked up and filled from the nodes, and if the lookup fails
            // the text stays empty; a zero code uses the raw notice content instead.
            if (stNtyDlg.iTextCode != 0)
            {
                string _rText;
                if (GetOrigGameText((ENMGameTextID)stNtyDlg.iTextCode, out _rText))
                {
                    for (int iNodeIdx = 0; iNodeIdx < stNtyDlg.bNodeNum; ++iNodeIdx)
                    {
                        string strContent = StringUtility.UTF8BytesToString(ref stNtyDlg.astExtraInfo[iNodeIdx].szInfo);
                        FormatText(iNodeIdx + 1, (net.EnmTextInfoType)stNtyDlg.astExtraInfo[iNodeIdx].bContentType, strContent);
                    }
                    strTranslated = GetTranslatedText(_rText);
                }
            }
            else
            {
                strTranslated = StringUtility.UTF8BytesToString(ref stNtyDlg.szNoticeContent);
            }

            NotifyDlgHanderParam kHanderParam = new NotifyDlgHanderParam();
            kHanderParam.m_uiUserDataLen = stNtyDlg.bUserDataLen;
            // The handler gets its own copy of the user data array, so the answer it sends later
            // does not depend on the packet's buffer.
            kHanderParam.m_aUserData = (byte[])stNtyDlg.aUserData.Clone();
            kHanderParam.m_iDialogType = stNtyDlg.iDialogType;
            kHanderParam.m_strNotifyText = strTranslated;
            kHanderParam.m_iValueNum = stNtyDlg.bValueNum;
            // The value nodes are copied only when the count is positive; otherwise the field
            // stays null, which the resource-cost branch of the yes handler checks for.
            if (kHanderParam.m_iValueNum > 0)
            {
                kHanderParam.m_astTextValueNode = (net.TextValueNode[])stNtyDlg.astTextValueNode.Clone();
            }

            UIID enmUIID;
            if (m_mapServerNotifyDlg.TryGetValue(stNtyDlg.iDialogType, out enmUIID))
            {
                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (iUISys != null)
                {
                    kHanderParam.m_enmUIID = enmUIID;
                    kHanderParam.m_kOkCallBack = OnNotifyClientDialogYes_MessageboxCallBack;
                    iUISys.ReqLoadUI(enmUIID, OnNotifyClientDialogLoaded, kHanderParam);
                }
            }
            else
            { 
                // 需要缓存的对话框不直接弹出来，而是先通知一下，等待玩家主动请求显示
                if (m_setIdsShouldCache.Contains(stNtyDlg.iDialogType))
                {
                    //在这里更新缓存的数据
                    NotifyClientDialogCache kCachedNotifyDlg = null;
                    // The entry for a type is reused, so repeated notifications keep only the
                    // latest text and parameters.
                    if (!m_dicCachedNotifyDialog.TryGetValue(stNtyDlg.iDialogType, out kCachedNotifyDlg))
                    {
                        kCachedNotifyDlg = new NotifyClientDialogCache();
                        m_dicCachedNotifyDialog.Add(stNtyDlg.iDialogType, kCachedNotifyDlg);
                    }

                    kCachedNotifyDlg.iDialogType = stNtyDlg.iDialogType;
                    kCachedNotifyDlg.eDialogType = (net.ENMDialogType)stNtyDlg.iDialogType;
                    kCachedNotifyDlg.iTextCode = stNtyDlg.iTextCode;
                    kCachedNotifyDlg.okCallBack = OnNotifyClientDialogYes_MessageboxCallBack;
                    kCachedNotifyDlg.para = kHanderParam;
                    kCachedNotifyDlg.strText = strTranslated;
                    // 发消息出去，主界面的图标会接收到这个消息
                    if (m_eventOnCachedDialog!=null)
                    {
                        m_eventOnCachedDialog.Invoke(new object[] { kCachedNotifyDlg });
                    }

                    // A cached dialog is not shown here; it waits for ResponseDialog or
                    // GetCacheNotifyDialog.
                    return;
                }
                // 对话框类型为实时金币奖励弹出框，使用相应弹出框
                if (stNtyDlg.iDialogType == (int)net.ENMDialogType.ENM_DIALOG_TYPE_ONLINE_COINS)
                {
                    CountryConveyButton kConvey = CountryConvey.GetCountryConveyButton();
                    // The online-coins dialog is dropped when the conveyor button is missing or
                    // the text code is 0.
                    if (kConvey != null && stNtyDlg.iTextCode != 0)
                    {
                        kConvey.NotifySilverCarHurt(OnNotifyClientDialogYes_MessageboxCallBack, kHanderParam, stNtyDlg.iTextCode);
                    }
                    return;
                }
                else if (stNtyDlg.iDialogType == (int)net.ENMDialogType.ENM_DIALOG_TYPE_NEW_EMAIL_NOTIFY)
                {
                    IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (iUISys != null)
                    {
                        string text = GetGameText(ENMGameTextID.ENM_NEW_EMAIL_CAPTION);
                        iUISys.NotifyMessage(ENMMessageBoxType.OK, text, true,
                            OnNotifyGameTextCallback, (int)ENMGameTextID.ENM_NEW_EMAIL_CAPTION);
                    }
                    return;
                }
                else
                {
                    IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (iUISys != null)
                    {
                        // In this branch TryGetValue above failed, so enmUIID holds the default
                        // value of UIID.
                        kHanderParam.m_enmUIID = enmUIID;

                        bool _bIsCountDown = true;
                        // A countdown time of 0 turns the countdown display off.
                        if (stNtyDlg.iCountDownTime == 0)
                            _bIsCountDown = false;

                        // Style 1 gives an OK-only box; any other style gives OK and Cancel, with
                        // the no callback sending answer 2.
                        if (stNtyDlg.iDialogStyle == 1)
                        {
                            iUISys.NotifyMessage(ENMMessageBoxType.OK, strTranslated,false,
                                OnNotifyClientDialogYes_MessageboxCallBack, kHanderParam, null, null,false, _bIsCountDown, stNtyDlg.iCountDownTime);
                        }
                        else
                        {
                            iUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTranslated,false,
                                OnNotifyClientDialogYes_MessageboxCallBack, kHanderParam, OnNotifyClientDialogNo_MessageboxCallBack, kHanderParam, false, _bIsCountDown, stNtyDlg.iCountDownTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load callback for a registered dialog UI: it hands the parameter to the
        /// NotifyClientDialogBase component and refreshes it, and does nothing if the object,
        /// parameter or component is missing.
        /// </summary>
        void OnNotifyClientDialogLoaded(object para, GameObject go)
        {
            if (go == null || para == null )
            {
                return;
            }

            NotifyDlgHanderParam kNtyDlgLoadOkCallBackParaSelf = para as NotifyDlgHanderParam;
            if (kNtyDlgLoadOkCallBackParaSelf == null)
            {
                return;
            }

            NotifyClientDialogBase kNtyDlgBase = go.GetComponent<NotifyClientDialogBase>();
            if (kNtyDlgBase != null)
            {
                kNtyDlgBase.SetNotifyDlgHanderParam(kNtyDlgLoadOkCallBackParaSelf);
                kNtyDlgBase.UpdateDialogInfo();
            }
        }
    }
}
