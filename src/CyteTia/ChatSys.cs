using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using CyteTia.Framework;
using net;
using pelnelix;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// Chat: sends what the player says on a channel, receives what the server pushes, keeps the
    /// messages per channel in the ChatContentMgr for the chat screens and hands each new message
    /// to the open chat panel and the main-screen chat. Links travel as a JSON object whose
    /// strLinkTypeKeywords entry names the link type; emoji codes from the emoji table are turned
    /// into image quads in the rich text.
    /// </summary>
    public class ChatSys : IInitializeable, IChatSys
    {
        /// <summary>
        /// ParseEmoji starts every emoji image quad it writes into the rich text with this.
        /// </summary>
        public static readonly string strEmojiParseText = "<quad";
        /// <summary>
        /// This is the JSON key under which every link stores its link type as an int.
        /// </summary>
        public static readonly string strLinkTypeKeywords = "LinkType";
        private const string KEY_TEXT = "Text";
        private const string KEY_ROLEID = "RoleID";
        private const string KEY_NAME = "Name";
        private const string KEY_BAGID = "BagID";
        private const string KEY_SLOTID = "SlotID";
        private const string KEY_ITEMGID = "ItemGID";
        private const string KEY_COUNTRYID = "CountryID";
        private const string KEY_MAPID = "MapID";
        private const string KEY_POSX = "PosX";
        private const string KEY_POSZ = "PosZ";
        private const string KEY_DUNGEONID = "DungeonID";
        /// <summary>
        /// ShowRegionNum skips region IDs at or above this value. A country ID equal to it looks up
        /// this ID's own name instead of a province's.
        /// </summary>
        private const int REGION_OTHER = 0x3e8;
        private const int DATACONF_WORLD_CHANNEL_SILVER = 0x3c;

        /// <summary>
        /// Screen channel to server channel, the reverse of ChatContentInfo.ConvertChannelTypeToUI;
        /// channels missing here are the same on both sides.
        /// </summary>
        private static readonly Dictionary<uint, uint> s_dicUIToSvrChannel = new Dictionary<uint, uint>
        {
            { 1, 100 }, { 2, 8 }, { 3, 7 }, { 4, 5 }, { 5, 3 }, { 6, 1 }, { 7, 15 }, { 8, 6 },
            { 9, 16 }, { 10, 9 }, { 12, 2 }, { 13, 17 }, { 14, 18 }, { 15, 19 }, { 16, 20 },
        };

        private eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        public event Action<ChatContentInfo> OnNotifyPrivateChatEvent;

        private ChatContentMgr m_ChatContentMgr = new ChatContentMgr();
        private EnmChatChannelType m_eCurChannel = EnmChatChannelType.eChatChannelType_Zonghe;
        private bool m_bConnected;
        private bool m_bIgnoreChatting;
        private bool m_bChatSheild;
        private string m_strPrivateTargetName = string.Empty;
        private int m_iCurrRegion;
        private CSIPAddr m_HeroIPAddr;

        private uint m_uiPropsLinkID;
        private int m_iPropsLinkBagID;
        private int m_iPropsLinkSlotID;
        private ulong m_ullPropsLinkItemGID;

        private Dictionary<string, bralevan.ChatEmojiConf> m_dicEmojiConf = new Dictionary<string, bralevan.ChatEmojiConf>();
        private Dictionary<string, ChatEmojiInfo> m_dicEmojiInfo = new Dictionary<string, ChatEmojiInfo>();
        private Dictionary<int, List<string>> m_dicLinkKeywords = new Dictionary<int, List<string>>();
        private Dictionary<int, string> m_dicRegionName = new Dictionary<int, string>();
        private Dictionary<int, List<BeautyGiftConf>> m_dicBeautyGift = new Dictionary<int, List<BeautyGiftConf>>();
        private BinStringTable m_BeautyStringTable;

        /// <summary>
        /// This is the largest region ID below REGION_OTHER, not a count. For IDs {1, 5, 34, 1000}
        /// it returns 34, and it returns 0 while the table is empty or not loaded.
        /// </summary>
        public int ShowRegionNum
        {
            get
            {
                int iNum = 0;
                foreach (int iRegion in m_dicRegionName.Keys)
                {
                    if (iRegion < REGION_OTHER && iRegion > iNum)
                    {
                        iNum = iRegion;
                    }
                }
                return iNum;
            }
        }

        public bool bChatSheild
        {
            get { return m_bChatSheild; }
        }

        #region IInitializeable
        public void Initialize()
        {
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_SPEAK, OnNotifySpeak, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SPEAK, OnResSpeak, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_VOIP_SPEAK, OnNotifyVoipSpeak, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_UPDATE_COMM_EXP, OnResUpdateCommExp, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_RESET_COMM_EXP, OnResResetCommExp, eYlmConnectorType.GameSvr);
            IBaseProtocalSys protocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (protocalSys != null)
            {
                // Removing the handler before adding it keeps OnRoleLogin to one subscription when
                // Initialize runs more than once.
                protocalSys.m_RoleLoginEventHandler -= OnRoleLogin;
                protocalSys.m_RoleLoginEventHandler += OnRoleLogin;
            }
            // Each table fills in its own callback. Until that callback has run, the table's
            // lookups find nothing and return empty strings, null or zero.
            BinFileLoader.LoadBinFileData<bralevan.ChatEmojiConf>("BinFile/chat/c_chat_emoji_conf.bin", _OnEmojiConfLoaded);
            BinFileLoader.LoadBinFileData<bralevan.ChatLinkKeywords>("BinFile/chat/c_chat_link_keywords.bin", _OnLinkKeywordsLoaded);
            BinFileLoader.LoadBinFileData<bralevan.ChatShowProv>("BinFile/chat/c_chat_show_prov.bin", _OnShowProvLoaded);
            BinFileLoader.LoadBinFileData<BeautyGiftConf>("BinFile/beauty/c_beauty_gift_conf.bin", _OnBeautyGiftLoaded);
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_SPEAK, OnNotifySpeak, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SPEAK, OnResSpeak, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_VOIP_SPEAK, OnNotifyVoipSpeak, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_UPDATE_COMM_EXP, OnResUpdateCommExp, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_RESET_COMM_EXP, OnResResetCommExp, eYlmConnectorType.GameSvr);
            IBaseProtocalSys protocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (protocalSys != null)
            {
                protocalSys.m_RoleLoginEventHandler -= OnRoleLogin;
            }
            m_ChatContentMgr.UnInitiate();
            m_ChatContentMgr.ClearChatContent(-1);
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        /// <summary>
        /// The content manager hooks the hero and the level-3 systems, which exist once the role
        /// has logged in.
        /// </summary>
        private void OnRoleLogin()
        {
            m_ChatContentMgr.Initiate();
        }

        #region tables
        private void _OnEmojiConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            // Both dictionaries are cleared and filled together, so they always hold the same
            // emoji codes.
            m_dicEmojiConf.Clear();
            m_dicEmojiInfo.Clear();
            ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                bralevan.ChatEmojiConf conf = listLoadedBinData[i] as bralevan.ChatEmojiConf;
                if (conf == null)
                {
                    continue;
                }
                ChatEmojiInfo info = new ChatEmojiInfo();
                info.strEmojiText = binStringTable.GetStringByID(conf.strEmojiText);
                info.iEmojiFrameNum = conf.iEmojiFrameNum;
                info.lstEmojiSequence = new List<Sprite>();
                // The frame count is limited by both the declared number and the array. With
                // iEmojiFrameNum 8 and 6 names, 6 frames are requested.
                for (int j = 0; j < conf.iEmojiFrameNum && j < conf.strEmojiSequence.Length; ++j)
                {
                    // The null slot is added before the request, so index j exists even if the
                    // sprite callback runs at once. A frame stays null until its sprite arrives,
                    // and stays null for good when there is no sprite manager.
                    info.lstEmojiSequence.Add(null);
                    if (spriteMgr != null)
                    {
                        spriteMgr.LoadSpriteAsync(binStringTable.GetStringByID(conf.strEmojiSequence[j]), _OnEmojiSpriteLoaded, new KeyValuePair<ChatEmojiInfo, int>(info, j));
                    }
                }
                // Rows with an empty code are not stored, though their sprites are still
                // requested. When a code repeats, the last row wins.
                if (!string.IsNullOrEmpty(info.strEmojiText))
                {
                    m_dicEmojiConf[info.strEmojiText] = conf;
                    m_dicEmojiInfo[info.strEmojiText] = info;
                }
            }
        }

        private void _OnEmojiSpriteLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            // customParam has to be the KeyValuePair passed with the request; any other object
            // makes this cast throw.
            KeyValuePair<ChatEmojiInfo, int> frame = (KeyValuePair<ChatEmojiInfo, int>)customParam;
            frame.Key.lstEmojiSequence[frame.Value] = sprite;
        }

        private void _OnLinkKeywordsLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_dicLinkKeywords.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                bralevan.ChatLinkKeywords conf = listLoadedBinData[i] as bralevan.ChatLinkKeywords;
                if (conf == null)
                {
                    continue;
                }
                List<string> lstKeywords = new List<string>();
                // The same double bound applies as for emoji frames.
                for (int j = 0; j < conf.iLinkKeywordsNum && j < conf.strLinkKeywords.Length; ++j)
                {
                    lstKeywords.Add(binStringTable.GetStringByID(conf.strLinkKeywords[j]));
                }
                // When a link type repeats, the last row replaces the earlier keywords.
                m_dicLinkKeywords[conf.iLinkType] = lstKeywords;
            }
        }

        private void _OnShowProvLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_dicRegionName.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                bralevan.ChatShowProv conf = listLoadedBinData[i] as bralevan.ChatShowProv;
                if (conf != null)
                {
                    // When a province number repeats, the last row's name wins.
                    m_dicRegionName[conf.iProvNum] = binStringTable.GetStringByID(conf.strProv);
                }
            }
        }

        private void _OnBeautyGiftLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_dicBeautyGift.Clear();
            // The string table is kept so that callers can resolve the string IDs in the gift
            // rows.
            m_BeautyStringTable = binStringTable;
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                BeautyGiftConf conf = listLoadedBinData[i] as BeautyGiftConf;
                if (conf == null)
                {
                    continue;
                }
                List<BeautyGiftConf> list;
                // Rows are grouped by ItemID in file order, and one item may have several rows.
                if (!m_dicBeautyGift.TryGetValue(conf.ItemID, out list))
                {
                    list = new List<BeautyGiftConf>();
                    m_dicBeautyGift.Add(conf.ItemID, list);
                }
                list.Add(conf);
            }
        }

        /// <summary>
        /// This returns the live dictionary, which a reload clears and refills in place.
        /// </summary>
        public Dictionary<string, bralevan.ChatEmojiConf> GetChatEmojiConf()
        {
            return m_dicEmojiConf;
        }

        public Dictionary<string, ChatEmojiInfo> GetChatEmojiInfo()
        {
            return m_dicEmojiInfo;
        }

        public ChatEmojiInfo GetChatEmojiInfo(string strEmojiCode)
        {
            ChatEmojiInfo info;
            return (strEmojiCode != null && m_dicEmojiInfo.TryGetValue(strEmojiCode, out info)) ? info : null;
        }

        public Dictionary<int, List<BeautyGiftConf>> GetBeautyTableData()
        {
            return m_dicBeautyGift;
        }

        public BinStringTable GetBeautyStringTable()
        {
            return m_BeautyStringTable;
        }

        /// <summary>
        /// An unknown link type or an out-of-range index gives an empty string.
        /// </summary>
        public string GetChatLinkKeywords(EnmChatContentLinkType eLinkType, int iIndex)
        {
            List<string> lstKeywords;
            if (m_dicLinkKeywords.TryGetValue((int)eLinkType, out lstKeywords) && iIndex >= 0 && iIndex < lstKeywords.Count)
            {
                return lstKeywords[iIndex];
            }
            return string.Empty;
        }
        #endregion

        #region receive
        private static int _Now()
        {
            return (int)TimeUtility.GetStampTime();
        }

        private void OnNotifySpeak(CSMsgResult result, CSPKG msg)
        {
            // While chat is being ignored, server speech is dropped and never stored.
            if (result != CSMsgResult.NoError || m_bIgnoreChatting)
            {
                return;
            }
            CSNotifySpeak notify = msg.stBody.stCSNotifySpeak;
            if (notify == null)
            {
                return;
            }
            // Only the hero's own messages update the stored address. The zero check keeps a zero
            // hero ID from matching messages without a speaker.
            if (notify.ullSpeakerRoleID != 0 && notify.ullSpeakerRoleID == ActorUtility.GetHeroRoleID() && notify.stIPAddress != null)
            {
                m_HeroIPAddr = notify.stIPAddress;
                // The region changes only when the player has set a province. Otherwise
                // m_iCurrRegion keeps its previous value.
                if (notify.stIPAddress.bPlayerSet == 1)
                {
                    m_iCurrRegion = notify.stIPAddress.stPlayerSetInfo.iSetProvince;
                }
            }
            ChatContentInfo kInfo = new ChatContentInfo();
            kInfo.InitiateInfo(notify, _Now());
            UpdateChatContentInfo(kInfo);
        }

        private void OnNotifyVoipSpeak(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || m_bIgnoreChatting)
            {
                return;
            }
            CSNotifyVoipSpeak notify = msg.stBody.stCSNotifyVoipSpeak;
            if (notify == null)
            {
                return;
            }
            ChatContentInfo kInfo = new ChatContentInfo();
            kInfo.InitiateInfo(notify, _Now());
            UpdateChatContentInfo(kInfo);
        }

        /// <summary>
        /// A refused speech is reported as the server's error code.
        /// </summary>
        private void OnResSpeak(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSResSpeak res = msg.stBody.stCSResSpeak;
            // A missing body or a result of zero counts as success and shows nothing.
            if (res != null && res.iResult != 0)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg((CSMsgResult)res.iResult);
            }
        }

        private void OnResUpdateCommExp(CSMsgResult result, CSPKG msg)
        {
            // A failure is not reported here; it is only passed on as false.
            m_ChatContentMgr.UpdateCommonInput(result == CSMsgResult.NoError);
        }

        private void OnResResetCommExp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            m_ChatContentMgr.ResetCommonInput(msg.stBody.stCSResResetCommExp);
        }

        /// <summary>
        /// Keeps the message in its channel, counts it as new, raises the private-chat event for a
        /// private message, and shows it in the open chat panel and, when its channel is shown
        /// there, on the main-screen chat.
        /// </summary>
        public void UpdateChatContentInfo(ChatContentInfo kInfo)
        {
            if (kInfo == null)
            {
                return;
            }
            // The message is stored and counted before any screen is told about it, so screens
            // that read the manager already see it.
            m_ChatContentMgr.AddOneChatContent(kInfo.Type, kInfo);
            m_ChatContentMgr.AddNewContentNum((EnmChatChannelType)kInfo.Type);
            // The private-chat event fires even when no UI system exists.
            if (kInfo.Type == (uint)EnmChatChannelType.eChatChannelType_Private && OnNotifyPrivateChatEvent != null)
            {
                OnNotifyPrivateChatEvent(kInfo);
            }
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }
            ChatPanelUI chatPanel = uiSys.GetUI<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            if (chatPanel != null)
            {
                chatPanel.UpdateChatPanelUI(kInfo.Type, kInfo);
            }
            ChatUI_Stable mainChat = uiSys.GetUI<ChatUI_Stable>(UIID.UIID_ChatUI);
            // The chat panel gets every message, but the main screen gets only messages from
            // channels the manager marks as shown.
            if (mainChat != null && m_ChatContentMgr.bShowChannelContent((EnmChatChannelType)kInfo.Type))
            {
                mainChat.UpdateChatContent(kInfo);
            }
        }

        /// <summary>
        /// Local text goes through the same path as server messages, so it is stored and counted as
        /// new too.
        /// </summary>
        public void ShowGameTextInChatArea(string strText, EnmChatChannelType eType)
        {
            ChatContentInfo kInfo = new ChatContentInfo();
            kInfo.InitiateInfo(strText, (uint)eType, _Now(), EnmChatSpeakType.eChatSpeakType_GameText);
            UpdateChatContentInfo(kInfo);
        }

        public void GenerateChatContent(string strContent)
        {
            ShowGameTextInChatArea(strContent, EnmChatChannelType.eChatChannelType_System);
        }

        public void ShowDebugOutput(string strDebugText)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            ChatUI_Stable mainChat = uiSys != null ? uiSys.GetUI<ChatUI_Stable>(UIID.UIID_ChatUI) : null;
            if (mainChat != null)
            {
                mainChat.UpdateDebugText(strDebugText);
            }
        }

        public void SendFriendOfflineNotifyMsg(ulong ullSpeakerRoleID, string strRoleName, byte bSpeakerFace)
        {
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // Without a text manager the notice is still added, with empty text.
            string strText = textMgr != null ? textMgr.GetGameText(ENMGameTextID.TEXTID_FRIEND_OFFLINE) : string.Empty;
            ChatContentInfo kInfo = new ChatContentInfo();
            kInfo.InitiateOfflineNotifyInfo(strText, (uint)EnmChatChannelType.eChatChannelType_Private, _Now(), EnmChatSpeakType.eChatSpeakType_FriendOfflineMsg, ullSpeakerRoleID, bSpeakerFace, strRoleName);
            UpdateChatContentInfo(kInfo);
        }

        /// <summary>
        /// This affects only server notifications. Local texts added through UpdateChatContentInfo
        /// still show.
        /// </summary>
        public void ForceIgnoreChatting(bool bIgnoreChatting)
        {
            m_bIgnoreChatting = bIgnoreChatting;
        }
        #endregion

        #region send
        public void SetConnectStatus(bool bStatus)
        {
            m_bConnected = bStatus;
        }

        /// <summary>
        /// The logout is sent at most once per connection, because the flag is cleared after
        /// sending.
        /// </summary>
        public void OnReqChatSvrLogout()
        {
            if (!m_bConnected)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CHATSVR_ROLE_LOGOUT_REQ, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            m_bConnected = false;
        }

        public bool FilterEmptyString(string strOriText)
        {
            // Text that is only whitespace counts as empty, so "  \t" returns true.
            return string.IsNullOrEmpty(strOriText) || strOriText.Trim().Length == 0;
        }

        /// <summary>
        /// Blank content sends nothing and is left out of the history. Otherwise the history is
        /// updated before the request goes out, whatever the server answers, and a null target name
        /// goes out as empty bytes.
        /// </summary>
        public void OnSendSpeak(uint dwType, uint dwColor, string strTargetName, string strContent, ulong ullTargetRoleID = 0)
        {
            if (FilterEmptyString(strContent))
            {
                return;
            }
            UpdateInputHistory(strContent);
            OnReqSpeak(dwType, dwColor, StringUtility.StringToUTF8Bytes(strTargetName ?? string.Empty), StringUtility.StringToUTF8Bytes(strContent), ullTargetRoleID);
        }

        /// <summary>
        /// dwType is the screen channel; the request carries the server's number for it.
        /// </summary>
        public void OnReqSpeak(uint dwType, uint dwColor, byte[] szTargetName, byte[] szContent, ulong ullTargetRoleID = 0)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SPEAK, 0u);
            CSReqSpeak req = msg.stBody.stCSReqSpeak;
            uint dwSvrType;
            // Channels without a mapping pass through unchanged. Screen channel 4 is sent as 5,
            // and screen channel 11 is sent as 11.
            req.dwType = s_dicUIToSvrChannel.TryGetValue(dwType, out dwSvrType) ? dwSvrType : dwType;
            req.dwColor = dwColor;
            req.szTargetName = szTargetName;
            req.szContent = szContent;
            req.ullTargetRoleID = ullTargetRoleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void OnReqGamePropsLink(ulong ullRoleID, int iBagID, int iSlotID, ulong ullItemGID)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHAT_ITEM_DETAIL, 0u);
            CSReqChatItemDetail req = msg.stBody.stCSReqChatItemDetail;
            req.ullTargetRoleID = ullRoleID;
            req.iBagType = iBagID;
            req.iSlot = iSlotID;
            req.ullItemGID = ullItemGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void ReqResetCommonInput()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_RESET_COMM_EXP, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// The edited lines wait in the content manager until the server answers.
        /// </summary>
        public void ReqUpdateCommonInput(List<ChatCommonInput> lstUpdateCommonInput)
        {
            // The cache is filled before sending, so the reply handlers find the lines already
            // waiting.
            m_ChatContentMgr.UpdateCommonInputCache(lstUpdateCommonInput);
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UPDATE_COMM_EXP, 0u);
            CSReqUpdateCommExp req = msg.stBody.stCSReqUpdateCommExp;
            // The count is capped at the message's slots, so extra lines are cached but not sent.
            // Each index is cut to a byte.
            req.bNum = (byte)Math.Min(lstUpdateCommonInput.Count, req.aszCommExp.Length);
            for (int i = 0; i < req.bNum; i++)
            {
                req.abIndex[i] = (byte)lstUpdateCommonInput[i].iIndex;
                StringUtility.StringToUTF8Bytes(lstUpdateCommonInput[i].strText, ref req.aszCommExp[i]);
            }
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void SendRefineHelpChat()
        {
            // The content is a JSON object holding LinkType, Text and Name, sent on the family
            // channel with no target.
            Dictionary<string, object> link = _NewLink(EnmChatContentLinkType.eChatContentLinkType_FamilyRefineHelp);
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            link[KEY_TEXT] = textMgr != null ? textMgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_REFINE_HELP) : string.Empty;
            link[KEY_NAME] = ActorUtility.GetHeroName();
            OnSendSpeak((uint)EnmChatChannelType.eChatChannelType_Family, 0, string.Empty, MiniJSON.Json.Serialize(link));
        }

        public void GenerateAndSendPosLink(EnmChatChannelType eType, string strPlayerName = "", ulong ullTargetRoleID = 0)
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = actorMgr != null ? actorMgr.GetHero() : null;
            if (hero == null)
            {
                return;
            }
            Vector3 pos = hero.gameObject.transform.position;
            Dictionary<string, object> link = _NewLink(EnmChatContentLinkType.eChatContentLinkType_Pos);
            link[KEY_COUNTRYID] = (int)ActorUtility.GetHeroCountryID();
            link[KEY_MAPID] = Singleton<SceneMgr>.Instance.GetCurrentSceneID();
            // Positions travel in hundredths as ints. x = 12.345 is sent as 1234, and
            // GeneratePosLinkText shows it as 12.
            link[KEY_POSX] = (int)(pos.x * 100);
            link[KEY_POSZ] = (int)(pos.z * 100);
            // Links built here always carry dungeon 0.
            link[KEY_DUNGEONID] = 0;
            OnSendSpeak((uint)eType, 0, strPlayerName, MiniJSON.Json.Serialize(link), ullTargetRoleID);
        }

        /// <summary>
        /// Nothing is sent to the server here; this only records the target and switches to the
        /// private channel.
        /// </summary>
        public void SendPrivateContent(string strName)
        {
            m_strPrivateTargetName = strName;
            SetCurChannel(EnmChatChannelType.eChatChannelType_Private);
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            ChatPanelUI chatPanel = uiSys != null ? uiSys.GetUI<ChatPanelUI>(UIID.UIID_ChatPanelUI) : null;
            if (chatPanel != null)
            {
                chatPanel.SetChannelToggle(EnmChatChannelType.eChatChannelType_Private);
            }
        }

        public void OnReqOpenUILink(string strUINameUID)
        {
            int iUIID;
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            // Text without a numeric UIID tag opens nothing. "<UIID=42>Shop" opens UI 42.
            if (uiSys != null && int.TryParse(_GetUIIDTag(strUINameUID), out iUIID))
            {
                uiSys.ReqLoadUI((UIID)iUIID);
            }
        }

        /// <summary>
        /// Opens the horn slot screen, where a horn item is chosen and its message written.
        /// </summary>
        public static void UseHornItem()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_ChatHornUI);
            }
        }
        #endregion

        #region channel and settings
        public ChatContentMgr GetChatContentMgr()
        {
            return m_ChatContentMgr;
        }

        public void SetCurChannel(EnmChatChannelType iChannel)
        {
            m_eCurChannel = iChannel;
        }

        public EnmChatChannelType GetCurChannel()
        {
            return m_eCurChannel;
        }

        public void SetAutoPlayVoice(EnmChatChannelType eType, bool bPlay)
        {
            m_ChatContentMgr.SetAutoPlayVoice(eType, bPlay);
        }

        public bool bAutoPlayVoice(EnmChatChannelType eType)
        {
            return m_ChatContentMgr.bAutoPlayVoice(eType);
        }

        public void UpdateInputHistory(string strText)
        {
            m_ChatContentMgr.SetNewInput(strText);
        }

        public int GetSilverNumWorldChannel()
        {
            return Singleton<DataConfSys>.Instance.GetIntData(DATACONF_WORLD_CHANNEL_SILVER);
        }

        public Color32 GetChannelColor(int type)
        {
            // Channels not listed here are shown in white.
            switch ((EnmChatChannelType)type)
            {
                case EnmChatChannelType.eChatChannelType_System:
                case EnmChatChannelType.eChatChannelType_GameLog:
                case EnmChatChannelType.eChatChannelType_Battle_System:
                    return new Color32(177, 75, 255, 255);
                case EnmChatChannelType.eChatChannelType_World:
                    return new Color32(255, 186, 0, 255);
                case EnmChatChannelType.eChatChannelType_Country:
                case EnmChatChannelType.eChatChannelType_Horn:
                    return new Color32(255, 255, 0, 255);
                case EnmChatChannelType.eChatChannelType_Family:
                case EnmChatChannelType.eChatChannelType_Ally:
                    return new Color32(198, 237, 255, 255);
                case EnmChatChannelType.eChatChannelType_Private:
                    return new Color32(255, 202, 198, 255);
                case EnmChatChannelType.eChatChannelType_Team:
                    return new Color32(255, 220, 142, 255);
                default:
                    return new Color32(255, 255, 255, 255);
            }
        }
        #endregion

        #region region
        public string GetRegionNameByIPAddrType(uint uiCountryID, uint uiProvinceID)
        {
            // A country equal to REGION_OTHER uses that ID's name. Otherwise the province ID is
            // used, so (5, 7) gives the name of region 7.
            return GetRegionNameByRegionID(uiCountryID == REGION_OTHER ? REGION_OTHER : (int)uiProvinceID);
        }

        public string GetHeroRegionNameByDefaultIPAddress()
        {
            return m_HeroIPAddr != null ? GetRegionNameByIPAddrType(m_HeroIPAddr.dwCountryID, m_HeroIPAddr.dwProvince) : string.Empty;
        }

        public bool IsShowChatRegion(int iFuncValue)
        {
            // Only bit 0 counts, so 3 gives true and 2 gives false.
            return (iFuncValue & 1) != 0;
        }

        public int GetCurrRegion()
        {
            // This stays 0 until a message from the hero carries a province the player set.
            return m_iCurrRegion;
        }

        public string GetCurrRegionName()
        {
            return GetRegionNameByRegionID(m_iCurrRegion);
        }

        public string GetRegionNameByRegionID(int iRegionID)
        {
            string strName;
            return m_dicRegionName.TryGetValue(iRegionID, out strName) ? strName : string.Empty;
        }
        #endregion

        #region text and links
        private static Dictionary<string, object> _NewLink(EnmChatContentLinkType eLinkType)
        {
            Dictionary<string, object> link = new Dictionary<string, object>();
            link[strLinkTypeKeywords] = (int)eLinkType;
            return link;
        }

        /// <summary>
        /// Empty content, or content that is not a JSON object, gives null. The getters below treat
        /// null as a missing key.
        /// </summary>
        private static Dictionary<string, object> _ParseLink(ChatContentInfo kInfo)
        {
            if (kInfo == null || string.IsNullOrEmpty(kInfo.Content))
            {
                return null;
            }
            return MiniJSON.Json.Deserialize(kInfo.Content) as Dictionary<string, object>;
        }

        /// <summary>
        /// A missing key or a null value gives an empty string, which _GetLong reads as 0.
        /// </summary>
        private static string _GetString(Dictionary<string, object> link, string strKey)
        {
            object value;
            return (link != null && link.TryGetValue(strKey, out value) && value != null) ? value.ToString() : string.Empty;
        }

        private static long _GetLong(Dictionary<string, object> link, string strKey)
        {
            long lValue;
            return long.TryParse(_GetString(link, strKey), out lValue) ? lValue : 0;
        }

        /// <summary>
        /// The number in a "&lt;UIID=n&gt;" tag, or empty.
        /// </summary>
        private static string _GetUIIDTag(string strText)
        {
            int iStart = strText != null ? strText.IndexOf("<UIID=") : -1;
            if (iStart < 0)
            {
                return string.Empty;
            }
            // Six is the length of "<UIID=". For "a<UIID=12>b" the result is "12", and without a
            // closing '>' it is empty.
            iStart += 6;
            int iEnd = strText.IndexOf('>', iStart);
            return iEnd < 0 ? string.Empty : strText.Substring(iStart, iEnd - iStart);
        }

        /// <summary>
        /// Everything from '&lt;' through the next '&gt;' is dropped, and tags do not nest. An
        /// unclosed '&lt;' drops the rest of the text, and a lone '&gt;' is dropped.
        /// "&lt;UIID=3&gt;Open bag" becomes "Open bag".
        /// </summary>
        private static string _StripTags(string strText)
        {
            StringBuilder sb = new StringBuilder(strText.Length);
            bool bInTag = false;
            foreach (char c in strText)
            {
                if (c == '<')
                {
                    bInTag = true;
                }
                else if (c == '>')
                {
                    bInTag = false;
                }
                else if (!bInTag)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// This gives the plain text: the raw content for plain types, stripped tags for open-UI
        /// links, formatted coordinates for positions, and the link's Text entry for everything
        /// else. kInfo must not be null.
        /// </summary>
        public string GenerateOriText(ChatContentInfo kInfo)
        {
            switch (kInfo.LinkType)
            {
                case EnmChatContentLinkType.eChatContentLinkType_None:
                case EnmChatContentLinkType.eChatContentLinkType_ParseInLua:
                case EnmChatContentLinkType.eChatMarryInvite:
                    return kInfo.Content;
                case EnmChatContentLinkType.eChatOpenOneUI:
                    return _StripTags(kInfo.Content);
                case EnmChatContentLinkType.eChatContentLinkType_Pos:
                    return GeneratePosLinkText(kInfo);
                default:
                    return _GetString(_ParseLink(kInfo), KEY_TEXT);
            }
        }

        public string GenerateRichText(ChatContentInfo kInfo)
        {
            switch (kInfo.LinkType)
            {
                case EnmChatContentLinkType.eChatContentLinkType_None:
                case EnmChatContentLinkType.eChatContentLinkType_ParseInLua:
                case EnmChatContentLinkType.eChatMarryInvite:
                    return kInfo.Content;
                case EnmChatContentLinkType.eChatOpenOneUI:
                    return GenerateOpenUILinkText(kInfo);
                default:
                    // All other link types are drawn in green around their plain text.
                    return "<color=#00963C>" + GenerateOriText(kInfo) + "</color>";
            }
        }

        public string GenerateOpenUILinkText(ChatContentInfo kInfo)
        {
            return "<color=#00963C>" + _StripTags(kInfo.Content) + "</color>";
        }

        public string GeneratePosLinkText(ChatContentInfo kInfo)
        {
            Dictionary<string, object> link = _ParseLink(kInfo);
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            string strMap = sceneMgr != null ? sceneMgr.GetSceneNameByMapID((int)_GetLong(link, KEY_MAPID)) : string.Empty;
            // Integer division drops the fraction, so 1234 is shown as 12 and -1234 as -12.
            return string.Format("[{0}({1},{2})]", strMap, _GetLong(link, KEY_POSX) / 100, _GetLong(link, KEY_POSZ) / 100);
        }

        public void GenerateTextBagLink(ChatContentInfo kInfo, ref int iBagID, ref int iSlotID, ref ulong ullItemGID)
        {
            Dictionary<string, object> link = _ParseLink(kInfo);
            iBagID = (int)_GetLong(link, KEY_BAGID);
            iSlotID = (int)_GetLong(link, KEY_SLOTID);
            // The GID travels as a string and is parsed as ulong, so values above long's range
            // survive. A failed parse leaves 0.
            ulong.TryParse(_GetString(link, KEY_ITEMGID), out ullItemGID);
        }

        public void GenerateTextTeamLink(ChatContentInfo kInfo, ref ulong ullRoleID)
        {
            ulong.TryParse(_GetString(_ParseLink(kInfo), KEY_ROLEID), out ullRoleID);
        }

        public void GenerateTextPosLink(ChatContentInfo kInfo, ref int iCountryID, ref int iMapID, ref int iPosX, ref int iPosZ, ref int iDungeonID)
        {
            Dictionary<string, object> link = _ParseLink(kInfo);
            iCountryID = (int)_GetLong(link, KEY_COUNTRYID);
            iMapID = (int)_GetLong(link, KEY_MAPID);
            iPosX = (int)_GetLong(link, KEY_POSX);
            iPosZ = (int)_GetLong(link, KEY_POSZ);
            iDungeonID = (int)_GetLong(link, KEY_DUNGEONID);
        }

        public void GenerateFamilyRefineHelpLink(ChatContentInfo kInfo, ref string strName)
        {
            strName = _GetString(_ParseLink(kInfo), KEY_NAME);
        }

        /// <summary>
        /// Remembers the item so that GeneratePropsLinkText can put it in the link sent.
        /// </summary>
        public void GeneratePropsLink(uint uID, int iBagID, int iSlotID, ulong ullItemGID, ref string strItemName, ref string strInputText)
        {
            m_uiPropsLinkID = uID;
            m_iPropsLinkBagID = iBagID;
            m_iPropsLinkSlotID = iSlotID;
            m_ullPropsLinkItemGID = ullItemGID;
            ClientGoodsBaseInfo info = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID(uID);
            strItemName = info != null ? info.ItemName : string.Empty;
            strInputText = "[" + strItemName + "]";
        }

        public string GeneratePropsLinkText(string strPreText, string strLinkText, string strLastText)
        {
            Dictionary<string, object> link = _NewLink(EnmChatContentLinkType.eChatContentLinkType_BagItem);
            link[KEY_TEXT] = strPreText + strLinkText + strLastText;
            // The role ID travels as a string for the same reason as the GID.
            link[KEY_ROLEID] = ActorUtility.GetHeroRoleID().ToString();
            link[KEY_BAGID] = m_iPropsLinkBagID;
            link[KEY_SLOTID] = m_iPropsLinkSlotID;
            link[KEY_ITEMGID] = m_ullPropsLinkItemGID.ToString();
            return MiniJSON.Json.Serialize(link);
        }

        /// <summary>
        /// Each emoji code found in the rich text becomes an image quad of iSize, in order of
        /// appearance, and its info is added to lstImageInfo; the plain text keeps the codes.
        /// </summary>
        public void ParseEmoji(ref string strOriText, ref string strRichText, int iSize, List<ChatEmojiInfo> lstImageInfo)
        {
            // With no emoji loaded, the text is left as it is and lstImageInfo gets nothing.
            if (string.IsNullOrEmpty(strRichText) || m_dicEmojiInfo.Count == 0)
            {
                return;
            }
            // With iSize 24 this gives "<quad size=24 width=1 />".
            string strQuad = string.Format("{0} size={1} width=1 />", strEmojiParseText, iSize);
            StringBuilder sb = new StringBuilder(strRichText.Length);
            int iIndex = 0;
            while (iIndex < strRichText.Length)
            {
                ChatEmojiInfo found = null;
                // The longest matching code wins at each position, compared ordinally and
                // case-sensitively. With codes "/a" and "/ab", the text "/abc" matches "/ab".
                foreach (KeyValuePair<string, ChatEmojiInfo> pair in m_dicEmojiInfo)
                {
                    if (string.CompareOrdinal(strRichText, iIndex, pair.Key, 0, pair.Key.Length) == 0 && (found == null || pair.Key.Length > found.strEmojiText.Length))
                    {
                        found = pair.Value;
                    }
                }
                if (found != null)
                {
                    sb.Append(strQuad);
                    if (lstImageInfo != null)
                    {
                        lstImageInfo.Add(found);
                    }
                    // Scanning resumes after the whole code, so codes never overlap.
                    iIndex += found.strEmojiText.Length;
                }
                else
                {
                    sb.Append(strRichText[iIndex]);
                    ++iIndex;
                }
            }
            strRichText = sb.ToString();
        }
        #endregion
    }
}
