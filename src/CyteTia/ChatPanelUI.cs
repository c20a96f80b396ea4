/*
 * Drives the in-game chat panel: a sliding panel whose channel toggles choose which stored
 * messages are drawn, with a text input row and a hold-to-talk voice button. Turning a channel
 * toggle on clears the drawn rows, sets m_CurChannel, redraws from the chat system's stored
 * content, shows or hides the input row and pushes the channel back to the chat system. Live
 * messages enter through the public UpdateChatPanelUI(uint, ChatContentInfo), which bumps unread
 * badges for other channels and draws rows that belong to the current view. Message rows are
 * pooled GameObjects that are deactivated and reparented instead of destroyed. Which toggles are
 * visible depends on chat shielding, the hero's ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE attribute and how
 * the panel was opened. Voice recording is a small state machine over pointer down, exit and up
 * flags, stepped each frame by Update with a 2-second exit timeout and a 10-second hold cap.
 */
namespace CyteTia
{
    using DG.Tweening;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using CyteTia.Framework;

    /// <summary>
    /// Many public fields are scene references assigned in the Inspector and used without null
    /// checks, so they must be set before the handlers that use them run.
    /// </summary>
    [AddComponentMenu("ChatUI/ChatPanelUI")]
    public class ChatPanelUI : MonoBehaviour
    {
        /// <summary>
        /// Root whose transform is tweened to fChatPanelMoveX on open and back to local x 0 on
        /// close; its RectTransform is pinned again once the open tween ends.
        /// </summary>
        public GameObject PanelUI;
        /// <summary>
        /// Character range of the item link inside m_inputField's text, with -1 meaning no link.
        /// GeneratePropsLink sets both, Send finds them again from the '&lt;' and '&gt;' positions,
        /// and ClearInputText resets them.
        /// </summary>
        private int iLinkEnd = -1;
        private int iLinkStart = -1;
        /// <summary>
        /// Parent of the channel toggles. HideAllChannelToggle, ShowMainChannelToggle and
        /// SetChannelToggle walk its direct children, and UpdateToggleSize divides its height among
        /// iToggleNum cells.
        /// </summary>
        public GameObject ToggleGroup;
        /// <summary>
        /// Parent of the label objects beside the toggles; they are shown and hidden in step with
        /// the matching children of ToggleGroup.
        /// </summary>
        public GameObject ToggleTextGroup;
        public GridLayoutGroup ToggleGroupGrid;
        public GridLayoutGroup ToggleTextGroupGrid;
        public RectTransform RectToggleGroup;
        public RectTransform RectToggleTextGroup;
        public GameObject Panel;
        /// <summary>
        /// One toggle per channel. When a toggle turns on, its OnXxxToggleValueChanged handler
        /// switches the view, and SetChannelToggle turns them on by channel type.
        /// </summary>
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
        public Toggle RegionToggle;
        public Toggle BattleMeToggle;
        public Toggle BattleAllToggle;
        public Toggle BattleSysToggle;
        public Toggle NanmanToggle;
        /// <summary>
        /// Labels paired with the toggles above. ShowToggle activates a label together with its
        /// toggle, and ShowMainChannelToggle hides the labels of the channels it hides.
        /// </summary>
        public Text TextNanmanToggle;
        public Text TextWorldToggle;
        public Text TextNearToggle;
        public Text TextBattleMe;
        public Text TextBattleAll;
        public Text TextBattleSys;
        /// <summary>
        /// Number of toggle rows that UpdateToggleSize sizes the grid for. It is a divisor there,
        /// so it must be at least 1.
        /// </summary>
        public int iToggleNum;
        public Text TextRegionToggle;
        public Text TextSystemToggle;
        public GameObject InputChatContent;
        /// <summary>
        /// Unread-count badges for the family and team toggles. GetToggleNewTextGoByType maps show
        /// types 4 and 5 to them, and the first Text child of each badge holds the count.
        /// </summary>
        public GameObject GoFamilyNewContentNum;
        public GameObject GoTeamNewContentNum;
        /// <summary>
        /// Chat input. Start sets its characterLimit, and Send rejects text longer than 261
        /// characters.
        /// </summary>
        public InputField m_inputField;
        public GameObject m_GoinputFieldBack;
        /// <summary>
        /// Placeholder that is visible only on the World channel. Start fills it with a game text
        /// built after the world-channel silver amount is stored.
        /// </summary>
        public GameObject m_inputFieldPlaceholder;
        public GameObject m_inputGroup;
        /// <summary>
        /// Send button label and image. OnInputValueChanged switches them between a send state with
        /// the red sprite and a common-input state with the blue sprite.
        /// </summary>
        public Text m_SendBtnText;
        public Image m_ImgSendBtn;
        public Sprite m_SptBlueBtn;
        public Sprite m_SptRedBtn;
        /// <summary>
        /// Shown in place of m_inputGroup on channels without input; ShowOrHideInputField writes
        /// the notice into its Text child.
        /// </summary>
        public GameObject m_NotifyText;
        /// <summary>
        /// Kind of link currently in the input. Only None and BagItem are set here, and
        /// GeneratePropsLink adds nothing while any other kind is recorded.
        /// </summary>
        private EnmChatContentLinkType enmLinkType;
        /// <summary>
        /// Text that Send passes to OnSendSpeak. With a bag item link it first holds the encoded
        /// link from IChatSys.GeneratePropsLink, and Send then rebuilds it with the typed text
        /// around the link.
        /// </summary>
        public string inputText;
        public GameObject ChatPanel;
        /// <summary>
        /// Parent of normal message rows, capped at ChatContentMgr.MAX_CONTENTSIZE_PERCHANNEL_SHOW
        /// children with the oldest row recycled first.
        /// </summary>
        public GameObject m_ChatContentRoot;
        public RectTransform m_ChatContentRootRect;
        /// <summary>
        /// Parent of rows with show type 8, capped at ChatContentMgr.MAX_CONTENTSIZE_HORNCHANNEL
        /// children.
        /// </summary>
        public GameObject m_HornChatContentRoot;
        public GameObject m_HornChatPanel;
        public GameObject m_MainChatPanel;
        /// <summary>
        /// Main message area. Its offsetMax.y is lowered by the height of the horn or ZhuBO panel
        /// while that panel is shown above it.
        /// </summary>
        public RectTransform rectMainChatPanel;
        public RectTransform rectHornPanel;
        public GameObject m_ZhuBOPanel;
        public RectTransform m_RectZhuBOPanel;
        /// <summary>
        /// Row prefabs split by speak type and by whether the hero is the speaker.
        /// GetOneInstChatContentFromPool clones them and matches pooled clones to them by name.
        /// </summary>
        public GameObject m_InstanceChatContent;
        public GameObject m_InstanceHeroChatContent;
        public GameObject m_InstanceVoipContent;
        public GameObject m_InstanceHeroVoipContent;
        public GameObject m_InstanceGameLogContent;
        public GameObject m_InstanceBonusContent;
        public GameObject m_InstanceHeroBonusContent;
        /// <summary>
        /// Anchored to the left edge and stretched vertically by PushDownMainPanel and
        /// PushUpMainPanel.
        /// </summary>
        public RectTransform m_MainPanel;
        public GameObject m_GoPlaceBtn;
        public GameObject m_GoBonusBtn;
        public GameObject m_GoDianzanBtn;
        public GameObject m_GoSettingBtn;
        public GameObject m_GoHornBtn;
        /// <summary>
        /// Switch button whose image shows m_spriteKey in voice mode and m_spriteVoice in text
        /// mode; it is made non-interactable on the Beauty channel.
        /// </summary>
        public GameObject m_KeyVoice;
        public GameObject m_SpeakBtn;
        public GameObject m_LinkBtn;
        public GameObject m_SendBtn;
        public Sprite m_spriteKey;
        public Sprite m_spriteVoice;
        /// <summary>
        /// Local x the panel tweens to on open, over fChatPanelMoveTime seconds.
        /// </summary>
        public float fChatPanelMoveX;
        public float fChatPanelMoveTime = 1f;
        /// <summary>
        /// Holds every row created by GetOneInstChatContentFromPool. Rows are never removed:
        /// DelOneInstContent only deactivates and reparents them, and inactive rows are reused.
        /// NonSerialized keeps Unity from serializing this list.
        /// </summary>
        [NonSerialized]
        public List<GameObject> m_lstChatContentPool = new List<GameObject>();
        /// <summary>
        /// Recording hint, and the other hint that replaces it once the pointer leaves the speak
        /// button while it is still held.
        /// </summary>
        public GameObject m_MicrophoneTips;
        public GameObject m_MicrophoneCancelTips;
        /// <summary>
        /// Fetched in Start. Every use is null-checked, so the panel still runs without a voice
        /// service.
        /// </summary>
        private IVoiceSystem m_VoiceSystem;
        /// <summary>
        /// Target name buffer and role ID handed to every StopRecord call; this class allocates the
        /// 0x30-byte buffer and passes both as they are.
        /// </summary>
        private byte[] m_szVoiceTargetName = new byte[0x30];
        private ulong m_ullTargetRoleID;
        /// <summary>
        /// Voice gesture state. m_bTriggerPointerUp records that a release was handled,
        /// m_bTriggerPointerExit records that the pointer left the speak button, and
        /// m_fForceTriggerPointerUpTimer counts the seconds since that exit toward the 2-second
        /// forced release.
        /// </summary>
        private bool m_bTriggerPointerUp;
        private bool m_bTriggerPointerExit;
        private float m_fForceTriggerPointerUpTimer;
        /// <summary>
        /// Seconds the speak button has been held. It counts only while
        /// m_bMicrophoneButtonPointerDown is true, and reaching 10 ends the recording.
        /// </summary>
        private float m_fOfflineVoiceStartRecordTimer;
        /// <summary>
        /// Channel number given to StopRecord. Each channel handler that shows the input sets its
        /// own value, and channels without one keep the previous value. It starts at 7, the same
        /// value the Country handler sets.
        /// </summary>
        private uint m_uCurrentVoiceChannel = 7;
        private bool m_bMicrophoneButtonPointerDown;
        /// <summary>
        /// Set after the 10-second forced stop so that the user's later real release is swallowed
        /// once by OnSpeakButtonPointerUp. Either that call or OnSpeakButtonPointerExit clears it.
        /// </summary>
        private bool m_bOfflineVoiceRecordOvertime;
        /// <summary>
        /// Channel being viewed. It decides which incoming messages are drawn, which unread badges
        /// count up, and how the horn and ZhuBO panels are laid out.
        /// </summary>
        private EnmChatChannelType m_CurChannel;
        /// <summary>
        /// Static path under Application.persistentDataPath shared by all instances. Start, stop
        /// and upload of a recording all use this one file.
        /// </summary>
        private static string m_strRecordFilePath = (Application.persistentDataPath + "/ylm_record.sound");
        /// <summary>
        /// Set by whoever opens the panel. ShowChannelToggle reads it during Start to preselect
        /// Beauty, World or Country.
        /// </summary>
        [NonSerialized]
        public EnmOpenChatUIType enmOpenChatUIType;
        /// <summary>
        /// Optional open parameters. strPlayerName makes the Private channel writable and becomes
        /// the send target, and the question and answer strings are cleared when the Family toggle
        /// turns off.
        /// </summary>
        [NonSerialized]
        public ChatPara kPara;
        private List<ChatEmojiInfo> m_lstImageInfo;

