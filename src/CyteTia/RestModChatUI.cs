/*
 * Runs a Unity chat panel. Channel toggles pick a channel, and each handler then empties the
 * visible list, rebuilds it from the chat system's stored entries for that channel, shows either
 * the input row or a notice, records the channel with the chat system, and scrolls to the bottom.
 * Rows are pooled GameObjects kept in one list: an inactive clone whose name matches the wanted
 * template is reused, and otherwise a new one is instantiated; removing a row reparents it under
 * the content panel and deactivates it. Typed text is sent through OnClickSend. Voice uses a
 * press-and-hold button whose down, up and exit handlers share flags and timers with Update, which
 * polls uploads, forces a release two seconds after the pointer leaves, and ends a recording after
 * ten seconds held.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Many public references are used without null checks. SetChannelToggle touches all ten
    /// toggles, the channel handlers touch the placeholder, input group, notice and key-voice
    /// objects, and the pool reads the row templates. All of these must therefore be assigned on
    /// the component.
    /// </summary>
    public class RestModChatUI : MonoBehaviour
    {
        public GameObject ToggleGroup;
        public GameObject ToggleTextGroup;
        public Toggle ZongheToggle;
        public Toggle SystemToggle;
        public Toggle WorldToggle;
        public Toggle CountryToggle;
        public Toggle FamilyToggle;
        public Toggle TeamToggle;
        public Toggle NearToggle;
        public Toggle AllyToggle;
        public Toggle BeautyToggle;
        public Toggle GameLog;

        public InputField     m_inputField;
        public GameObject     m_inputFieldPlaceholder;
        public GameObject     m_inputGroup;
        public GameObject     m_NotifyText;
        public GameObject m_KeyVoice;
        public GameObject m_SpeakBtn;
        public GameObject     m_SendBtn;
        public Sprite m_spriteKey;
        public Sprite m_spriteVoice;

        public GameObject m_GoContentPanel;
        public GameObject m_GoContentList;
        public GameObject m_InstanceTextContent;
        public GameObject m_InstanceHeroTextContent;
        public GameObject m_InstanceVoipContent;
        public GameObject m_InstanceHeroVoipContent;
        public GameObject m_InstanceGameLogContent;
        public GameObject m_MicrophoneTips;
        public GameObject m_MicrophoneCancelTips;
        /// <summary>
        /// The channel whose rows are shown. UpdateChatUIItem filters incoming entries against it
        /// and ShowOrHideInputField reads it, so every toggle handler assigns it before calling
        /// either of them.
        /// </summary>
        private EnmChatChannelType m_CurChannel;
        /// <summary>
        /// Holds every row clone ever instantiated, text, voice and game-log alike. Active entries
        /// are rows in the list and inactive ones are free for reuse; the list only grows.
        /// </summary>
        private List<GameObject> m_lstChatContentPool = new List<GameObject>();
        /// <summary>
        /// Indexed by casting a channel enum value to int, so every channel value used with it must
        /// be below 17. Slots that SetChannelName does not fill stay null.
        /// </summary>
        private string[] m_ChannelName;
        private IVoiceSystem m_VoiceSystem;
        /// <summary>
        /// Static, so all instances share it; each Awake writes the same path under
        /// Application.persistentDataPath. Recording start, stop and upload polling all use it.
        /// </summary>
        private static string m_strRecordFilePath;
        /// <summary>
        /// A 48-byte buffer allocated once and handed to StopRecord on every release.
        /// </summary>
        private byte[] m_szVoiceTargetName = new byte[48];
        private ulong    m_ullTargetRoleID = 0; // 语音发送对象--玩家角色ID，当消息频道是 私聊（0x10） 时有效

        // 语音按钮按下并松开之前是否已经触发离开消息（主要用于离开按钮区域时，强制触发松开语音按钮消息，为了方便视频代码中加一个bool变量）
        private bool m_bTriggerPointerUp = false;
        // 是否离开过语音消息按钮区域（离开按钮区域时，需要做一些动画操作）
        private bool m_bTriggerPointerExit = false;
        // 离开语音消息按钮区域后，2秒自动触发语音发送操作
        private float m_fForceTriggerPointerUpTimer = 0.0f;
        // 无法连接到语音服务器（离线版录音）, 用来记录开始录音的时间
        private float m_fOfflineVoiceStartRecordTimer = 0.0f;
        // 点击语音消息按钮后，标记该按钮已经按下
        private bool m_bMicrophoneButtonPointerDown = false;
        // 离线版录音是否时间已经达到 10 秒
        private bool m_bOfflineVoiceRecordOvertime = false;
        // 默认发送 阵营（7）语音
        private uint m_uCurrentVoiceChannel = 7u;

        /// <summary>
        /// The setter only stores the value. Unlike the toggle handlers, it neither rebuilds the
        /// list nor tells the chat system about the change.
        /// </summary>
        public EnmChatChannelType CurChannel
        {
            get { return m_CurChannel; }
            set { m_CurChannel = value; }
        }

        void Awake()
        {
            // Must be allocated before SetChannelName writes into it.
            m_ChannelName = new string[17];
            SetChannelName();
            m_strRecordFilePath = Application.persistentDataPath + "/ylm_record.sound";
        }

        void OnEnable()
        {
            // Both services are needed for the block below; if either is missing, the placeholder,
            // toggles and scroll position are left as they were.
            IChatSys chatsys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            IGameTextManager gametext = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (chatsys != null && gametext != null)
            {
                if (m_inputFieldPlaceholder != null)
                {
                    // The silver count is stored as custom string data under key 1 before the
                    // world-notify text is fetched and placed in the placeholder.
                    int silver = chatsys.GetSilverNumWorldChannel();
                    gametext.SetCustomStringData(1, silver.ToString());
                    string inputstring = gametext.GetGameText(ENMGameTextID.TEXTID_CHAT_WORLD_NOTIFY);
                    Text inputstext = m_inputFieldPlaceholder.GetComponent<Text>();
                    if (inputstext != null)
                    {
                        inputstext.text = inputstring;
                    }
                }

                // Restores the channel last stored through SetCurChannel, so reopening the panel
                // selects the same tab.
                EnmChatChannelType eChannelType = chatsys.GetCurChannel();
                SetChannelToggle(eChannelType);

                // 滑动窗口到底部显示
                ScrollCurChanelToButtom();
            }

            // Fetched on every enable, even when the chat services are missing. It may be null,
            // and the voice handlers check for that before each call.
            m_VoiceSystem = GameKernel.Get(EServiceType.VoiceSystem) as IVoiceSystem;
        }

        /// <summary>
        /// Fills nine of the seventeen slots.
        /// </summary>
        private void SetChannelName()
        {
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Zonghe] = "[綜]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_System] = "[系]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_World] = "[世]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Country] = "[國]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Family] = "[家]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Team] = "[隊]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Near] = "[近]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Ally] = "[私]";
            m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Beauty] = "[號]";
        }

        public void SetChannelToggle(EnmChatChannelType eType)
        {
            // All ten toggles are switched off first so that at most one ends up on.
            ZongheToggle.isOn = false;
            SystemToggle.isOn = false;
            WorldToggle.isOn = false;
            CountryToggle.isOn = false;
            FamilyToggle.isOn = false;
            TeamToggle.isOn = false;
            NearToggle.isOn = false;
            AllyToggle.isOn = false;
            BeautyToggle.isOn = false;
            GameLog.isOn = false;

            // A channel value with no case here leaves every toggle off.
            switch (eType)
            {
                case EnmChatChannelType.eChatChannelType_Zonghe:
                    ZongheToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_System:
                    SystemToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_World:
                    WorldToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Country:
                    CountryToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Family:
                    FamilyToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Team:
                    TeamToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Near:
                    NearToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Ally:
                    AllyToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_Beauty:
                    BeautyToggle.isOn = true;
                    break;
                case EnmChatChannelType.eChatChannelType_GameLog:
                    GameLog.isOn = true;
                    break;
            }
        }

        public void OnZongheToggleValueChanged(bool check)
        {
            // Only a toggle turning on does anything; the toggle that turns off does not clear the
            // list.
            if (check)
            {
                // Order matters here. The old rows go back to the pool, and m_CurChannel is set
                // before UpdateChatUI, because UpdateChatUIItem drops entries that do not match
                // m_CurChannel. ShowOrHideInputField also reads m_CurChannel.
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Zonghe;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(false);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
            }
        }

        /// <summary>
        /// World is the only handler that shows the placeholder, which OnEnable filled with the
        /// world-channel notice.
        /// </summary>
        public void OnWorldToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_World;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(true);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
                // Channels that accept speech set the voice channel later passed to StopRecord:
                // World 8, Country 7, Team 3, Family 5, Near 1. Ally and Beauty, and the channels
                // that hide the input, keep whatever value was set before, starting from 7.
                m_uCurrentVoiceChannel = 8u;
            }
        }

        public void OnCountryToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Country;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
                m_uCurrentVoiceChannel = 7u;
            }
        }

        public void OnTeamToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Team;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
                // Speaking on Team is still gated at press time by _CheckVoiceChannelPermission,
                // which blocks it when the hero has no team member info.
                m_uCurrentVoiceChannel = 3u;
            }
        }

        public void OnFamilyToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Family;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
                m_uCurrentVoiceChannel = 5u;
            }
        }

        public void OnNearToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Near;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
                m_uCurrentVoiceChannel = 1u;
            }
        }

        /// <summary>
        /// Like the combined and game-log tabs, the system tab hides the input row and shows the
        /// cannot-speak notice instead.
        /// </summary>
        public void OnSystemToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_System;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(false);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
            }
        }

        /// <summary>
        /// Ally shows the input row but does not change m_uCurrentVoiceChannel.
        /// </summary>
        public void OnAllyToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Ally;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
            }
        }

        public void OnBeautyToggleValueChanged(bool check)
        {
            if (check)
            {
                // Only this handler discards text typed under another channel before switching.
                ClearInputText();
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_Beauty;
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(true);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
            }
        }

        /// <summary>
        /// Game-log rows come from the same pool and are picked by speak type in UpdateChatUIItem.
        /// </summary>
        public void OnGameLogToggleValueChanged(bool check)
        {
            if (check)
            {
                ClearChatPanel();
                m_CurChannel = EnmChatChannelType.eChatChannelType_GameLog;
                // 先清空列表，再更新聊天记录列表显示
                UpdateChatUI(m_CurChannel);
                // 显示或者隐藏聊天输入框
                ShowOrHideInputField(false);
                // 设置聊天输入框的提示文字
                m_inputFieldPlaceholder.SetActive(false);
                // 设置当前聊天频道
                SetCurChannel();
                // 滚动窗口到最底部
                ScrollCurChanelToButtom();
            }
        }


        // 清楚聊天界面
        public void ClearChatPanel()
        {
            // The child count is taken once and child 0 is always removed, because each pooled row
            // leaves the list when it is reparented. A child not found in the pool stays at index
            // 0, but the loop still stops after the fixed count.
            int nShowChildren = m_GoContentList.transform.childCount;
            for (int i = 0; i < nShowChildren; i++)
            {
                Transform t = m_GoContentList.transform.GetChild(0);
                DelOneInstContent(t.gameObject);
            }
            // Collapses the content height to zero while keeping the current width, so the scroll
            // area starts empty.
            m_GoContentList.GetComponent<RectTransform>().sizeDelta = new Vector2(m_GoContentList.GetComponent<RectTransform>().rect.width, 0f);
        }


        // 显示或者隐藏聊天输入框
        private void ShowOrHideInputField(bool bShow)
        {
            // Showing the input row hides the notice, and hiding it shows the notice; the two are
            // never visible together.
            if (bShow)
            {
                m_inputGroup.SetActive(true);
                m_NotifyText.SetActive(false);

                // Beauty forces text mode and disables the key-voice button, so voice cannot be
                // chosen there. Every other channel re-enables that button, which undoes this when
                // the user leaves Beauty.
                if (m_CurChannel == EnmChatChannelType.eChatChannelType_Beauty)
                {
                    switchTextSpeak();
                    m_KeyVoice.GetComponent<Button>().interactable = false;
                }
                else
                {
                    m_KeyVoice.GetComponent<Button>().interactable = true;
                }
            }
            else
            {
                m_inputGroup.SetActive(false);
                m_NotifyText.SetActive(true);

                string notifyText = string.Empty;
                // Game log gets its own notice; every other channel without input gets the
                // cannot-speak text.
                if (m_CurChannel == EnmChatChannelType.eChatChannelType_GameLog)
                {
                    // 在聊天框显示提示：“这里将显示重生、拾取等消息”
                    ((GameKernel.Get(EServiceType.GameTextManager)) as IGameTextManager).GetGameText(ENMGameTextID.TEXTID_CHAT_GAMELOG, out notifyText);
                }
                else
                {
                    // 提示信息：语音消息无法发送到世界频道
                    ((GameKernel.Get(EServiceType.GameTextManager)) as IGameTextManager).GetGameText(ENMGameTextID.TEXTID_CHAT_CANTSPEAK, out notifyText);
                }

                // A null result from GetGameText is written as an empty string, so the notice
                // never keeps stale text.
                if (!string.IsNullOrEmpty(notifyText))
                {
                    m_NotifyText.GetComponentInChildren<Text>().text = notifyText;
                }
                else
                {
                    m_NotifyText.GetComponentInChildren<Text>().text = string.Empty;
                }
            }
        }


        // 设置当前频道
        private void SetCurChannel()
        {
            // Storing the channel in the chat system is what lets OnEnable restore it later.
            IChatSys chatsys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if (chatsys != null)
            {
                chatsys.SetCurChannel(m_CurChannel);
            }
        }


        // 滑动窗口到底部显示
        public void ScrollCurChanelToButtom()
        {
            RectTransform outcont = m_GoContentList.transform.GetComponent<RectTransform>();
            // The ScrollRect is found by child name under the content panel; if it is missing,
            // nothing scrolls.
            Transform test = m_GoContentPanel.transform.Find("ScrollRect");
            if (test != null)
            {
                RectTransform innercont = test.GetComponent<RectTransform>();
                if ((outcont != null) && (innercont != null))
                {
                    // The content is re-anchored to the bottom with a bottom-left pivot when its
                    // pivot is already near the bottom, or when it is taller than the ScrollRect's
                    // rect. For example, a 300-high rect holding 500 of content is re-anchored,
                    // while 200 of content with pivot y 1 is left as laid out.
                    if ((Mathf.Abs(outcont.pivot.y) < 0.2f) || (innercont.rect.height < outcont.rect.height))
                    {
                        outcont.anchorMin = new Vector2(0.5f, 0.0f);
                        outcont.anchorMax = new Vector2(0.5f, 0.0f);
                        outcont.pivot = new Vector2(0f, 0f);
                    }

                    // In ScrollRect, normalized position (0,0) is the bottom-left, so the newest
                    // rows are in view.
                    test.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0, 0);
                }
            }
        }

        // 更新聊天界面
        public void UpdateChatUI(EnmChatChannelType eType)
        {
            IChatSys chatsys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if (chatsys != null)
            {
                // Entries are added in list order, each through the same filter and pool path as a
                // single live message.
                List<ChatContentInfo> lstInfo = chatsys.GetChatContentMgr().GetChatContent((uint)eType);
                if (lstInfo != null)
                {
                    for (int i = 0; i < lstInfo.Count; i++)
                    {
                        UpdateChatUIItem((uint)eType, lstInfo[i]);
                    }
                }
            }
        }

        public void UpdateChatUIItem(uint dwShowType, ChatContentInfo kInfo)
        {
            IChatSys chatsys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if (chatsys == null)
                return;
            ChatContentMgr mgr = chatsys.GetChatContentMgr();
            if (mgr == null)
                return;
            // An entry passes when its type equals the current channel, or when the current
            // channel casts to 0 and the type is neither 10 nor 11. For example, with current 3,
            // type 3 shows and type 5 is skipped; with current 0, type 5 shows and type 10 is
            // skipped.
            if (dwShowType != (uint)m_CurChannel && ((uint)m_CurChannel != 0 || dwShowType == 10 || dwShowType == 11))
                return;
            GameObject objectChatContentClone = null;

            // No row is created while there is no hero, so entries arriving before the hero exists
            // are not shown.
            SceneActor hero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            if (hero != null)
            {
                // Game text takes a game-log row. Otherwise the speaker's role ID is compared with
                // the hero's to choose the hero or the other-player template.
                if (kInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_GameText)
                {
                    objectChatContentClone = GetOneGameLogInstFromPool();
                }
                else if (hero.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID) == kInfo.SpeakerRoleID)
                {
                    // 自己说话的内容
                    objectChatContentClone = GetOneInstChatContentFromPool(true, kInfo.SpeakType);
                }
                else
                {
                    objectChatContentClone = GetOneInstChatContentFromPool(false, kInfo.SpeakType);
                }
            }

            // Also reached for speak types other than text and voice, because the chat-content
            // pool returns null for them.
            if (objectChatContentClone == null)
                return;

            // 设置聊天内容
            if (kInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_Text)
            {
                // The entry is attached to the row's component before that component is asked to
                // render it; a row without the matching component stays empty.
                ChatTextContent chatTextContentClone = objectChatContentClone.GetComponent<ChatTextContent>();

                if (chatTextContentClone != null)
                {
                    chatTextContentClone.kInfo = kInfo;
                    chatTextContentClone.SetText(m_CurChannel, kInfo.lstImageInfo);
                }
            }
            else if (kInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_Voip)
            {
                ChatVoipContent chatVoipContentClone = objectChatContentClone.GetComponent<ChatVoipContent>();

                if (chatVoipContentClone != null)
                {
                    chatVoipContentClone.kInfo = kInfo;
                    chatVoipContentClone.UpdateVoipContent(m_CurChannel);
                }
            }
            else if (kInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_GameText)
            {
                GameLogItem gameLogItem = objectChatContentClone.GetComponent<GameLogItem>();

                if (gameLogItem != null)
                {
                    gameLogItem.kInfo = kInfo;
                    gameLogItem.UpdateLogItemUI();
                }
            }

            //添加前面对聊天内容数量的判断，代码同步
            if (m_GoContentList.transform.childCount >= ChatContentMgr.MAX_CONTENTSIZE_PERCHANNEL_SHOW)
            {
                // When the list is at the limit, the oldest row, child 0, goes back to the pool
                // before the new one is appended. With a limit of N and N rows shown, the count
                // therefore stays at N.
                Transform t = m_GoContentList.transform.GetChild(0);
                if (t != null && t.gameObject != null)
                {
                    DelOneInstContent(t.gameObject);
                }
            }

            // 添加聊天文本到聊天极窗口中
            objectChatContentClone.transform.SetParent(m_GoContentList.transform);
            // SetParent appends the row as the last child, so it appears at the bottom. Because it
            // keeps the world transform, local position, scale and rotation are reset here.
            objectChatContentClone.transform.localPosition = new Vector3(0f, 0f, 1000000f);
            objectChatContentClone.transform.localScale = Vector3.one;
            objectChatContentClone.transform.localRotation = Quaternion.identity;
        }

        // 发送按钮
        public void OnClickSend()
        {
            IChatSys chatsys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if (chatsys != null)
            {
                bool bCanPublish = true;
                // Nothing is sent when the chat system reports the text as empty.
                bool bIsInputNull = chatsys.FilterEmptyString(m_inputField.text);
                int nCount = m_inputField.text.Length;
                // At most 260 characters are sent. Longer text is neither sent nor cleared, so it
                // stays in the field.
                if (!bIsInputNull && bCanPublish && nCount < 261)
                {
                    string content = m_inputField.text;
                    // The text goes to the current channel. The list is not updated here; new rows
                    // appear through UpdateChatUIItem.
                    GameKernel.Get<IChatSys>(EServiceType.ChatSys).OnSendSpeak((uint)m_CurChannel, 0, string.Empty, content, 0);
                    // 滚动滚动条到最底部
                    ScrollCurChanelToButtom();

                    // 清空聊天输入框的内容
                    m_inputField.text = string.Empty;
                }
            }
        }


        // 创建聊天内容面板实例
        private GameObject GetOneInstChatContentFromPool(bool bHero, EnmChatSpeakType eType)
        {
            // Reuse depends on the name Unity gives a clone, the template name plus "(Clone)", so
            // the row templates need distinct names.
            string strName = string.Empty;
            GameObject objRetObject = null;
            switch (eType)
            {
                case EnmChatSpeakType.eChatSpeakType_Text:
                    if (bHero)
                    {
                        strName = m_InstanceHeroTextContent.name + "(Clone)";
                        objRetObject = m_InstanceHeroTextContent;
                    }
                    else
                    {
                        strName = m_InstanceTextContent.name + "(Clone)";
                        objRetObject = m_InstanceTextContent;
                    }
                    break;

                case EnmChatSpeakType.eChatSpeakType_Voip:
                    if (bHero)
                    {
                        strName = m_InstanceHeroVoipContent.name + "(Clone)";
                        objRetObject = m_InstanceHeroVoipContent;
                    }
                    else
                    {
                        strName = m_InstanceVoipContent.name + "(Clone)";
                        objRetObject = m_InstanceVoipContent;
                    }
                    break;

                default:
                    // Only text and voice have templates here; game text uses
                    // GetOneGameLogInstFromPool.
                    return null;
            }

            // 从池中查找自己的Clone，如果有直接返回
            for (int i = 0; i < m_lstChatContentPool.Count; i++)
            {
                GameObject objInstance = m_lstChatContentPool[i];
                // Only inactive clones are free; active ones are rows currently in the list.
                if (objInstance.activeSelf == false && objInstance.name == strName)
                {
                    objInstance.SetActive(true);
                    return objInstance;
                }
            }

            // 如果没有找到，则创建新的对象，并保存到池中
            GameObject objChatContentClone = Instantiate(objRetObject) as GameObject;
            // A new clone joins the pool at once so that DelOneInstContent will accept it later.
            objChatContentClone.SetActive(true);
            m_lstChatContentPool.Add(objChatContentClone);

            return objChatContentClone;
        }

        // 清除聊天内容面板实例
        private void DelOneInstContent(GameObject objChatContent)
        {
            // Objects not in the pool are left untouched.
            for (int i = 0; i < m_lstChatContentPool.Count; i++)
            {
                if (objChatContent == m_lstChatContentPool[i])
                {
                    // Moving the row under the panel, rather than leaving it in the list, takes it
                    // out of the layout and out of the child count that ClearChatPanel and the
                    // size limit read.
                    objChatContent.transform.SetParent(m_GoContentPanel.transform, false);
                    objChatContent.SetActive(false);
                    return;
                }
            }
        }


        // 创建游戏记录面板实例
        private GameObject GetOneGameLogInstFromPool()
        {
            string strName = string.Empty;
            GameObject objRetObject = null;
            // Shares m_lstChatContentPool with the chat rows; the clone name keeps game-log rows
            // apart from text and voice rows.
            objRetObject = m_InstanceGameLogContent;
            strName = m_InstanceGameLogContent.name + "(Clone)";

            // 从池中查找自己的Clone，如果有直接返回
            for (int i = 0; i < m_lstChatContentPool.Count; i++)
            {
                GameObject objInstance = m_lstChatContentPool[i];
                if (objInstance.activeSelf == false && objInstance.name == strName)
                {
                    objInstance.SetActive(true);
                    return objInstance;
                }
            }

            // 如果没有找到，则创建新的对象，并保存到池中
            GameObject objChatContentClone = Instantiate(objRetObject) as GameObject;
            objChatContentClone.SetActive(true);
            m_lstChatContentPool.Add(objChatContentClone);

            return objChatContentClone;
        }

        public void OnClickVoice()
        {
            // When the whole input group is hidden, the field is not active in the hierarchy, so
            // this path switches to text mode.
            bool bInputFieldActive = ((m_inputField.gameObject.activeInHierarchy) == true) ? true : false;
            if (bInputFieldActive)
            {
                switchVoiceSpeak();
            }
            else
            {
                switchTextSpeak();
            }
        }

        private void switchVoiceSpeak()
        {
            // Voice mode: the speak button replaces the field and send button, and the key-voice
            // button shows m_spriteKey.
            m_KeyVoice.GetComponent<Image>().sprite = m_spriteKey;
            m_inputField.gameObject.SetActive(false);
            m_SpeakBtn.SetActive(true);
            m_SendBtn.SetActive(false);
        }

        private void switchTextSpeak()
        {
            // Text mode, the inverse of switchVoiceSpeak; the key-voice button shows
            // m_spriteVoice.
            m_KeyVoice.GetComponent<Image>().sprite = m_spriteVoice;
            m_inputField.gameObject.SetActive(true);
            m_SpeakBtn.SetActive(false);
            m_SendBtn.SetActive(true);
        }

        /***********
         * 语音相关
         ************/

        void Update()
        {
            // Runs every frame so the two release timers and upload polling advance even while no
            // button event arrives.
            _UpdateOfflineVoice();
        }

        public void OnSpeakButtonPointerDown()
        {
            // _CheckVoiceChannelPermission returns true when speech is blocked, so false means
            // recording may start. A blocked press shows its message and leaves every flag
            // unchanged.
            bool bRet = _CheckVoiceChannelPermission(true);
            if (bRet == false)
            {
                m_MicrophoneTips.SetActive(true);

                if (m_VoiceSystem != null)
                {
                    // The same path is later passed to StopRecord and UpdateUploading.
                    m_VoiceSystem.StartRecord(m_strRecordFilePath);
                }

                // 初始化消息无法发送标记
                m_bTriggerPointerUp = false;
                // Resetting these flags starts a new press cycle: no release handled yet, no exit,
                // held, and the ten-second timer at zero.
                m_bTriggerPointerExit = false;
                m_bMicrophoneButtonPointerDown = true;
                m_fOfflineVoiceStartRecordTimer = 0.0f;
            }
        }

        public void OnSpeakButtonPointerUp()
        {
            // After a forced ten-second stop this flag is true, so the user's real release only
            // clears it and does nothing else.
            if (m_bOfflineVoiceRecordOvertime == false)
            {
                // Called with false so that a release on a blocked channel shows no second
                // message.
                bool bRet = _CheckVoiceChannelPermission(false);
                if (bRet == false)
                {
                    m_bTriggerPointerUp = true;

                    // The last StopRecord argument is true only when the pointer never left the
                    // button after the press.
                    if (m_bTriggerPointerExit == false)
                    {
                        if (m_VoiceSystem != null)
                        {
                            m_VoiceSystem.StopRecord(m_strRecordFilePath, m_uCurrentVoiceChannel, m_szVoiceTargetName, m_ullTargetRoleID, 1, true);
                        }
                    }
                    else
                    {
                        if (m_VoiceSystem != null)
                        {
                            m_VoiceSystem.StopRecord(m_strRecordFilePath, m_uCurrentVoiceChannel, m_szVoiceTargetName, m_ullTargetRoleID, 1, false);
                        }
                    }

                    m_MicrophoneTips.SetActive(false);
                    m_MicrophoneCancelTips.SetActive(false);
                    // Clearing the held flag stops the ten-second count in _UpdateOfflineVoice.
                    m_bMicrophoneButtonPointerDown = false;
                }
            }
            else
            {
                m_bOfflineVoiceRecordOvertime = false;
            }
        }

        public void OnSpeakButtonPointerExit()
        {
            m_bTriggerPointerExit = true;                 // 语音消息按钮曾经被离开过
            m_fForceTriggerPointerUpTimer = 0.0f;         // 离开之后重新设置计时操作

            // The cancel tip replaces the recording tip only while the release has not been
            // handled yet.
            if (m_bTriggerPointerUp == false)
            {
                m_MicrophoneTips.SetActive(false);
                m_MicrophoneCancelTips.SetActive(true);
            }

            // Exiting clears the held flag, so the ten-second timer stops. The overtime flag is
            // kept once the release has already been handled, so the real release is swallowed.
            m_bMicrophoneButtonPointerDown = false;
            if (m_bTriggerPointerUp == false)
                m_bOfflineVoiceRecordOvertime = false;
        }

        /*******
         * 离线版本录音功能开始
         ********/

        private void _UpdateOfflineVoice()
        {
            if (m_VoiceSystem != null)
            {
                // Polled every frame with the recording path, whatever the button state.
                m_VoiceSystem.UpdateUploading(m_strRecordFilePath, 1);
            }

            // 是否触发语音发送响应事件
            if ((m_bTriggerPointerExit == true) && (m_bTriggerPointerUp == false))
            {
                // Runs only after an exit and before a release has been handled, and counts from
                // the reset in OnSpeakButtonPointerExit. Once OnSpeakButtonPointerUp sets
                // m_bTriggerPointerUp, this branch stops.
                m_fForceTriggerPointerUpTimer += Time.deltaTime;

                // 强制触发发送语音的操作
                if (m_fForceTriggerPointerUpTimer >= 2.0f)
                {
                    // For example, press at 0 s and leave at 3 s: at about 5 s this call stops the
                    // recording with false as the last StopRecord argument.
                    OnSpeakButtonPointerUp();
                }
            }

            // 按下了自带语音按钮
            if (m_bMicrophoneButtonPointerDown == true)
            {
                // Only counts while the button is held; exiting or releasing clears the flag and
                // freezes the timer.
                m_fOfflineVoiceStartRecordTimer += Time.deltaTime;

                // 录音10秒将强制录音结束，触发录音语音发送操作
                if (m_fOfflineVoiceStartRecordTimer >= 10.0f)
                {
                    // The release is forced first, and the overtime flag is set only afterwards.
                    // Otherwise OnSpeakButtonPointerUp would take the overtime path and skip
                    // StopRecord.
                    OnSpeakButtonPointerUp();
                    // 录音结束
                    m_bOfflineVoiceRecordOvertime = true;

                    // 显示语音录制超过10秒的提示
                    IGameTextManager pGameTextManager = (GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager);
                    if (pGameTextManager != null)
                    {
                        pGameTextManager.ShowGameText(ENMGameTextID.TEXTID_RECORD_TIMEOUT);
                    }
                }
            }
        }

        //不在队伍中，尝试去队伍频道说话，会有提示语音消息无法发送到队伍频道
        //战盟为空，尝试去战盟频道说话，会有提示语音消息无法发送到战盟频道
        private bool _CheckVoiceChannelPermission(bool bPointerDown)
        {
            // Returns true when speech is blocked, not when it is allowed. Only Team and Family
            // can be blocked, and a missing service counts as allowed.
            bool bRetFailed = false;
            if (m_CurChannel == EnmChatChannelType.eChatChannelType_Team)
            {
                ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                if (pTeamSys != null)
                {
                    net.TeamMemberInfo pHeroMember = pTeamSys.GetHeroMemberInfo();
                    // No member info for the hero is taken to mean the hero is not in a team.
                    if (pHeroMember == null)
                    {
                        // Messages are shown only on press, so the permission check on release
                        // stays silent.
                        if (bPointerDown == true)
                        {
                            // 提示信息：语音消息无法发送至队伍频道(没加入队伍的情况下)
                            (GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager).ShowGameText(ENMGameTextID.TEXTID_CHAT_NOSPEAK_TEAM);
                        }
                        bRetFailed = true;
                    }
                }
            }
            else if (m_CurChannel == EnmChatChannelType.eChatChannelType_Family)
            {
                IFamilySys pFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if ((pFamilySys != null) && (pFamilySys.IfHasFamily() == false))
                {
                    if (bPointerDown == true)
                    {
                        // 提示信息：语音消息无法发送至战盟频道(没加入战盟的情况下)
                        (GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager).ShowGameText(ENMGameTextID.TEXTID_CHAT_NOSPEAK_FAMILY);
                    }
                    bRetFailed = true;
                }
            }

            // Every other channel returns false here, so speech is never blocked on them.
            return bRetFailed;
        }

        // 清空输入文字
        private void ClearInputText()
        {
            // Used only by the Beauty handler.
            m_inputField.text = string.Empty;
        }

        void OnDestroy()
        {
            // Releases this component's references to scene objects and services once it is
            // destroyed.
            ToggleGroup = null;
            ToggleTextGroup = null;
            ZongheToggle = null;
            SystemToggle = null;
            WorldToggle = null;
            CountryToggle = null;
            FamilyToggle = null;
            TeamToggle = null;
            NearToggle = null;
            AllyToggle = null;
            BeautyToggle = null;
            GameLog = null;
            m_inputField = null;
            m_inputFieldPlaceholder = null;
            m_inputGroup = null;
            m_NotifyText = null;
            m_KeyVoice = null;
            m_SpeakBtn = null;
            m_SendBtn = null;
            m_spriteKey = null;
            m_spriteVoice = null;
            m_GoContentPanel = null;
            m_GoContentList = null;
            m_InstanceTextContent = null;
            m_InstanceHeroTextContent = null;
            m_InstanceVoipContent = null;
            m_InstanceHeroVoipContent = null;
            m_InstanceGameLogContent = null;
            m_MicrophoneTips = null;
            m_MicrophoneCancelTips = null;
            m_VoiceSystem = null;

            // Nulling the list slots drops this component's references to the clones but does not
            // call Destroy on them.
            if (m_lstChatContentPool != null)
            {
                for (int i = 0; i < m_lstChatContentPool.Count; i++)
                {
                    m_lstChatContentPool[i] = null;
                }
                m_lstChatContentPool = null;
            }
        }
    }
}
