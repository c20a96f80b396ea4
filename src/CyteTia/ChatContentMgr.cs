using DG.Tweening;
using net;
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class ChatContentMgr
    {
        private readonly int MAX_CONTENTSIZE_INPUT_HISTORY = 9;
        private Dictionary<uint, List<ChatContentInfo>> m_DicChatContent = new Dictionary<uint, List<ChatContentInfo>>();
        private Dictionary<EnmChatChannelType, bool> m_DicMainUIShowChannel = new Dictionary<EnmChatChannelType, bool>();
        private int iLatestChatContentNum = 3;
        private List<ChatContentInfo> m_lstLatestChatContent = new List<ChatContentInfo>();

        private Dictionary<EnmChatChannelType, int> m_DicNewContent = new Dictionary<EnmChatChannelType, int>();

        private List<string> m_lstInputHistory = new List<string>();
        private List<string> m_lstCommonInput = new List<string>();

        private List<ChatCommonInput> m_lstCacheUpdateCommonInput = new List<ChatCommonInput>();

        //聊天设置
        private List<ClientSettingNode> m_kSettingNode = new List<ClientSettingNode>();

        private Dictionary<EnmChatChannelType, bool> m_DicAutoPlayVoiceChannel = new Dictionary<EnmChatChannelType, bool>();
        private bool bAutoTranslateInWifi = true;
        private bool bAutoPlayInWifi = true;
        private bool bWorldChannelSpeakRemind = true;
        public static readonly string InputHistoryKey = "InputHistory{0}";
        //数据显示
        public static readonly int MAX_CONTENTSIZE_PERCHANNEL_SHOW = 30;
        public static readonly int MAX_CONTENTSIZE_HORNCHANNEL = 10;

        public List<ChatContentInfo> lstLatestChatContent{ get { return m_lstLatestChatContent; } }

        public Dictionary<EnmChatChannelType, int> DicNewContent { get { return m_DicNewContent; } }
        
        public List<string>  lstInputHistory { get { return m_lstInputHistory; } }
      
        public List<string> lstCommonInput { get { return m_lstCommonInput; } }
        public bool AutoTranslateInWifi
        {
            get
            {
                return bAutoTranslateInWifi;
            }
            set
            {
                bAutoTranslateInWifi = value;
            }
        }
        public bool AutoPlayInWifi
        {
            get
            {
                return bAutoPlayInWifi;
            }
            set
            {
                bAutoPlayInWifi = value;
            }
        }
        public bool WorldChannelSpeakRemind
        {
            get
            {
                return bWorldChannelSpeakRemind;
            }
            set
            {
                bWorldChannelSpeakRemind = value;
            }
        }

        /// <summary>
        /// This resets the main-screen visibility defaults. Combined, horn, beauty and
        /// battle-system channels start hidden, and the rest start shown. The auto-play voice table
        /// also starts empty.
        /// </summary>
        public void InitiateMainUIShowChannel()
        {
            m_DicMainUIShowChannel = new Dictionary<EnmChatChannelType, bool>();
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Zonghe, false);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_World, true);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Country, true);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Family, true);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Team, true);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Near, true);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Horn, false);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Beauty, false);
            m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Battle_System, false);
            m_DicAutoPlayVoiceChannel = new Dictionary<EnmChatChannelType, bool>();
        }

        /// <summary>
        /// These ids and values match the settings handled in miscSetting_onClientSettingChanged,
        /// and each starts with a value of 1.
        /// </summary>
        public void InitiateSettingNode()
        {
            m_kSettingNode = new List<ClientSettingNode>();
            ClientSettingNode kSettingNode = new ClientSettingNode();
            kSettingNode.iFuncID = 35;
            kSettingNode.iFuncValue = 1;
            m_kSettingNode.Add(kSettingNode);

            kSettingNode = new ClientSettingNode();
            kSettingNode.iFuncID = 36;
            kSettingNode.iFuncValue = 1;
            m_kSettingNode.Add(kSettingNode);

            kSettingNode = new ClientSettingNode();
            kSettingNode.iFuncID = 37;
            kSettingNode.iFuncValue = 1;
            m_kSettingNode.Add(kSettingNode);

            kSettingNode = new ClientSettingNode();
            kSettingNode.iFuncID = 38;
            kSettingNode.iFuncValue = 1;
            m_kSettingNode.Add(kSettingNode);

            kSettingNode = new ClientSettingNode();
            kSettingNode.iFuncID = 39;
            kSettingNode.iFuncValue = 1;
            m_kSettingNode.Add(kSettingNode);

        }

        /// <summary>
        /// Every channel from 0 up to Count gets an unread counter of 0, so that AddNewContentNum
        /// finds the key.
        /// </summary>
        public void InitiateNewContent()
        {
            if (m_DicNewContent == null)
            {
                m_DicNewContent = new Dictionary<EnmChatChannelType, int>();
            }
            m_DicNewContent.Clear();
            for (int i = 0; i < (int)EnmChatChannelType.eChatChannelType_Count; ++i)
            {
                m_DicNewContent.Add((EnmChatChannelType)i, 0);
            }
            
        }

        /// <summary>
        /// This loads at most 9 saved entries from keys numbered 0 to 8 and skips missing keys, so
        /// gaps in storage close up in the list.
        /// </summary>
        public void InitInputHistory()
        {
            if (m_lstInputHistory == null)
            {
                m_lstInputHistory = new List<string>();
            }
            m_lstInputHistory.Clear();
            for (int i = 0; i < MAX_CONTENTSIZE_INPUT_HISTORY; ++i)
            {
                string kLunaKey = string.Format(InputHistoryKey, i.ToString());
                if (LocalSettings.Instance.HasKey(kLunaKey))
                {
                    string strValue = LocalSettings.Instance.GetString(kLunaKey, string.Empty);
                    m_lstInputHistory.Add(strValue);
                }
            }
        }
        /// <summary>
        /// The history is a rolling window of 9. The 10th input drops the oldest. Duplicates are
        /// kept as they are.
        /// </summary>
        public void SetNewInput(string strText)
        {
            if (m_lstInputHistory != null)
            {
                if (m_lstInputHistory.Count < MAX_CONTENTSIZE_INPUT_HISTORY)
                {
                    m_lstInputHistory.Add(strText);
                }
                else 
                {
                    m_lstInputHistory.RemoveAt(0);
                    m_lstInputHistory.Add(strText);
                }
            }
        }
        /// <summary>
        /// Each entry is written under its current index. Keys beyond the current count are left
        /// untouched.
        /// </summary>
        public void SaveInputHistory()
        {
            if (m_lstInputHistory != null)
            {
                for (int i = 0; i < m_lstInputHistory.Count; ++i)
                {
                    string kLunaKey = string.Format(InputHistoryKey, i.ToString());
                    LocalSettings.Instance.SetString(kLunaKey,m_lstInputHistory[i]);
                }
            }
        }
        public List<string> GetInputHistory()
        {
            return m_lstInputHistory;
        }

        /// <summary>
        /// The update is copied entry by entry into a pending cache. UpdateCommonInput applies it
        /// once the result is known. A null argument just empties the cache.
        /// </summary>
        public void UpdateCommonInputCache(List<ChatCommonInput> lstUpdateCommonInput)
        {
            if (m_lstCacheUpdateCommonInput != null)
            {
                m_lstCacheUpdateCommonInput.Clear();
                if (lstUpdateCommonInput != null)
                {
                    for (int i = 0; i < lstUpdateCommonInput.Count; ++i)
                    {
                        ChatCommonInput kChatCommonInput = new ChatCommonInput();
                        ChatCommonInput kCommonInputCache = lstUpdateCommonInput[i];
                        kChatCommonInput.iIndex = kCommonInputCache.iIndex;
                        kChatCommonInput.strText = lstUpdateCommonInput[i].strText;
                        m_lstCacheUpdateCommonInput.Add(kChatCommonInput);
                    }
                }
            }
        }
        /// <summary>
        /// On success, each cached entry replaces the phrase at its index, and indexes past the end
        /// are skipped. The panel is then refreshed. The cache is cleared whether or not the update
        /// succeeded.
        /// </summary>
        public void UpdateCommonInput(bool bSuccess)
        {
            if (bSuccess)
            {
                if (m_lstCacheUpdateCommonInput != null && m_lstCommonInput != null)
                {
                    for (int i = 0; i < m_lstCacheUpdateCommonInput.Count; ++i)
                    {
                        if (m_lstCommonInput.Count > m_lstCacheUpdateCommonInput[i].iIndex)
                        {
                            m_lstCommonInput[m_lstCacheUpdateCommonInput[i].iIndex] = m_lstCacheUpdateCommonInput[i].strText;
                        }
                    }
                }
                IUISys pair_UISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (pair_UISys != null)
                {
                    ChatLinkPanel kChatLinkPanel = pair_UISys.GetUI<ChatLinkPanel>(UIID.UIID_ChatLinkPanel);
                    if (kChatLinkPanel != null)
                    {
                        CommonInputPanel kCommonInputPanel = kChatLinkPanel.m_kCommonInputPanel;
                        if (kCommonInputPanel != null)
                        {
                            kCommonInputPanel.UpdateCommonInput(m_lstCacheUpdateCommonInput);
                        }
                    }
                }
            }
            if (m_lstCacheUpdateCommonInput != null)
            {
                m_lstCacheUpdateCommonInput.Clear();
            }
        }

        /// <summary>
        /// The server list fully replaces the phrases, and any pending update is dropped. A null
        /// response leaves the list empty, and the panel is still refreshed.
        /// </summary>
        public void ResetCommonInput(CSResResetCommExp kCSResResetCommExp)
        {
            if (m_lstCacheUpdateCommonInput != null)
            {
                m_lstCacheUpdateCommonInput.Clear();
            }
            if (m_lstCommonInput == null)
            {
                m_lstCommonInput = new List<string>();
            }
            m_lstCommonInput.Clear();
            if (kCSResResetCommExp != null)
            {
                // bNum sets how many entries of aszCommExp are read.
                for (int i = 0; i < kCSResResetCommExp.bNum; ++i)
                {
                    m_lstCommonInput.Add(StringUtility.UTF8BytesToString(ref kCSResResetCommExp.aszCommExp[i]));
                }
            }
            IUISys pair_UISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (pair_UISys != null)
            {
                ChatLinkPanel kChatLinkPanel = pair_UISys.GetUI<ChatLinkPanel>(UIID.UIID_ChatLinkPanel);
                if (kChatLinkPanel != null)
                {
                    CommonInputPanel kCommonInputPanel = kChatLinkPanel.m_kCommonInputPanel;
                    if (kCommonInputPanel != null)
                    {
                        kCommonInputPanel.ResetCommonInput(m_lstCommonInput);
                    }
                }
            }
        }

        /// <summary>
        /// The unread counter stops at 30, the number of messages a channel keeps. A channel
        /// without a counter starts at 1.
        /// </summary>
        public void AddNewContentNum(EnmChatChannelType eType)
        {
            if (m_DicNewContent != null)
            {
                if (m_DicNewContent.ContainsKey(eType))
                {
                    if (m_DicNewContent[eType] < MAX_CONTENTSIZE_PERCHANNEL_SHOW)
                    {
                        m_DicNewContent[eType]++;
                    }
                }
                else
                {
                    m_DicNewContent.Add(eType,1);
                }                
            }
        }
        /// <summary>
        /// Order matters here. Stored history is cleared and the default tables are rebuilt before
        /// handlers are registered, so an incoming event always finds the tables in place.
        /// </summary>
        public void Initiate()
        {
            ClearChatContent(-1);
            InitiateMainUIShowChannel();
            InitiateNewContent();
            InitiateSettingNode();
            InitInputHistory();
            Singleton<MiscSettingSys>.Instance.OnClientSettingChanged.RegisterHandler(miscSetting_onClientSettingChanged);

            ILuckyMoneySys kLuckyMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
            if (kLuckyMoneySys != null)
            {
                // Removing the handler before adding it means that calling Initiate more than once
                // still leaves a single subscription.
                kLuckyMoneySys.ResNewBonus -= OnNewBonusEvent;
                kLuckyMoneySys.ResNewBonus += OnNewBonusEvent;
            }
            if (Singleton<ZBGiftManager>.Instance != null)
            {
                Singleton<ZBGiftManager>.Instance.ResZhuBoGiftEvent -= OnBeautyGiftEvent;
                Singleton<ZBGiftManager>.Instance.ResZhuBoGiftEvent += OnBeautyGiftEvent;
            }
            
            IActorManager kActorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (kActorManager != null)
            {
                SceneActor kMainActor = kActorManager.GetHero();
                if (kMainActor!=null)
                {
                    // The handler attaches to the hero that exists at this moment. If there is no
                    // hero yet, match-state changes will not clear chat.
                    kMainActor.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroByteAttr);
                }
            }

            Singleton<WarBattleSystem>.Instance.OnLeaveQunYingMapEvent.RegisterHandler(OnLeaveQunYingMap);
        }
        /// <summary>
        /// This detaches the handlers added in Initiate, except the client-setting and gift
        /// handlers.
        /// </summary>
        public void UnInitiate()
        {
            ILuckyMoneySys kLuckyMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
            if (kLuckyMoneySys != null)
            {
                kLuckyMoneySys.ResNewBonus -= OnNewBonusEvent;
            }
            IActorManager kActorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (kActorManager != null)
            {
                SceneActor kMainActor = kActorManager.GetHero();
                if (kMainActor != null)
                {
                    kMainActor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroByteAttr);
                }
            }
            Singleton<WarBattleSystem>.Instance.OnLeaveQunYingMapEvent.UnregisterHandler(OnLeaveQunYingMap);
        }

        void OnLeaveQunYingMap()
        {
            ClearQunyingChatRecord();
        }
        void OnBeautyGiftEvent(CSNotifyBeautyGift gift)
        {
            ChatContentInfo kChatContentInfo = new ChatContentInfo();
            kChatContentInfo.InitiateInfo(gift);
            // Only gift notices that resolve to the beauty channel are forwarded.
            if (kChatContentInfo.Type == (uint)EnmChatChannelType.eChatChannelType_Beauty)
            {
                IChatSys pair_ChartSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                if (pair_ChartSys != null)
                {
                    pair_ChartSys.UpdateChatContentInfo(kChatContentInfo);
                }
            }
        }
        void OnNewBonusEvent(CSNotifyNewBonus kCSNotifyNewBonus)
        {
            ChatContentInfo kChatContentInfo = new ChatContentInfo();
            kChatContentInfo.InitiateInfo(kCSNotifyNewBonus);
            // A bonus notice for the guild-member channel is dropped. Every other channel is
            // forwarded to the chat system.
            if (kChatContentInfo.Type != (uint)EnmChatChannelType.eChatChannelType_GuildMember)
            {
                IChatSys pair_ChartSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                if (pair_ChartSys != null)
                {
                    pair_ChartSys.UpdateChatContentInfo(kChatContentInfo);
                }
            }
        }

        /// <summary>
        /// Setting ids map to main-screen channels this way: 35 is world, 36 is country, 37 is
        /// team, 38 is family and 39 is near. Only a value of exactly 1 shows the channel, and any
        /// other value hides it. Other ids are ignored.
        /// </summary>
        void miscSetting_onClientSettingChanged(int funcId, int oldValue, int newValue)
        {
            bool bValue = false;
            bool bShow = (newValue == 1) ? true : false;
            switch (funcId)
            {
                case 35:
                    if (m_DicMainUIShowChannel.TryGetValue(EnmChatChannelType.eChatChannelType_World, out bValue))
                    {
                        m_DicMainUIShowChannel[EnmChatChannelType.eChatChannelType_World] = bShow;
                    }
                    else
                    {
                        m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_World, bShow);
                    }
                    break;
                case 36:
                    if (m_DicMainUIShowChannel.TryGetValue(EnmChatChannelType.eChatChannelType_Country, out bValue))
                    {
                        m_DicMainUIShowChannel[EnmChatChannelType.eChatChannelType_Country] = bShow;
                    }
                    else
                    {
                        m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Country, bShow);
                    }
                    break;
                case 38:
                    if (m_DicMainUIShowChannel.TryGetValue(EnmChatChannelType.eChatChannelType_Family, out bValue))
                    {
                        m_DicMainUIShowChannel[EnmChatChannelType.eChatChannelType_Family] = bShow;
                    }
                    else
                    {
                        m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Family, bShow);
                    }
                    break;
                case 37:
                    if (m_DicMainUIShowChannel.TryGetValue(EnmChatChannelType.eChatChannelType_Team, out bValue))
                    {
                        m_DicMainUIShowChannel[EnmChatChannelType.eChatChannelType_Team] = bShow;
                    }
                    else
                    {
                        m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Team, bShow);
                    }
                    break;
                case 39:
                    if (m_DicMainUIShowChannel.TryGetValue(EnmChatChannelType.eChatChannelType_Near, out bValue))
                    {
                        m_DicMainUIShowChannel[EnmChatChannelType.eChatChannelType_Near] = bShow;
                    }
                    else
                    {
                        m_DicMainUIShowChannel.Add(EnmChatChannelType.eChatChannelType_Near, bShow);
                    }
                    break;
            }
           
        }

        void OnModifyHeroByteAttr(int iAttrType, byte iOldValue, byte iNewValue)
        {
            // Only the match-state attribute is handled here. Changes to other byte attributes are
            // ignored.
            if (iAttrType == (int)ACTOR_ATTRIBUTE.ENMA_BitFlag_MatchState)
            {
                // Clearing happens only when the match flag flips between 0 and 1 in either
                // direction. Other byte values, or a write that leaves the value unchanged, keep
                // the history.
                if (iNewValue == 1 && iOldValue == 0 || iNewValue == 0 && iOldValue == 1)
                {
                    // These are raw channel keys, cleared when a match begins or ends.
                    ClearChatContent(2);
                    ClearChatContent(6);
                    ClearChatContent(13);
                }
            }
        }

        /// <summary>
        /// Called when the player leaves the battle map, so the force, map and camp battle channels
        /// start empty next time.
        /// </summary>
        void ClearQunyingChatRecord()
        {
            ClearChatContent((int)EnmChatChannelType.eChatChannelType_BattleForce);
            ClearChatContent((int)EnmChatChannelType.eChatChannelType_BattleMap);
            ClearChatContent((int)EnmChatChannelType.eChatChannelType_BattleCamp);
        }
        /// <summary>
        /// Passing -1 empties every channel list but keeps the keys, so later messages go into the
        /// existing lists. Any other value empties only that channel, and an unknown key does
        /// nothing.
        /// </summary>
        public void ClearChatContent(int dwType)
        {
            if (dwType == -1)
            {
                // The keys are copied first because the dictionary is read while its lists are
                // cleared.
                List<uint> lstKey = new List<uint>(m_DicChatContent.Keys);
                for (int i=0;i<lstKey.Count;++i)
                {
                    m_DicChatContent[lstKey[i]].Clear();
                }
            }
            else
            {
                if (m_DicChatContent.ContainsKey((uint)dwType))
                {
                    m_DicChatContent[(uint)dwType].Clear();
                }
            }
        }

        /// <summary>
        /// A null kInfo is ignored completely and touches neither the recent list nor any channel
        /// list.
        /// </summary>
        public void AddOneChatContent(uint dwType, ChatContentInfo kInfo)
        {
            if (kInfo != null)
            {
                //最近聊天部分的添加数据
                if (m_lstLatestChatContent == null)
                {
                    m_lstLatestChatContent = new List<ChatContentInfo>();
                }
                // The recent list keeps only the last iLatestChatContentNum messages (3). A fourth
                // message pushes out the oldest, whatever channel it came from.
                if (m_lstLatestChatContent.Count >= iLatestChatContentNum)
                {
                    m_lstLatestChatContent.RemoveAt(0);
                    m_lstLatestChatContent.Add(kInfo);
                }
                else 
                { 
                    m_lstLatestChatContent.Add(kInfo); 
                }
               
                // This loop visits at most two keys: the combined channel and dwType itself. When
                // dwType is the combined channel, the message is added once, not twice.
                for (uint i = 0; i < (uint)EnmChatChannelType.eChatChannelType_Count; ++i)
                {
                    if (i != (uint)EnmChatChannelType.eChatChannelType_Zonghe && i != dwType)
                    {
                        continue;
                    }
                    // The combined channel copies every message except those from the beauty,
                    // battle and map channels and the channel keys 11 and 13, so those stay only
                    // in their own list.
                    if (i == (uint)EnmChatChannelType.eChatChannelType_Zonghe
                        && (dwType == (uint)EnmChatChannelType.eChatChannelType_Beauty
                        || dwType == 11u
                        || dwType == 13u
                        || dwType == (uint)EnmChatChannelType.eChatChannelType_BattleMap
                        || dwType == (uint)EnmChatChannelType.eChatChannelType_BattleForce
                        || dwType == (uint)EnmChatChannelType.eChatChannelType_BattleCamp))
                    {
                        continue;
                    }
                    // A channel's list is created on its first message, so GetChatContent returns
                    // null for a channel that has never received one.
                    if (m_DicChatContent.ContainsKey(i))
                    {
                        int iMaxContentSize = MAX_CONTENTSIZE_PERCHANNEL_SHOW;
                        if (i == (uint)EnmChatChannelType.eChatChannelType_Horn)
                        {
                            iMaxContentSize = MAX_CONTENTSIZE_HORNCHANNEL;
                        }
                        // Each channel works as a rolling window. Once full, the oldest message is
                        // dropped before the new one is added. The horn channel keeps 10 messages
                        // and all others keep 30, so the 31st message on a normal channel evicts
                        // the 1st.
                        if (m_DicChatContent[i].Count >= iMaxContentSize)
                        {
                            m_DicChatContent[i].RemoveAt(0);
                            m_DicChatContent[i].Add(kInfo);
                        }
                        else
                        {
                            m_DicChatContent[i].Add(kInfo);
                        }
                    }
                    else
                    {
                        List<ChatContentInfo> lstChatContentInfo = new List<ChatContentInfo>();
                        lstChatContentInfo.Add(kInfo);
                        m_DicChatContent.Add(i, lstChatContentInfo);
                    }
                }
            }
        }
        public List<ChatContentInfo> GetChatContent(uint dwType)
        {
            if (m_DicChatContent.ContainsKey(dwType))
            {
                return m_DicChatContent[dwType];
            }
            return null;
        }

        public void SetShowChannelContent(EnmChatChannelType eType, bool bShow)
        {
            if (m_DicMainUIShowChannel.ContainsKey(eType))
            {
                m_DicMainUIShowChannel[eType] = bShow;
            }
            else
            {
                m_DicMainUIShowChannel.Add(eType, bShow);
            }
        }

        /// <summary>
        /// A channel missing from the table counts as shown.
        /// </summary>
        public bool bShowChannelContent(EnmChatChannelType eType)
        {
            bool bShow = true;
            if (m_DicMainUIShowChannel.ContainsKey(eType))
            {
                bShow = m_DicMainUIShowChannel[eType];
            }
            return bShow;
        }


        /// <summary>
        /// Only channels already in the table can change. Because the table starts empty, this has
        /// no effect until an entry is added.
        /// </summary>
        public void SetAutoPlayVoice(EnmChatChannelType eType, bool bPlay)
        {
            if (m_DicAutoPlayVoiceChannel.ContainsKey(eType))
            {
                m_DicAutoPlayVoiceChannel[eType] = bPlay;
            }
        }

        /// <summary>
        /// A channel missing from the table never auto-plays.
        /// </summary>
        public bool bAutoPlayVoice(EnmChatChannelType eType)
        {
            bool bPlay = false;
            if (m_DicAutoPlayVoiceChannel.ContainsKey(eType))
            {
                bPlay = m_DicAutoPlayVoiceChannel[eType];
            }
            return bPlay;
        }
        public List<ClientSettingNode> GetSetttingNode()
        {
            return m_kSettingNode;
        }

        /// <summary>
        /// This throws if the channel has no list yet or the index is out of range.
        /// </summary>
        private ChatContentInfo GetOneChatContent(uint dwType, int iIndex)
        {
            return m_DicChatContent[dwType][iIndex];
        }
    }


    public class ChatPara
    {
        public EnmOpenChatUIType enmOpenChatUIType;

        public ulong ullRoleID;
        public string strPlayerName = string.Empty;
        public int iLevel;
        public string strLeaderName=string.Empty;
        public int iCurNum;
        public int iTotalNum;
        public string strActivity=string.Empty;

        public string strQuestion;
        public string[] strAnswer;

    }


    /// <summary>
    /// 表情信息
    /// </summary>
    public class ChatEmojiInfo
    {
        public string strEmojiText;//表情编码
        public int iEmojiFrameNum;//一套表情几个表情帧
        public List<Sprite> lstEmojiSequence;//表情帧图片序列
    }
}