        /// <summary>
        /// Reads and writes m_CurChannel only. Unlike the toggle handlers, setting it does not
        /// redraw, change toggles or inform the chat system.
        /// </summary>
        public EnmChatChannelType CurChannel
        {
            get
            {
                return this.m_CurChannel;
            }
            set
            {
                this.m_CurChannel = value;
            }
        }

        /// <summary>
        /// Does nothing unless both the chat system and the text manager exist. It configures the
        /// input limit and hero attribute listener, fills the placeholder, then sets up toggles,
        /// the open tween and the voice service, and finally closes the friend and horn chat UIs.
        /// </summary>
        private void Start()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            IGameTextManager manager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if ((sys != null) && (manager != null))
            {
                if (this.m_inputField != null)
                {
                    IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    if (actorMgr != null)
                    {
                        SceneActor hero = actorMgr.GetHero();
                        if (hero != null)
                        {
                            // An ACTOR_BASE_ATTR_BYTE_GM_INVISIABLE value of 1 raises the limit to
                            // 261, the same bound Send enforces; any other value gives 40.
                            byte byteAttribute = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GM_INVISIABLE);
                            if (byteAttribute == 1)
                            {
                                this.m_inputField.characterLimit = 261;
                            }
                            else
                            {
                                this.m_inputField.characterLimit = 40;
                            }
                            // Lets the toggle set follow changes to the hero's
                            // ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE attribute; OnDestroy removes this
                            // handler.
                            hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyByteAttrCallback(this.OnModifyHeroByteAttr));
                        }
                    }
                    if (this.m_inputFieldPlaceholder != null)
                    {
                        int silverNum = sys.GetSilverNumWorldChannel();
                        // The silver amount is stored as custom string 1 before the text is
                        // fetched, so the fetched text can include it.
                        manager.SetCustomStringData(1, silverNum.ToString());
                        string gameText = manager.GetGameText(ENMGameTextID.TEXTID_CHAT_WORLD_NOTIFY);
                        Text placeholderText = this.m_inputFieldPlaceholder.GetComponent<Text>();
                        if (placeholderText != null)
                        {
                            placeholderText.text = gameText;
                        }
                    }
                    this.ScrollCurChanelToButtom();
                }
                // Chooses which toggles are visible and which one is on. Turning a toggle on runs
                // its handler, which draws that channel's content.
                this.ShowChannelToggle();
                // Slides the panel to fChatPanelMoveX; OnChatPanelUIFadeIn then pins its anchored
                // position when the tween completes.
                Tweener tweener = this.PanelUI.transform.DOLocalMoveX(this.fChatPanelMoveX, this.fChatPanelMoveTime, false).SetEase(Ease.Linear);
                tweener.OnComplete(new TweenCallback(this.OnChatPanelUIFadeIn));
                this.m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // The friend UI and the horn chat UI are closed while this panel is open.
                    uiSys.DestroyUI(UIID.UIID_FriendUI, false);
                    uiSys.DestroyUI(UIID.UIID_ChatHornUI, false);
                }
            }
        }

        /// <summary>
        /// Sets anchoredPosition.x to half the panel's width and keeps y and z, so the final
        /// position comes from the rect and not from the tweened local x. For a panel 640 wide, x
        /// becomes 320.
        /// </summary>
        private void OnChatPanelUIFadeIn()
        {
            RectTransform component = this.PanelUI.GetComponent<RectTransform>();
            if (component != null)
            {
                Vector3 anchoredPosition = component.anchoredPosition;
                float width = component.rect.width;
                component.anchoredPosition = new Vector3(width / 2f, anchoredPosition.y, anchoredPosition.z);
            }
        }

        /// <summary>
        /// Returns true when the hero may not speak on the current channel: on Team when the team
        /// system has no member info for the hero, and on Family when IfHasFamily is false. Any
        /// other channel, or a missing team or family service, yields false. The refusal text is
        /// shown only when bPointerDown is true, so the check made on release stays silent.
        /// </summary>
        private bool _CheckVoiceChannelPermission(bool bPointerDown)
        {
            bool cannotSpeak = false;
            if (this.m_CurChannel == EnmChatChannelType.eChatChannelType_Team)
            {
                ITeamSys teamSys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
                if (teamSys != null)
                {
                    net.TeamMemberInfo heroMemberInfo = teamSys.GetHeroMemberInfo();
                    if (heroMemberInfo == null)
                    {
                        if (bPointerDown)
                        {
                            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (textMgr != null)
                            {
                                textMgr.ShowGameText(ENMGameTextID.TEXTID_CHAT_NOSPEAK_TEAM);
                            }
                        }
                        cannotSpeak = true;
                    }
                }
            }
            else if (this.m_CurChannel == EnmChatChannelType.eChatChannelType_Family)
            {
                IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                if ((familySys != null) && !familySys.IfHasFamily())
                {
                    if (bPointerDown)
                    {
                        IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (textMgr != null)
                        {
                            textMgr.ShowGameText(ENMGameTextID.TEXTID_CHAT_NOSPEAK_FAMILY);
                        }
                    }
                    cannotSpeak = true;
                }
            }
            return cannotSpeak;
        }

        /// <summary>
        /// Load callback for the link panel. para is the boxed int passed to ReqLoadUI (0 from
        /// OnClickLink, 1 from OpenCommonInput) and is cast to the panel's open type; a para that
        /// is not a boxed int throws when it is unboxed. Settings are applied only when the panel
        /// has its kCommonInputToggle.
        /// </summary>
        private void _OnChatLinkPanelLoaded(object para, GameObject go)
        {
            if ((go != null) && (para != null))
            {
                int eOpenType = (int)para;
                ChatLinkPanel.EnmChatLinkPanelOpenType type2 = (ChatLinkPanel.EnmChatLinkPanelOpenType)eOpenType;
                ChatLinkPanel component = go.GetComponent<ChatLinkPanel>();
                if (((this != null) && (component != null)) && (component.kCommonInputToggle != null))
                {
                    component.OpenUIType = EnmChatLinkPanelOpenUIType.ChatPanelUI;
                    component.eOpenType = type2;
                }
            }
        }

        /// <summary>
        /// Per-frame voice step called from Update. It advances the upload of the recording file,
        /// forces a release 2 seconds after the pointer leaves a button that is still held, and
        /// ends a hold at 10 seconds.
        /// </summary>
        private void _UpdateOfflineVoice()
        {
            if (this.m_VoiceSystem != null)
            {
                this.m_VoiceSystem.UpdateUploading(m_strRecordFilePath, 1);
            }
            // After an exit with no release handled yet, this counts up from the reset done in
            // OnSpeakButtonPointerExit. At 2 seconds it calls OnSpeakButtonPointerUp, which sets
            // m_bTriggerPointerUp and ends this branch when the permission check passes.
            if (this.m_bTriggerPointerExit && !this.m_bTriggerPointerUp)
            {
                this.m_fForceTriggerPointerUpTimer += Time.deltaTime;
                if (this.m_fForceTriggerPointerUpTimer >= 2f)
                {
                    this.OnSpeakButtonPointerUp();
                }
            }
            if (this.m_bMicrophoneButtonPointerDown)
            {
                this.m_fOfflineVoiceStartRecordTimer += Time.deltaTime;
                // OnSpeakButtonPointerUp runs before the overtime flag is set, so this forced stop
                // still sends the recording. The flag then turns the user's later real release
                // into a no-op. When permission passes, that call also clears
                // m_bMicrophoneButtonPointerDown, which stops this timer.
                if (this.m_fOfflineVoiceStartRecordTimer >= 10f)
                {
                    this.OnSpeakButtonPointerUp();
                    this.m_bOfflineVoiceRecordOvertime = true;
                    IGameTextManager manager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (manager != null)
                    {
                        manager.ShowGameText(ENMGameTextID.TEXTID_RECORD_TIMEOUT);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every pooled row under both content roots to the pool, then collapses the main
        /// content root to zero height while keeping its width.
        /// </summary>
        public void ClearChatPanel()
        {
            // ChatPanel is activated first because DelOneInstContent reparents the rows into it.
            this.ChatPanel.SetActive(true);
            int childCount = this.m_ChatContentRoot.transform.childCount;
            // Each pooled child is moved out of the root, so the next one is always at index 0.
            // The count is read before the loop because childCount shrinks as rows leave.
            for (int i = 0; i < childCount; i++)
            {
                Transform child = this.m_ChatContentRoot.transform.GetChild(0);
                this.DelOneInstContent(child.gameObject);
            }
            childCount = this.m_HornChatContentRoot.transform.childCount;
            for (int j = 0; j < childCount; j++)
            {
                Transform transform2 = this.m_HornChatContentRoot.transform.GetChild(0);
                this.DelOneInstContent(transform2.gameObject);
            }
            this.m_ChatContentRoot.GetComponent<RectTransform>().sizeDelta = new Vector2((float)this.m_ChatContentRoot.GetComponent<RectTransform>().rect.width, 0f);
        }

        /// <summary>
        /// Empties both the visible text and inputText and drops the link record, so the next Send
        /// takes the plain-text path.
        /// </summary>
        public void ClearInputText()
        {
            this.m_inputField.text = string.Empty;
            this.inputText = string.Empty;
            this.iLinkStart = -1;
            this.iLinkEnd = -1;
            this.enmLinkType = EnmChatContentLinkType.eChatContentLinkType_None;
        }

        /// <summary>
        /// Recycles a row. Only an object found in m_lstChatContentPool is moved under ChatPanel,
        /// with its world position not kept, and deactivated, which lets
        /// GetOneInstChatContentFromPool reuse it. Objects not in the pool stay where they are.
        /// </summary>
        private void DelOneInstContent(GameObject objChatContent)
        {
            int index = 0;
            int count = this.m_lstChatContentPool.Count;
            while (index < count)
            {
                if (objChatContent != this.m_lstChatContentPool[index])
                {
                    index++;
                    continue;
                }
                objChatContent.transform.SetParent(this.ChatPanel.transform, false);
                objChatContent.SetActive(false);
                break;
            }
        }

        /// <summary>
        /// Tweens the panel back to local x 0 and destroys this UI through CloseChatPanelUI when
        /// the tween completes.
        /// </summary>
        private void FadeOutUI()
        {
            Tweener tweener = PanelUI.transform.DOLocalMoveX(0f, -fChatPanelMoveTime, false).SetEase(Ease.Linear);
            tweener.OnComplete(new TweenCallback(this.CloseChatPanelUI));
        }

        /// <summary>
        /// Destroys this panel through the UI system, which must be available at that point.
        /// </summary>
        private void CloseChatPanelUI()
        {
            GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_ChatPanelUI, false);
        }

        /// <summary>
        /// Finds the earliest emoji code in strText among all keys of the chat system's emoji
        /// table. iStartIndex is reset to -1 and stays -1 when no key occurs; strEmojiCode then
        /// keeps the caller's value and nothing is added. Only a strictly smaller index replaces a
        /// match, so on a tie the key met first wins. Example: with keys "/b" then "/a" and the
        /// text "hi /a /b", /b is found at 6, /a at 3 replaces it, and the info for /a is appended
        /// to lstEmojiInfo.
        /// </summary>
        private void GetEmojiPos(string strText, ref int iStartIndex, ref string strEmojiCode, List<ChatEmojiInfo> lstEmojiInfo)
        {
            iStartIndex = -1;
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                Dictionary<string, ChatEmojiInfo> chatEmojiInfo = sys.GetChatEmojiInfo();
                List<string> list = new List<string>(chatEmojiInfo.Keys);
                if (list != null)
                {
                    int num = 0;
                    int count = list.Count;
                    while (num < count)
                    {
                        int iStart = strText.IndexOf(list[num]);
                        if (iStart != -1)
                        {
                            if (iStartIndex == -1)
                            {
                                iStartIndex = iStart;
                                strEmojiCode = list[num];
                            }
                            else if (iStart < iStartIndex)
                            {
                                iStartIndex = iStart;
                                strEmojiCode = list[num];
                            }
                        }
                        num++;
                    }
                }
                if (((iStartIndex != -1) && !string.IsNullOrEmpty(strEmojiCode)) && chatEmojiInfo.ContainsKey(strEmojiCode))
                {
                    lstEmojiInfo.Add(chatEmojiInfo[strEmojiCode]);
                }
            }
        }

        /// <summary>
        /// Returns an active row for the speak type, either from the pool or newly instantiated.
        /// Text, Voip and Bonus have separate hero and other-speaker prefabs, GameText has one
        /// prefab and ignores bHero, and any other type returns null. Pool entries are matched on
        /// the prefab name plus "(Clone)", the name Unity gives an instantiated copy, so a renamed
        /// pooled object is never reused.
        /// </summary>
        private GameObject GetOneInstChatContentFromPool(bool bHero, EnmChatSpeakType eType)
        {
            string str = string.Empty;
            GameObject original = null;
            switch (eType)
            {
                case EnmChatSpeakType.eChatSpeakType_Text:
                    if (!bHero)
                    {
                        str = this.m_InstanceChatContent.name + "(Clone)";
                        original = this.m_InstanceChatContent;
                        break;
                    }
                    str = this.m_InstanceHeroChatContent.name + "(Clone)";
                    original = this.m_InstanceHeroChatContent;
                    break;

                case EnmChatSpeakType.eChatSpeakType_Voip:
                    if (!bHero)
                    {
                        str = this.m_InstanceVoipContent.name + "(Clone)";
                        original = this.m_InstanceVoipContent;
                        break;
                    }
                    str = this.m_InstanceHeroVoipContent.name + "(Clone)";
                    original = this.m_InstanceHeroVoipContent;
                    break;

                case EnmChatSpeakType.eChatSpeakType_GameText:
                    str = this.m_InstanceGameLogContent.name + "(Clone)";
                    original = this.m_InstanceGameLogContent;
                    break;

                case EnmChatSpeakType.eChatSpeakType_Bonus:
                    if (!bHero)
                    {
                        str = this.m_InstanceBonusContent.name + "(Clone)";
                        original = this.m_InstanceBonusContent;
                        break;
                    }
                    original = this.m_InstanceHeroBonusContent;
                    str = this.m_InstanceHeroBonusContent.name + "(Clone)";
                    break;

                default:
                    return null;
            }
            // Reuses the first inactive clone with the right name; active clones are still showing
            // a message.
            int index = 0;
            int count = this.m_lstChatContentPool.Count;
            while (index < count)
            {
                GameObject pooled = this.m_lstChatContentPool[index];
                if (!pooled.activeSelf && (pooled.name == str))
                {
                    pooled.SetActive(true);
                    return pooled;
                }
                index++;
            }
            // When no clone is free, a new one is created and stays in the pool from then on.
            GameObject item = UnityEngine.Object.Instantiate(original) as GameObject;
            item.SetActive(true);
            this.m_lstChatContentPool.Add(item);
            return item;
        }

        /// <summary>
        /// Maps a show type to its unread badge. 4 gives the family badge, 5 the team badge, and
        /// anything else null, so only those two channels show counts.
        /// </summary>
        private GameObject GetToggleNewTextGoByType(uint dwShowType)
        {
            GameObject badgeGo = null;
            switch (dwShowType)
            {
                case 4:
                    badgeGo = this.GoFamilyNewContentNum;
                    break;

                case 5:
                    badgeGo = this.GoTeamNewContentNum;
                    break;
            }
            return badgeGo;
        }

        /// <summary>
        /// Deactivates every direct child of both toggle groups; the Show*Toggle methods then turn
        /// the wanted ones back on.
        /// </summary>
        private void HideAllChannelToggle()
        {
            Transform transform = this.ToggleGroup.GetComponent<Transform>();
            if (transform != null)
            {
                int index = 0;
                int childCount = transform.childCount;
                while (index < childCount)
                {
                    Transform child = transform.GetChild(index);
                    child.gameObject.SetActive(false);
                    index++;
                }
            }
            transform = this.ToggleTextGroup.GetComponent<Transform>();
            if (transform != null)
            {
                int textIndex = 0;
                int textCount = transform.childCount;
                while (textIndex < textCount)
                {
                    Transform textChild = transform.GetChild(textIndex);
                    textChild.gameObject.SetActive(false);
                    textIndex++;
                }
            }
        }

        /// <summary>
        /// Sets the view to Zonghe and draws its stored content. It does not touch the toggles, the
        /// input row or the chat system's current channel.
        /// </summary>
        public void InitChatPanelUI()
        {
            this.m_CurChannel = EnmChatChannelType.eChatChannelType_Zonghe;
            this.UpdateChatPanelUI(this.m_CurChannel);
        }

        private bool IsTextInputed()
        {
            string text = this.m_inputField.text;
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// Returns an index for the first toggle found on, checking Zonghe, World, Country, Team,
        /// Family and then System, which give 0, 2, 3, 5, 4 and 1. Any other toggle, or none, gives
        /// -1. If two toggles were on, the earlier check wins.
        /// </summary>
        public int iCurToggleIndex()
        {
            int num = -1;
            if (this.ZongheToggle.isOn)
            {
                return 0;
            }
            if (this.WorldToggle.isOn)
            {
                return 2;
            }
            if (this.CountryToggle.isOn)
            {
                return 3;
            }
            if (this.TeamToggle.isOn)
            {
                return 5;
            }
            if (this.FamilyToggle.isOn)
            {
                return 4;
            }
            if (this.SystemToggle.isOn)
            {
                num = 1;
            }
            return num;
        }

        /// <summary>
        /// Passes the text to ChatContentMgr.SetNewInput when the chat system and its content
        /// manager both exist.
        /// </summary>
        private void InsertInputHistory(string strText)
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                if (chatContentMgr != null)
                {
                    chatContentMgr.SetNewInput(strText);
                }
            }
        }

        /// <summary>
        /// Each channel handler acts only when its toggle turns on. The order matters: old rows are
        /// cleared, m_CurChannel is set before the redraw and before ShowOrHideInputField, which
        /// reads it, then the chat system is told and the list is scrolled to the newest row.
        /// Zonghe has no input row and keeps the previous voice channel.
        /// </summary>
        public void OnZongheToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Zonghe;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(false);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
            }
        }

        /// <summary>
        /// World shows the input row and the silver placeholder, the placeholder only when the text
        /// manager exists. Unless the reminder was turned off, it also shows a confirmation box
        /// about speaking here.
        /// </summary>
        public void OnWorldToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_World;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                IGameTextManager manager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (manager != null)
                {
                    this.m_inputFieldPlaceholder.SetActive(true);
                }
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_uCurrentVoiceChannel = 8;
                this.ShowWorldChannelSpeakNotify();
            }
        }

        public void OnCountryToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Country;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 7;
            }
        }

        /// <summary>
        /// Team sets its unread count to zero, adding a zero entry if there was none, and refreshes
        /// its badge before drawing, so the badge stays hidden while the channel is viewed.
        /// </summary>
        public void OnTeamToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Team;
                IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                if (sys != null)
                {
                    ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                    if (chatContentMgr != null)
                    {
                        if (chatContentMgr.DicNewContent.ContainsKey(EnmChatChannelType.eChatChannelType_Team))
                        {
                            chatContentMgr.DicNewContent[EnmChatChannelType.eChatChannelType_Team] = 0;
                        }
                        else
                        {
                            chatContentMgr.DicNewContent.Add(EnmChatChannelType.eChatChannelType_Team, 0);
                        }
                    }
                }
                this.SetToggleNewContentNumText(EnmChatChannelType.eChatChannelType_Team);
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 3;
            }
        }

        /// <summary>
        /// Family resets its unread count and badge the same way as Team before drawing.
        /// </summary>
        public void OnFamilyToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Family;
                IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                if (sys != null)
                {
                    ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                    if (chatContentMgr != null)
                    {
                        if (chatContentMgr.DicNewContent.ContainsKey(EnmChatChannelType.eChatChannelType_Family))
                        {
                            chatContentMgr.DicNewContent[EnmChatChannelType.eChatChannelType_Family] = 0;
                        }
                        else
                        {
                            chatContentMgr.DicNewContent.Add(EnmChatChannelType.eChatChannelType_Family, 0);
                        }
                    }
                }
                this.SetToggleNewContentNumText(EnmChatChannelType.eChatChannelType_Family);
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 5;
            }
            else if (this.kPara != null)
            {
                this.kPara.strQuestion = null;
                this.kPara.strAnswer = null;
            }
        }

        /// <summary>
        /// Ally, Battle_All, Battle_Me, Nanman, Near and Region follow the same steps with the
        /// input row shown, each setting its own voice channel number.
        /// </summary>
        public void OnAllyToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Ally;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 0x10;
            }
        }

        public void OnBattleAllToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Battle_All;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 0x13;
            }
        }

        public void OnBattleMeToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Battle_Me;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 0x12;
            }
        }

        /// <summary>
        /// Battle_System, System and GameLog are read-only views: the notify text replaces the
        /// input row, and the voice channel is left unchanged.
        /// </summary>
        public void OnBattleSysToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Battle_System;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(false);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
            }
        }

        /// <summary>
        /// Beauty clears any typed text and link first; ShowOrHideInputField then forces text mode
        /// and disables the key/voice switch. The place-link button is hidden while this toggle is
        /// on and shown again when it turns off.
        /// </summary>
        public void OnBeautyToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearInputText();
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Beauty;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_GoPlaceBtn.SetActive(false);
            }
            else
            {
                this.m_GoPlaceBtn.SetActive(true);
            }
        }

        public void OnEndEdit(string strText)
        {
        }

        /// <summary>
        /// Asks the lucky money system to open its UI through ReqOpenGetluckyMonayUI with
        /// ENM_BONUS_STAT_NOT_OPEN and an id of 0.
        /// </summary>
        public void OnClickBonusBtn()
        {
            ILuckyMoneySys sys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
            if (sys != null)
            {
                sys.ReqOpenGetluckyMonayUI(net.EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, 0L);
            }
        }

        /// <summary>
        /// Opens the URL stored as string entry 0x16 of DataConfSys.
        /// </summary>
        public void OnClickDianzan()
        {
            SysUtl.OpenUrl(Singleton<DataConfSys>.Instance.GetStringData(0x16), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }

        public void OnClickHorn()
        {
            ChatSys.UseHornItem();
        }

        /// <summary>
        /// Toggles the link panel: destroys it when it is loaded, otherwise loads it with 0 as the
        /// callback parameter, which _OnChatLinkPanelLoaded casts to the panel's open type.
        /// </summary>
        public void OnClickLink()
        {
            IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (sys != null)
            {
                GameObject go = sys.GetUI(UIID.UIID_ChatLinkPanel);
                if (go != null)
                {
                    sys.DestroyUI(UIID.UIID_ChatLinkPanel, false);
                }
                else
                {
                    sys.ReqLoadUI(UIID.UIID_ChatLinkPanel, new UILoadOKDelegate(_OnChatLinkPanelLoaded), 0, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Asks the chat system to build and send a position link on the current channel, with an
        /// empty target and an id of 0.
        /// </summary>
        public void OnClickPlaceLink()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                sys.GenerateAndSendPosLink(this.m_CurChannel, string.Empty, 0L);
            }
        }

        /// <summary>
        /// Uses the same test as OnInputValueChanged, so the action matches the button label: it
        /// sends on Beauty or when text exists, and otherwise opens the common input list in the
        /// link panel.
        /// </summary>
        public void OnClickSend()
        {
            if (BeautyToggle.isOn || IsTextInputed())
            {
                SendChatText();
            }
            else
            {
                OpenCommonInput();
            }
        }

        /// <summary>
        /// Starts the closing tween and saves input history at once; the UI is destroyed only when
        /// the tween ends.
        /// </summary>
        public void OnClose()
        {
            this.FadeOutUI();
            this.SaveInputHistory();
        }

        /// <summary>
        /// Loads the chat settings UI with no load callback.
        /// </summary>
        public void OnBtnClickSetting()
        {
            IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (sys != null)
            {
                sys.ReqLoadUI(UIID.UIID_ChatSettingUI, null, null, UILayer.UILayer_Illegal, null, null);
            }
        }

        /// <summary>
        /// Removes the attribute handler added in Start by passing a new delegate for the same
        /// method and instance. If there is no hero by then, nothing is removed.
        /// </summary>
        private void OnDestroy()
        {
            IActorManager manager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (manager != null)
            {
                SceneActor hero = manager.GetHero();
                if (hero != null)
                {
                    hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyByteAttrCallback(this.OnModifyHeroByteAttr));
                }
            }
        }        

        public void OnGameLogToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_GameLog;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(false);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
            }
        }

        /// <summary>
        /// Toggles the debug helper only when OpenDebugConsole returns true.
        /// </summary>
        public void OnHDebugSwitch()
        {
            if (MonoSingleton<HDebugHelper>.Instance != null)
            {
                if (MonoSingleton<HDebugHelper>.Instance.OpenDebugConsole())
                {
                    MonoSingleton<HDebugHelper>.Instance.ToggleHDebug();
                }
            }
        }

        /// <summary>
        /// Load callback that unboxes para as an int, casts it to EnmOpenHeroUIType and sets it on
        /// the first Bag found under the loaded UI.
        /// </summary>
        private void OnHeroUIloadedOk(object para, GameObject go)
        {
            if ((go != null) && (para != null))
            {
                EnmOpenHeroUIType openHeroUIType = (EnmOpenHeroUIType)((int)para);
                Bag componentInChildren = go.GetComponentInChildren<Bag>();
                if (componentInChildren != null)
                {
                    componentInChildren.OPENTYPE = openHeroUIType;
                }
            }
        }

        /// <summary>
        /// Reacts only to ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE. A new value of 1 switches to the Nanman
        /// toggle set, and a change from 1 to 0 switches back to the main set; other values are
        /// ignored.
        /// </summary>
        private void OnModifyHeroByteAttr(int iAttrType, byte iOldValue, byte iNewValue)
        {
            if (iAttrType == net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE)
            {
                if (iNewValue == 1)
                {
                    this.ShowNanmanChannelToggle();
                }
                else if ((iNewValue == 0) && (iOldValue == 1))
                {
                    this.ShowMainChannelToggle();
                }
            }
        }

        /// <summary>
        /// Switches the send button between its send state with the red sprite and its common-input
        /// state with the blue sprite; OnClickSend uses the same test. ShowOrHideInputField also
        /// calls this so the button matches after a channel switch.
        /// </summary>
        public void OnInputValueChanged()
        {
            if (this.BeautyToggle.isOn || this.IsTextInputed())
            {
                this.m_SendBtnText.text = "發 送";
                this.m_ImgSendBtn.sprite = this.m_SptRedBtn;
            }
            else
            {
                this.m_SendBtnText.text = "常 用";
                this.m_ImgSendBtn.sprite = this.m_SptBlueBtn;
            }
        }

        public void OnNanmanToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Nanman;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 0x11;
            }
        }

        public void OnNearToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Near;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 1;
            }
        }

        /// <summary>
        /// Callback of the world-channel notice. para must be a boxed bool: true turns
        /// WorldChannelSpeakRemind off so ShowWorldChannelSpeakNotify stops asking, and false
        /// leaves it on.
        /// </summary>
        private void OnNoRemindCallBack(object para = null)
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if ((sys != null) && (sys.GetChatContentMgr() != null))
            {
                sys.GetChatContentMgr().WorldChannelSpeakRemind = !((bool)para);
            }
        }

        /// <summary>
        /// Private is writable only when kPara carries a player name. The input is then prefilled
        /// with fixed text around that name; otherwise the notify text replaces the input row.
        /// </summary>
        public void OnPrivateToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Private;
                this.UpdateChatPanelUI(this.m_CurChannel);
                if ((this.kPara != null) && !string.IsNullOrEmpty(this.kPara.strPlayerName))
                {
                    this.ShowOrHideInputField(true);
                    this.m_inputField.text = "悄悄對" + this.kPara.strPlayerName + "說";
                }
                else
                {
                    this.ShowOrHideInputField(false);
                }
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
            }
        }

        public void OnRegionToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_Region;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(true);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
                this.m_uCurrentVoiceChannel = 2;
            }
        }

        /// <summary>
        /// bPointerDown holds the result of _CheckVoiceChannelPermission, where true means refused.
        /// Recording starts only when it is false, and then the gesture flags and the hold timer
        /// are reset.
        /// </summary>
        public void OnSpeakButtonPointerDown()
        {
            bool bPointerDown = this._CheckVoiceChannelPermission(true);
            if (!bPointerDown)
            {
                this.m_MicrophoneTips.SetActive(true);
                if (this.m_VoiceSystem != null)
                {
                    this.m_VoiceSystem.StartRecord(m_strRecordFilePath);
                }
                this.m_bTriggerPointerUp = false;
                this.m_bTriggerPointerExit = false;
                this.m_bMicrophoneButtonPointerDown = true;
                this.m_fOfflineVoiceStartRecordTimer = 0f;
            }
        }

        /// <summary>
        /// Marks that the pointer left the button, which starts the 2-second forced-release
        /// countdown in _UpdateOfflineVoice. If no release has been handled yet, it swaps to the
        /// cancel hint. The hold timer stops, and the overtime flag is cleared so the coming forced
        /// release is processed.
        /// </summary>
        public void OnSpeakButtonPointerExit()
        {
            this.m_bTriggerPointerExit = true;
            this.m_fForceTriggerPointerUpTimer = 0f;
            if (!this.m_bTriggerPointerUp)
            {
                this.m_MicrophoneTips.SetActive(false);
                this.m_MicrophoneCancelTips.SetActive(true);
            }
            this.m_bMicrophoneButtonPointerDown = false;
            this.m_bOfflineVoiceRecordOvertime = false;
        }

        /// <summary>
        /// The first release after a 10-second forced stop only clears the overtime flag.
        /// Otherwise, when permission passes, it stops recording and hides both hints. Without
        /// permission nothing changes, not even m_bTriggerPointerUp.
        /// </summary>
        public void OnSpeakButtonPointerUp()
        {
            if (!this.m_bOfflineVoiceRecordOvertime)
            {
                if (!this._CheckVoiceChannelPermission(false))
                {
                    this.m_bTriggerPointerUp = true;
                    // The last StopRecord argument is true when the pointer never left the button
                    // and false after an exit.
                    if (!this.m_bTriggerPointerExit)
                    {
                        if (this.m_VoiceSystem != null)
                        {
                            this.m_VoiceSystem.StopRecord(m_strRecordFilePath, this.m_uCurrentVoiceChannel, this.m_szVoiceTargetName, this.m_ullTargetRoleID, 1, true);
                        }
                    }
                    else if (this.m_VoiceSystem != null)
                    {
                        this.m_VoiceSystem.StopRecord(m_strRecordFilePath, this.m_uCurrentVoiceChannel, this.m_szVoiceTargetName, this.m_ullTargetRoleID, 1, false);
                    }
                    this.m_MicrophoneTips.SetActive(false);
                    this.m_MicrophoneCancelTips.SetActive(false);
                    this.m_bMicrophoneButtonPointerDown = false;
                }
            }
            else
            {
                this.m_bOfflineVoiceRecordOvertime = false;
            }
        }

        public void OnSystemToggleValueChanged(bool check)
        {
            if (check)
            {
                this.ClearChatPanel();
                this.m_CurChannel = EnmChatChannelType.eChatChannelType_System;
                this.UpdateChatPanelUI(this.m_CurChannel);
                this.ShowOrHideInputField(false);
                this.SetCurChannel();
                this.ScrollCurChanelToButtom();
                this.m_inputFieldPlaceholder.SetActive(false);
            }
        }

        /// <summary>
        /// If the link panel is open, turns its common-input toggle on. Otherwise it loads the
        /// panel with parameter 1, so _OnChatLinkPanelLoaded sets the matching open type.
        /// </summary>
        private void OpenCommonInput()
        {
            IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (sys != null)
            {
                GameObject go = sys.GetUI(UIID.UIID_ChatLinkPanel);
                if (go != null)
                {
                    ChatLinkPanel component = go.GetComponent<ChatLinkPanel>();
                    if (component != null)
                    {
                        component.OpenUIType = EnmChatLinkPanelOpenUIType.ChatPanelUI;
                        component.kCommonInputToggle.isOn = true;
                    }
                }
                else
                {
                    sys.ReqLoadUI(UIID.UIID_ChatLinkPanel, new UILoadOKDelegate(_OnChatLinkPanelLoaded), 1, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Anchors the main panel to the left edge stretched vertically, then places it one own
        /// width to the right at y 0.
        /// </summary>
        public void PushDownMainPanel()
        {
            this.m_MainPanel.anchorMin = new Vector2(0f, 0f);
            this.m_MainPanel.anchorMax = new Vector2(0f, 1f);
            this.m_MainPanel.anchoredPosition = new Vector2((float)this.m_MainPanel.rect.width, 0f);
        }

        /// <summary>
        /// Uses the same anchors, but y becomes the height of the link panel's toggle bar so the
        /// main panel sits above it; without a loaded link panel only the anchors change. Example:
        /// a width of 400 and a bar height of 180 give (400, 180).
        /// </summary>
        public void PushUpMainPanel()
        {
            this.m_MainPanel.anchorMin = new Vector2(0f, 0f);
            this.m_MainPanel.anchorMax = new Vector2(0f, 1f);
            IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (sys != null)
            {
                GameObject go = sys.GetUI(UIID.UIID_ChatLinkPanel);
                if (go != null)
                {
                    ChatLinkPanel component = go.GetComponent<ChatLinkPanel>();
                    if ((component != null) && (component.rectLinkTogglePanel != null))
                    {
                        this.m_MainPanel.anchoredPosition = new Vector2((float)this.m_MainPanel.rect.width, component.rectLinkTogglePanel.rect.height);
                    }
                }
            }
        }

        public void OnClickSpeak()
        {
        }

        /// <summary>
        /// Toggles between text mode (input, backing, send and link buttons) and voice mode (speak
        /// button only), based on whether the input field is active in the hierarchy.
        /// switchTextSpeak and switchVoiceSpeak set the same two states.
        /// </summary>
        public void OnClickVoice()
        {
            if (this.m_inputField.gameObject.activeInHierarchy)
            {
                this.m_KeyVoice.GetComponent<Image>().sprite = this.m_spriteKey;
                this.m_inputField.gameObject.SetActive(false);
                this.m_GoinputFieldBack.SetActive(false);
                this.m_SpeakBtn.SetActive(true);
                this.m_LinkBtn.SetActive(false);
                this.m_SendBtn.SetActive(false);
            }
            else
            {
                this.m_KeyVoice.GetComponent<Image>().sprite = this.m_spriteVoice;
                this.m_inputField.gameObject.SetActive(true);
                this.m_GoinputFieldBack.SetActive(true);
                this.m_SpeakBtn.SetActive(false);
                this.m_SendBtn.SetActive(true);
                this.m_LinkBtn.SetActive(true);
            }
        }

        /// <summary>
        /// Puts one bag item link in the input, replacing any earlier link and typed text because
        /// ClearInputText runs first. The chat system fills strLinkName and the encoded inputText,
        /// and the field shows the name in angle brackets. Example: after clearing, iLinkStart is
        /// 0, and for the name "Sword" the text is "&lt;Sword&gt;" and iLinkEnd is 6. Nothing
        /// happens while a link of another kind is recorded.
        /// </summary>
        public void GeneratePropsLink(uint uID, int iBagID, int iSlotID, ulong ullItemGID)
        {
            if ((this.enmLinkType == EnmChatContentLinkType.eChatContentLinkType_None) || (this.enmLinkType == EnmChatContentLinkType.eChatContentLinkType_BagItem))
            {
                this.ClearInputText();
                string strLinkName = string.Empty;
                IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                if (sys != null)
                {
                    sys.GeneratePropsLink(uID, iBagID, iSlotID, ullItemGID, ref strLinkName, ref this.inputText);
                }
                this.iLinkStart = this.m_inputField.text.Length;
                this.m_inputField.text = this.m_inputField.text + "<" + strLinkName + ">";
                this.iLinkEnd = this.m_inputField.text.Length - 1;
                this.enmLinkType = EnmChatContentLinkType.eChatContentLinkType_BagItem;
            }
        }

        /// <summary>
        /// Has the chat content manager save its input history when the chat system and manager
        /// exist.
        /// </summary>
        private void SaveInputHistory()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                if (chatContentMgr != null)
                {
                    chatContentMgr.SaveInputHistory();
                }
            }
        }

        /// <summary>
        /// Scrolls ChatPanel's ScrollRect to the newest row. When the list's pivot y is below 0.2,
        /// or the list is taller than the viewport, the list is anchored at bottom-centre with a
        /// bottom-left pivot so it grows upward; a viewport 500 high with a list 800 high is
        /// re-anchored. normalizedPosition (0, 0) then shows the bottom. If the child paths are
        /// missing, nothing is done.
        /// </summary>
        public void ScrollCurChanelToButtom()
        {
            Transform contentList = this.ChatPanel.transform.Find("ScrollRect/ContentList");
            if (contentList != null)
            {
                RectTransform rectContentList = contentList.GetComponent<RectTransform>();
                Transform scrollRect = this.ChatPanel.transform.Find("ScrollRect");
                if (scrollRect != null)
                {
                    RectTransform rectScrollRect = scrollRect.GetComponent<RectTransform>();
                    if ((rectContentList != null) && (rectScrollRect != null))
                    {
                        if ((Mathf.Abs(rectContentList.pivot.y) < 0.2f) || (rectScrollRect.rect.height < rectContentList.rect.height))
                        {
                            rectContentList.anchorMin = new Vector2(0.5f, 0f);
                            rectContentList.anchorMax = new Vector2(0.5f, 0f);
                            rectContentList.pivot = new Vector2(0f, 0f);
                        }
                    }
                    scrollRect.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0f, 0f);
                }
            }
        }

        /// <summary>
        /// Input longer than 261 characters is dropped. This matches the highest characterLimit that
        /// Start sets.
        /// </summary>
        private void Send()
        {
            // Without a placed link, the field text is sent as typed.
            if (!string.IsNullOrEmpty(this.m_inputField.text) && (this.m_inputField.text.Length <= 261))
            {
                if ((this.iLinkEnd == -1) || (this.enmLinkType == EnmChatContentLinkType.eChatContentLinkType_None))
                {
                    this.inputText = this.m_inputField.text;
                }
                else if (this.enmLinkType == EnmChatContentLinkType.eChatContentLinkType_BagItem)
                {
                    // The link bounds are found again because the user may have typed before or
                    // after the link. Example: "buy <Sword> now" gives start 4 and end 10, left
                    // "buy " and right " now", and GeneratePropsLinkText joins them with the
                    // encoded link. If either bracket is missing, the raw text is sent.
                    this.iLinkStart = this.m_inputField.text.IndexOf('<');
                    this.iLinkEnd = this.m_inputField.text.IndexOf('>');
                    if ((this.iLinkStart == -1) || (this.iLinkEnd == -1))
                    {
                        this.inputText = this.m_inputField.text;
                    }
                    else
                    {
                        string strLeft = this.m_inputField.text.Substring(0, this.iLinkStart);
                        string strRight = this.m_inputField.text.Substring(this.iLinkEnd + 1);
                        IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                        if (sys != null)
                        {
                            this.inputText = sys.GeneratePropsLinkText(strLeft, this.inputText, strRight);
                        }
                    }
                }

                // A target name is set only on Private with a player name in kPara; every other
                // send has an empty target.
                string dstTarget = string.Empty;
                if (((this.m_CurChannel == EnmChatChannelType.eChatChannelType_Private) && (this.kPara != null)) && !string.IsNullOrEmpty(this.kPara.strPlayerName))
                {
                    dstTarget = this.kPara.strPlayerName;
                }
                ((IChatSys)GameKernel.Get(EServiceType.ChatSys)).OnSendSpeak((uint)this.m_CurChannel, 0, dstTarget, this.inputText, 0L);
                this.ScrollCurChanelToButtom();
            }
        }

        /// <summary>
        /// History is updated after Send and before ClearInputText, because UpdateInputHistory
        /// reads the field text and the link type that clearing resets.
        /// </summary>
        private void SendChatContent()
        {
            this.Send();
            this.UpdateInputHistory();
            this.ClearInputText();
        }

        /// <summary>
        /// Sends only when the chat system exists and its FilterEmptyString check on the field text
        /// returns false.
        /// </summary>
        private void SendChatText()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if ((sys != null) && !sys.FilterEmptyString(this.m_inputField.text))
            {
                this.SendChatContent();
            }
        }

        /// <summary>
        /// Pushes m_CurChannel to the chat system; the Show*Toggle methods read it back through
        /// GetCurChannel.
        /// </summary>
        private void SetCurChannel()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                sys.SetCurChannel(this.m_CurChannel);
            }
        }

        /// <summary>
        /// Turns every active toggle in ToggleGroup off, then turns on the one for eType. Setting
        /// isOn raises the toggle's onValueChanged, so the handler wired to it can switch the view.
        /// Types without a case, such as Private and Region, leave every toggle off.
        /// </summary>
        public void SetChannelToggle(EnmChatChannelType eType)
        {
            Transform transform = this.ToggleGroup.GetComponent<Transform>();
            int index;

            if (transform != null)
            {
                index = 0;
                while (index < transform.childCount)
                {
                    Toggle component = transform.GetChild(index).GetComponent<Toggle>();
                    if ((component != null) && component.gameObject.activeInHierarchy)
                    {
                        component.isOn = false;
                    }
                    index++;
                }
            }
            switch (eType)
            {
                case EnmChatChannelType.eChatChannelType_Zonghe:
                    this.ZongheToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_System:
                    this.SystemToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_World:
                    this.WorldToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Nanman:
                    this.NanmanToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Country:
                    this.CountryToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Family:
                    this.FamilyToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Team:
                    this.TeamToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Near:
                    this.NearToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Ally:
                    this.AllyToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Beauty:
                    this.BeautyToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_GameLog:
                    this.GameLog.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Battle_Me:
                    this.BattleMeToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Battle_All:
                    this.BattleAllToggle.isOn = true;
                    return;
                case EnmChatChannelType.eChatChannelType_Battle_System:
                    this.BattleSysToggle.isOn = true;
                    return;
            }
        }

        /// <summary>
        /// Refreshes the family and team badges, skipping the badge of the channel being viewed.
        /// </summary>
        private void SetToggleNewContentNumText()
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                if (chatContentMgr != null)
                {
                    if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_Family)
                    {
                        this.SetToggleNewContentNumText(EnmChatChannelType.eChatChannelType_Family);
                    }
                    if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_Team)
                    {
                        this.SetToggleNewContentNumText(EnmChatChannelType.eChatChannelType_Team);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the badge with the stored count when that count is above 0, and otherwise hides it
        /// with empty text. Inactive children are included in the Text search because the badge may
        /// currently be hidden.
        /// </summary>
        private void SetToggleNewContentNumText(EnmChatChannelType eType)
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                if (chatContentMgr != null)
                {
                    GameObject toggleNewTextGoByType = this.GetToggleNewTextGoByType((uint)eType);
                    if (toggleNewTextGoByType != null)
                    {
                        Text[] componentsInChildren = toggleNewTextGoByType.GetComponentsInChildren<Text>(true);
                        if ((componentsInChildren != null) && (componentsInChildren.Length > 0))
                        {
                            if (chatContentMgr.DicNewContent.ContainsKey(eType) && (chatContentMgr.DicNewContent[eType] > 0))
                            {
                                toggleNewTextGoByType.SetActive(true);
                                componentsInChildren[0].text = chatContentMgr.DicNewContent[eType].ToString();
                            }
                            else
                            {
                                toggleNewTextGoByType.SetActive(false);
                                componentsInChildren[0].text = string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Battle-only toggle set. It keeps a battle channel in the chat system, using Battle_Me
        /// when another channel was current, shows the three battle toggles, selects the current
        /// one, and hides the setting, bonus and horn buttons.
        /// </summary>
        public void ShowBattleToggle()
        {
            this.HideAllChannelToggle();
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                EnmChatChannelType curChannel = sys.GetCurChannel();
                if ((((curChannel != EnmChatChannelType.eChatChannelType_Battle_Me) && (curChannel != EnmChatChannelType.eChatChannelType_Battle_All)) && (curChannel != EnmChatChannelType.eChatChannelType_Battle_System)))
                {
                    curChannel = EnmChatChannelType.eChatChannelType_Battle_Me;
                    sys.SetCurChannel(curChannel);
                }
                this.ShowToggle(EnmChatChannelType.eChatChannelType_Battle_Me);
                this.ShowToggle(EnmChatChannelType.eChatChannelType_Battle_All);
                this.ShowToggle(EnmChatChannelType.eChatChannelType_Battle_System);
                this.SetChannelToggle(curChannel);
            }
            this.UpdateToggleSize();
            this.m_GoSettingBtn.SetActive(false);
            this.m_GoBonusBtn.SetActive(false);
            if (this.m_GoHornBtn != null)
            {
                this.m_GoHornBtn.SetActive(false);
            }
        }

        /// <summary>
        /// With chat shielding on, only the battle toggles appear. Otherwise IsNanmanKuafu picks
        /// the Nanman set or the main set, and the main set is used when the savage assault service
        /// is missing. enmOpenChatUIType may then override the selection to Beauty, World or
        /// Country; other open types keep the selection the set made.
        /// </summary>
        private void ShowChannelToggle()
        {
            IChatSys chatSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if ((chatSys != null) && chatSys.bChatSheild)
            {
                this.ShowBattleToggle();
            }
            else
            {
                bool isNanmanKuafu = false;
                ISavageAssaultSys savageSys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
                if (savageSys != null)
                {
                    isNanmanKuafu = savageSys.IsNanmanKuafu(null);
                    if (isNanmanKuafu)
                    {
                        this.ShowNanmanChannelToggle();
                    }
                    else
                    {
                        this.ShowMainChannelToggle();
                    }
                }
                else
                {
                    this.ShowMainChannelToggle();
                }
                switch (this.enmOpenChatUIType)
                {
                    case EnmOpenChatUIType.eOpenChatUIType_BeautyChat:
                        this.SetChannelToggle(EnmChatChannelType.eChatChannelType_Beauty);
                        return;

                    case EnmOpenChatUIType.eOpenChatUIType_HornChat:
                        this.SetChannelToggle(EnmChatChannelType.eChatChannelType_World);
                        return;

                    case EnmOpenChatUIType.eOpenChatUIType_MyCountry:
                        this.SetChannelToggle(EnmChatChannelType.eChatChannelType_Country);
                        return;
                }
            }
        }

        /// <summary>
        /// ZhuBO layout, always called together with ShowHornPanel. On World it changes nothing.
        /// Elsewhere it hides the horn panel; on Beauty it shows the ZhuBO panel and lowers the
        /// main panel's top by its height, and on other channels it hides the ZhuBO panel and
        /// restores full height. Example: a ZhuBO panel 150 high gives offsetMax (0, -150).
        /// </summary>
        private void ShowZhuBoPanel()
        {
            if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_World)
            {
                this.m_HornChatPanel.SetActive(false);
                if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_Beauty)
                {
                    if (this.m_ZhuBOPanel != null)
                    {
                        this.m_ZhuBOPanel.SetActive(false);
                    }
                    if (this.rectMainChatPanel != null)
                    {
                        this.rectMainChatPanel.offsetMin = new Vector2(0f, 0f);
                        this.rectMainChatPanel.offsetMax = new Vector2(0f, 0f);
                    }
                }
                else
                {
                    if (this.m_ZhuBOPanel != null)
                    {
                        this.m_ZhuBOPanel.SetActive(true);
                    }
                    if (this.m_RectZhuBOPanel != null)
                    {
                        this.rectMainChatPanel.offsetMin = new Vector2(0f, 0f);
                        this.rectMainChatPanel.offsetMax = new Vector2(0f, -this.m_RectZhuBOPanel.rect.height);
                    }
                }
            }
        }

        /// <summary>
        /// Horn layout, skipped on Beauty. Otherwise it hides the ZhuBO panel; away from World it
        /// also hides the horn panel and restores full height. On World the horn panel appears only
        /// when show type 8 has stored content, and the main panel's top then drops by the horn
        /// panel's height.
        /// </summary>
        private void ShowHornPanel()
        {
            if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_Beauty)
            {
                if (this.m_ZhuBOPanel != null)
                {
                    this.m_ZhuBOPanel.SetActive(false);
                }
                if (this.m_CurChannel != EnmChatChannelType.eChatChannelType_World)
                {
                    this.m_HornChatPanel.SetActive(false);
                    if (this.rectMainChatPanel != null)
                    {
                        this.rectMainChatPanel.offsetMin = new Vector2(0f, 0f);
                        this.rectMainChatPanel.offsetMax = new Vector2(0f, 0f);
                    }
                }
                else
                {
                    IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                    if (sys != null)
                    {
                        List<ChatContentInfo> list = sys.GetChatContentMgr().GetChatContent(8);
                        if ((list != null) && (list.Count > 0))
                        {
                            this.m_HornChatPanel.SetActive(true);
                            if (this.rectMainChatPanel != null)
                            {
                                this.rectMainChatPanel.offsetMin = new Vector2(0f, 0f);
                                this.rectMainChatPanel.offsetMax = new Vector2(0f, -this.rectHornPanel.rect.height);
                            }
                        }
                        else
                        {
                            this.m_HornChatPanel.SetActive(false);
                            if (this.rectMainChatPanel != null)
                            {
                                this.rectMainChatPanel.offsetMin = new Vector2(0f, 0f);
                                this.rectMainChatPanel.offsetMax = new Vector2(0f, 0f);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows an OK box with a no-remind option, only on World and only while
        /// WorldChannelSpeakRemind is true. The silver cost goes into custom string 1 before the
        /// text is fetched, and OnNoRemindCallBack receives the player's choice.
        /// </summary>
        private void ShowWorldChannelSpeakNotify()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            IGameTextManager manager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if ((this.m_CurChannel == EnmChatChannelType.eChatChannelType_World) && (uiSys != null) && (manager != null) && (sys != null) && sys.GetChatContentMgr().WorldChannelSpeakRemind)
            {
                int silverNum = sys.GetSilverNumWorldChannel();
                manager.SetCustomStringData(1, silverNum.ToString());
                uiSys.NotifyMessage(ENMMessageBoxType.OK_NOREMIND, manager.GetGameText(ENMGameTextID.TEXTID_CHAT_WORLD_QUERY), true, null, null, null, null, false, false, 0, null, null, true, new MessageboxCallBack(this.OnNoRemindCallBack), true, 0);
            }
        }

        /// <summary>
        /// Normal toggle set: hides Region, System, Nanman and the three battle toggles and
        /// activates every other toggle. It then refreshes badges, labels and cell sizes, and shows
        /// the bonus button only when the hero's level is at least LuckyMoneySys.iBonusLevel.
        /// </summary>
        public void ShowMainChannelToggle()
        {
            Transform transform = this.ToggleGroup.GetComponent<Transform>();
            int toggleIndex;
            int toggleCount;
            Transform transform2;

            if (transform != null)
            {
                toggleIndex = 0;
                toggleCount = transform.childCount;
                while (toggleIndex < toggleCount)
                {
                    transform2 = transform.GetChild(toggleIndex);
                    if ((transform2.gameObject == this.RegionToggle.gameObject) || (transform2.gameObject == this.SystemToggle.gameObject) || (transform2.gameObject == this.NanmanToggle.gameObject) || (transform2.gameObject == this.BattleMeToggle.gameObject) || (transform2.gameObject == this.BattleAllToggle.gameObject) || (transform2.gameObject == this.BattleSysToggle.gameObject))
                    {
                        transform2.gameObject.SetActive(false);
                    }
                    else if (!transform2.gameObject.activeInHierarchy)
                    {
                        transform2.gameObject.SetActive(true);
                    }
                    toggleIndex++;
                }
            }
            // A chat-system channel that has no toggle in this set (Nanman or a battle channel) is
            // replaced by Country before it is selected.
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys) as IChatSys;
            if (sys != null)
            {
                EnmChatChannelType curChannel = sys.GetCurChannel();
                if ((curChannel == EnmChatChannelType.eChatChannelType_Nanman) || ((curChannel == EnmChatChannelType.eChatChannelType_Battle_Me) || ((curChannel == EnmChatChannelType.eChatChannelType_Battle_All) || (curChannel == EnmChatChannelType.eChatChannelType_Battle_System))))
                {
                    curChannel = EnmChatChannelType.eChatChannelType_Country;
                    sys.SetCurChannel(curChannel);
                }
                this.SetChannelToggle(curChannel);
            }
            this.SetToggleNewContentNumText();
            transform = this.ToggleTextGroup.GetComponent<Transform>();
            if (transform != null)
            {
                int index = 0;
                int childCount = transform.childCount;
                while (index < childCount)
                {
                    transform2 = transform.GetChild(index);
                    if ((transform2.gameObject == this.TextRegionToggle.gameObject) || (((transform2.gameObject == this.TextSystemToggle.gameObject) || (transform2.gameObject == this.TextNanmanToggle.gameObject) || (transform2.gameObject == this.TextBattleMe.gameObject) || (transform2.gameObject == this.TextBattleAll.gameObject) || (transform2.gameObject == this.TextBattleSys.gameObject))))
                    {
                        transform2.gameObject.SetActive(false);
                    }
                    else if (!transform2.gameObject.activeInHierarchy)
                    {
                        transform2.gameObject.SetActive(true);
                    }
                    index++;
                }
            }
            this.UpdateToggleSize();
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                int heroLevel = hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
                if (heroLevel >= LuckyMoneySys.iBonusLevel)
                {
                    this.m_GoBonusBtn.SetActive(true);
                }
                else
                {
                    this.m_GoBonusBtn.SetActive(false);
                }
            }
            this.m_GoSettingBtn.SetActive(true);
            // The place-link button is hidden only when the Beauty toggle is both visible and on.
            if (this.BeautyToggle.gameObject.activeInHierarchy && this.BeautyToggle.isOn)
            {
                this.m_GoPlaceBtn.SetActive(false);
            }
            else
            {
                this.m_GoPlaceBtn.SetActive(true);
            }
            if (this.m_GoHornBtn != null)
            {
                this.m_GoHornBtn.SetActive(true);
            }
        }

        /// <summary>
        /// Nanman toggle set: only the World, Nanman and Near toggles. A current channel of World,
        /// Near or Nanman is kept, and any other becomes Nanman. The bonus and setting buttons are
        /// hidden; the horn button is left as it was.
        /// </summary>
        private void ShowNanmanChannelToggle()
        {
            this.HideAllChannelToggle();
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                EnmChatChannelType curChannel = sys.GetCurChannel();
                switch (curChannel)
                {
                    case EnmChatChannelType.eChatChannelType_World:
                    case EnmChatChannelType.eChatChannelType_Near:
                    case EnmChatChannelType.eChatChannelType_Nanman:
                        break;

                    default:
                        curChannel = EnmChatChannelType.eChatChannelType_Nanman;
                        sys.SetCurChannel(curChannel);
                        break;
                }
                this.ShowToggle(EnmChatChannelType.eChatChannelType_World);
                this.ShowToggle(EnmChatChannelType.eChatChannelType_Nanman);
                this.ShowToggle(EnmChatChannelType.eChatChannelType_Near);
                this.SetChannelToggle(curChannel);
            }
            this.UpdateToggleSize();
            this.m_GoBonusBtn.SetActive(false);
            this.m_GoSettingBtn.SetActive(false);
        }

        /// <summary>
        /// Shows the input row, or hides it and shows a notice: the GameLog text on GameLog, the
        /// cannot-speak text elsewhere, and blank when the lookup returns nothing. On Beauty it
        /// forces text mode and disables the key/voice button, which other input channels
        /// re-enable. It always refreshes the send button at the end.
        /// </summary>
        private void ShowOrHideInputField(bool bShow)
        {
            if (bShow)
            {
                this.m_inputGroup.SetActive(true);
                this.m_NotifyText.SetActive(false);
                if (this.m_CurChannel == EnmChatChannelType.eChatChannelType_Beauty)
                {
                    this.switchTextSpeak();
                    this.m_KeyVoice.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.m_KeyVoice.GetComponent<Button>().interactable = true;
                }
            }
            else
            {
                this.m_inputGroup.SetActive(false);
                this.m_NotifyText.SetActive(true);
                string result = string.Empty;
                if (this.m_CurChannel == EnmChatChannelType.eChatChannelType_GameLog)
                {
                    GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_CHAT_GAMELOG, out result);
                }
                else
                {
                    GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_CHAT_CANTSPEAK, out result);
                }
                if (!string.IsNullOrEmpty(result))
                {
                    this.m_NotifyText.GetComponentInChildren<Text>().text = result;
                }
                else
                {
                    this.m_NotifyText.GetComponentInChildren<Text>().text = string.Empty;
                }
            }
            this.OnInputValueChanged();
        }

        /// <summary>
        /// Activates the toggle and label for World, Near, Nanman or one of the three battle
        /// channels; any other type does nothing.
        /// </summary>
        private void ShowToggle(EnmChatChannelType eType)
        {
            Toggle worldToggle = null;
            GameObject targetObject = null;
            OnToggleValueChanged handler = null;
            switch (eType)
            {
                case EnmChatChannelType.eChatChannelType_World:
                    worldToggle = this.WorldToggle;
                    targetObject = this.TextWorldToggle.gameObject;
                    handler = new OnToggleValueChanged(this.OnWorldToggleValueChanged);
                    break;

                case EnmChatChannelType.eChatChannelType_Near:
                    worldToggle = this.NearToggle;
                    targetObject = this.TextNearToggle.gameObject;
                    handler = new OnToggleValueChanged(this.OnNearToggleValueChanged);
                    break;

                case EnmChatChannelType.eChatChannelType_Battle_Me:
                    worldToggle = this.BattleMeToggle;
                    targetObject = this.TextBattleMe.gameObject;
                    handler = new OnToggleValueChanged(this.OnBattleMeToggleValueChanged);
                    break;

                case EnmChatChannelType.eChatChannelType_Battle_All:
                    worldToggle = this.BattleAllToggle;
                    targetObject = this.TextBattleAll.gameObject;
                    handler = new OnToggleValueChanged(this.OnBattleAllToggleValueChanged);
                    break;

                case EnmChatChannelType.eChatChannelType_Battle_System:
                    worldToggle = this.BattleSysToggle;
                    targetObject = this.TextBattleSys.gameObject;
                    handler = new OnToggleValueChanged(this.OnBattleSysToggleValueChanged);
                    break;

                case EnmChatChannelType.eChatChannelType_Nanman:
                    worldToggle = this.NanmanToggle;
                    targetObject = this.TextNanmanToggle.gameObject;
                    handler = new OnToggleValueChanged(this.OnNanmanToggleValueChanged);
                    break;
            }
            if (worldToggle != null)
            {
                worldToggle.gameObject.SetActive(true);
                targetObject.SetActive(true);
            }
        }

        /// <summary>
        /// Text mode, the same state as the second branch of OnClickVoice.
        /// </summary>
        private void switchTextSpeak()
        {
            this.m_KeyVoice.GetComponent<Image>().sprite = this.m_spriteVoice;
            this.m_inputField.gameObject.SetActive(true);
            this.m_GoinputFieldBack.SetActive(true);
            this.m_SpeakBtn.SetActive(false);
            this.m_SendBtn.SetActive(true);
            this.m_LinkBtn.SetActive(true);
        }

        /// <summary>
        /// Voice mode, the same state as the first branch of OnClickVoice.
        /// </summary>
        private void switchVoiceSpeak()
        {
            this.m_KeyVoice.GetComponent<Image>().sprite = this.m_spriteKey;
            this.m_inputField.gameObject.SetActive(false);
            this.m_GoinputFieldBack.SetActive(false);
            this.m_SpeakBtn.SetActive(true);
            this.m_LinkBtn.SetActive(false);
            this.m_SendBtn.SetActive(false);
        }

        /// <summary>
        /// Redraws a channel from stored content. On World the stored show type 8 items go first
        /// and the channel's own list follows; with 3 such items and 5 World items, the 3 go to the
        /// horn root and then the 5 go to the main root.
        /// </summary>
        public void UpdateChatPanelUI(EnmChatChannelType eType)
        {
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                if (this.m_CurChannel == EnmChatChannelType.eChatChannelType_World)
                {
                    List<ChatContentInfo> list = sys.GetChatContentMgr().GetChatContent(8);
                    if ((list != null) && (list.Count > 0))
                    {
                        int index = 0;
                        int count = list.Count;
                        while (index < count)
                        {
                            this.UpdateChatPanelUI(8, list[index]);
                            index++;
                        }
                    }
                }
                List<ChatContentInfo> chatContent = sys.GetChatContentMgr().GetChatContent((uint)eType);
                this.UpdateChatPanelUI((uint)eType, chatContent);
            }
        }

        /// <summary>
        /// Feeds each item to the single-item overload, which refreshes the horn and ZhuBO layout
        /// itself. A null or empty list refreshes the layout here, so switching to an empty channel
        /// still lays it out.
        /// </summary>
        private void UpdateChatPanelUI(uint dwShowType, List<ChatContentInfo> lst)
        {
            if ((lst != null) && (lst.Count > 0))
            {
                int index = 0;
                int count = lst.Count;
                while (index < count)
                {
                    this.UpdateChatPanelUI(dwShowType, lst[index]);
                    index++;
                }
            }
            else
            {
                this.ShowHornPanel();
                this.ShowZhuBoPanel();
            }
        }

        /// <summary>
        /// Handles one message, both during redraws and for live arrivals. It refreshes the layout,
        /// counts the message as unread when its show type differs from the viewed channel, and
        /// draws it when it belongs to the current view.
        /// </summary>
        public void UpdateChatPanelUI(uint dwShowType, ChatContentInfo kInfo)
        {
            this.ShowHornPanel();
            this.ShowZhuBoPanel();
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                ChatContentMgr chatContentMgr = sys.GetChatContentMgr();
                if (chatContentMgr != null)
                {
                    GameObject toggleNewTextGoByType;
                    Text[] componentsInChildren;
                    Text[] textArray2;
                    // AddNewContentNum bumps the count for that type; only show types 4 and 5 have
                    // a badge to update.
                    if (dwShowType != ((uint)this.m_CurChannel))
                    {
                        chatContentMgr.AddNewContentNum((EnmChatChannelType)((int)dwShowType));
                        toggleNewTextGoByType = this.GetToggleNewTextGoByType(dwShowType);
                        if (toggleNewTextGoByType != null)
                        {
                            if (chatContentMgr.DicNewContent.ContainsKey((EnmChatChannelType)((int)dwShowType)))
                            {
                                toggleNewTextGoByType.SetActive(true);
                                componentsInChildren = toggleNewTextGoByType.GetComponentsInChildren<Text>();
                                if ((componentsInChildren != null) && (componentsInChildren.Length > 0))
                                {
                                    componentsInChildren[0].text = chatContentMgr.DicNewContent[(EnmChatChannelType)((int)dwShowType)].ToString();
                                }
                            }
                            else
                            {
                                toggleNewTextGoByType.SetActive(false);
                                textArray2 = toggleNewTextGoByType.GetComponentsInChildren<Text>();
                                if ((textArray2 != null) && (textArray2.Length > 0))
                                {
                                    textArray2[0].text = string.Empty;
                                }
                            }
                        }
                    }
                    // Show types 10, 11, 13, 14, 15 and 0x10 are left out of the Zonghe view;
                    // every other type appears there.
                    bool showInCombinedTab = true;
                    switch (dwShowType)
                    {
                        case 10:
                        case 11:
                        case 13:
                        case 14:
                        case 15:
                        case 0x10:
                            showInCombinedTab = false;
                            break;
                    }
                    // A row is drawn when the type is the viewed channel, when Zonghe is viewed
                    // and the type is allowed there, or when the type is 8 and World is viewed.
                    // Example: a type 4 message arriving on Zonghe is counted unread above and is
                    // also drawn here.
                    if (((dwShowType == ((uint)this.m_CurChannel)) || ((this.m_CurChannel == EnmChatChannelType.eChatChannelType_Zonghe) && showInCombinedTab)) || ((dwShowType == 8) && (this.m_CurChannel == EnmChatChannelType.eChatChannelType_World)))
                    {
                        GameObject oneInstChatContentFromPool = null;
                        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                        if (hero != null)
                        {
                            // Text, Voip and Bonus rows use the hero variant when the speaker's
                            // role ID equals the hero's; GameText always uses its single prefab.
                            bool bHero = false;
                            EnmChatSpeakType speakType = kInfo.SpeakType;
                            switch (speakType)
                            {
                                case EnmChatSpeakType.eChatSpeakType_Text:
                                case EnmChatSpeakType.eChatSpeakType_Voip:
                                case EnmChatSpeakType.eChatSpeakType_Bonus:
                                    bHero = hero.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID) == kInfo.SpeakerRoleID;
                                    break;
                            }
                            oneInstChatContentFromPool = this.GetOneInstChatContentFromPool(bHero, kInfo.SpeakType);
                        }
                        // With no hero or an unsupported speak type there is no row, and the
                        // message is left out of the view.
                        if (oneInstChatContentFromPool == null)
                        {
                            return;
                        }
                        bool notBonus = true;
                        switch (kInfo.SpeakType)
                        {
                            case EnmChatSpeakType.eChatSpeakType_Text:
                                if (this.m_lstImageInfo == null)
                                {
                                    this.m_lstImageInfo = new List<ChatEmojiInfo>();
                                }
                                ChatTextContent component = oneInstChatContentFromPool.GetComponent<ChatTextContent>();
                                if (component != null)
                                {
                                    component.kInfo = kInfo;
                                    component.SetText(this.m_CurChannel, kInfo.lstImageInfo);
                                }
                                break;

                            case EnmChatSpeakType.eChatSpeakType_Voip:
                                {
                                    ChatVoipContent voipContent = oneInstChatContentFromPool.GetComponent<ChatVoipContent>();
                                    if (voipContent != null)
                                    {
                                        voipContent.kInfo = kInfo;
                                        voipContent.UpdateVoipContent(this.m_CurChannel);
                                    }
                                    break;
                                }
                            case EnmChatSpeakType.eChatSpeakType_GameText:
                                {
                                    GameLogItem logItem = oneInstChatContentFromPool.GetComponent<GameLogItem>();
                                    if (logItem != null)
                                    {
                                        logItem.kInfo = kInfo;
                                        logItem.UpdateLogItemUI();
                                    }
                                    break;
                                }
                            case EnmChatSpeakType.eChatSpeakType_Bonus:
                                {
                                    BonusItem bonusItem = oneInstChatContentFromPool.GetComponent<BonusItem>();
                                    if (bonusItem != null)
                                    {
                                        bonusItem.kInfo = kInfo;
                                        bonusItem.UpdateBonusItem(this.m_CurChannel);
                                    }
                                    notBonus = false;
                                    break;
                                }
                        }
                        // Type 8 rows go under the horn root and all others under the main root. A
                        // full root first recycles its first child, the oldest row, so the count
                        // stays at the cap.
                        if (dwShowType == 8)
                        {
                            if (this.m_HornChatContentRoot.transform.childCount >= ChatContentMgr.MAX_CONTENTSIZE_HORNCHANNEL)
                            {
                                Transform child = this.m_HornChatContentRoot.transform.GetChild(0);
                                if ((child != null) && (child.gameObject != null))
                                {
                                    this.DelOneInstContent(child.gameObject);
                                }
                            }
                            // SetParent keeps the world position here, so local position, scale
                            // and rotation are reset afterwards.
                            oneInstChatContentFromPool.transform.SetParent(this.m_HornChatContentRoot.transform);
                            // Every type except Bonus is placed at z = 1e6 before layout. Bonus
                            // items stay at the origin, because notBonus is cleared only for Bonus.
                            if (notBonus)
                            {
                                oneInstChatContentFromPool.transform.localPosition = new Vector3(0f, 0f, 1E+06f);
                            }
                            else
                            {
                                oneInstChatContentFromPool.transform.localPosition = Vector3.zero;
                            }
                            oneInstChatContentFromPool.transform.localScale = Vector3.one;
                            oneInstChatContentFromPool.transform.localRotation = Quaternion.identity;
                        }
                        else
                        {
                            if (this.m_ChatContentRoot.transform.childCount >= ChatContentMgr.MAX_CONTENTSIZE_PERCHANNEL_SHOW)
                            {
                                Transform transform3 = this.m_ChatContentRoot.transform.GetChild(0);
                                if ((transform3 != null) && (transform3.gameObject != null))
                                {
                                    this.DelOneInstContent(transform3.gameObject);
                                }
                            }
                            oneInstChatContentFromPool.transform.SetParent(this.m_ChatContentRoot.transform);
                            if (notBonus)
                            {
                                oneInstChatContentFromPool.transform.localPosition = new Vector3(0f, 0f, 1E+06f);
                            }
                            else
                            {
                                oneInstChatContentFromPool.transform.localPosition = Vector3.zero;
                            }
                            oneInstChatContentFromPool.transform.localScale = Vector3.one;
                            oneInstChatContentFromPool.transform.localRotation = Quaternion.identity;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits ToggleGroup's height into iToggleNum rows after subtracting the spacing between
        /// them; the text grid gets the same cell height with RectToggleGroup's width. Example: a
        /// height of 600, spacing of 10 and 6 toggles give (600 - 50) / 6 ≈ 91.7 per cell.
        /// </summary>
        private void UpdateToggleSize()
        {
            this.ToggleGroupGrid.cellSize = new Vector2(this.ToggleGroup.GetComponent<RectTransform>().rect.width, (this.ToggleGroup.GetComponent<RectTransform>().rect.height - this.ToggleGroupGrid.spacing.y * (this.iToggleNum - 1)) / ((float)this.iToggleNum));
            this.ToggleTextGroupGrid.cellSize = new Vector2(this.RectToggleGroup.rect.width, (this.ToggleGroup.GetComponent<RectTransform>().rect.height - this.ToggleGroupGrid.spacing.y * (this.iToggleNum - 1)) / ((float)this.iToggleNum));
        }

        /// <summary>
        /// Advances the voice gesture timers and the upload once per frame.
        /// </summary>
        private void Update()
        {
            this._UpdateOfflineVoice();
        }

        /// <summary>
        /// Adds the field text to the chat system's input history only when no link is in the
        /// input, so link messages are not kept as history.
        /// </summary>
        private void UpdateInputHistory()
        {
            if (this.enmLinkType == EnmChatContentLinkType.eChatContentLinkType_None)
            {
                IChatSys sys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
                if (sys != null)
                {
                    sys.UpdateInputHistory(this.m_inputField.text);
                }
            }
        }

        /// <summary>
        /// Handler signature that ShowToggle uses when it picks a toggle's handler.
        /// </summary>
        public delegate void OnToggleValueChanged(bool check);
    }
}
