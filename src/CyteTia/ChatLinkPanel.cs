/*
 * Runs a chat attachment panel that opens over one of three host chat windows: the chat panel, the
 * friend window or the horn chat. Setting OpenUIType finds the host's component through the UI
 * system, and Start uses that host to push its main panel up, pick the default tab (emoji or
 * common input), and set which link buttons can be used. ShowToggle then sets the bonus, horn,
 * place and expect buttons from the host type, a gray-control flag, the chat shield and a
 * cross-server state check. The click handlers turn sub-panels on or off, send a position link or
 * open the lucky money setup, and OnClose destroys the panel and pushes the host back down.
 */
namespace CyteTia
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using CyteTia;
    using CyteTia.Framework;

    public class ChatLinkPanel : MonoBehaviour
    {
        /// <summary>
        /// Chooses the tab Start selects first: CommonInput selects the common input toggle, and
        /// every other value selects the emoji toggle.
        /// </summary>
        public EnmChatLinkPanelOpenType eOpenType;
        /// <summary>
        /// This reference, kHornChat and kFriendUI are all cleared and filled again by the
        /// OpenUIType setter, so values set in the Inspector do not outlast a set of that property.
        /// </summary>
        public ChatPanelUI kChatPanelUIInst = null;
        public HornChat kHornChat = null;
        public ToggleGroup kToggleGroup = null;
        public Toggle kEmojiToggle = null;
        public Toggle kItemToggle = null;
        public Toggle kInputHistoryToggle = null;
        public Toggle kCommonInputToggle = null;
        /// <summary>
        /// Buttons for functions that are not available, shown or hidden together by ShowToggle;
        /// entries may be null and are skipped.
        /// </summary>
        public GameObject[] kExpectBtnList = null;
        public GameObject kBonusGo = null;
        public GameObject kHornGo = null;
        public Button kPlaceBtn = null;
        public GameObject GamePropsLinkPanel = null;
        public GameObject EmojiPanel = null;
        public GameObject InputHistoryPanel = null;
        public GameObject goCommonInputPanel = null;
        public FriendUI kFriendUI = null;
        public InputHistoryLinkPanel m_kInputHistoryLink;
        public RectTransform rectLinkTogglePanel;
        public CommonInputPanel m_kCommonInputPanel;
        /// <summary>
        /// Backing field for OpenUIType; Start, OnDisable, OnClose and OnClickPlace all branch on
        /// it.
        /// </summary>
        private EnmChatLinkPanelOpenUIType eOpenUIType;
        public EnmChatLinkPanelOpenUIType OpenUIType
        {
            get
            {
                return this.eOpenUIType;
            }
            set
            {
                // All three host references are cleared first, so after the set at most one of
                // them is non-null: the one that matches the new value.
                this.eOpenUIType = value;
                this.kChatPanelUIInst = null;
                this.kFriendUI = null;
                this.kHornChat = null;
                IUISys uIManager = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                // If the UI system service is missing, every host reference stays null, and the
                // later host-specific steps skip themselves through their null checks.
                if (uIManager != null)
                {
                    GameObject uIOBJ;
                    switch (value)
                    {
                        case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                            uIOBJ = uIManager.GetUI(UIID.UIID_ChatPanelUI);
                            // GetUI returns null while the host window is not open; the matching
                            // reference then stays null.
                            if (uIOBJ != null)
                            {
                                this.kChatPanelUIInst = uIOBJ.GetComponent<ChatPanelUI>();
                            }
                            break;

                        case EnmChatLinkPanelOpenUIType.FriendUI:
                            uIOBJ = uIManager.GetUI(UIID.UIID_FriendUI);
                            if (uIOBJ != null)
                            {
                                this.kFriendUI = uIOBJ.GetComponent<FriendUI>();
                            }
                            break;

                        case EnmChatLinkPanelOpenUIType.HornChatUI:
                            uIOBJ = uIManager.GetUI(UIID.UIID_ChatHornUI);
                            if (uIOBJ != null)
                            {
                                this.kHornChat = uIOBJ.GetComponent<HornChat>();
                            }
                            break;
                    }
                }
            }
        }

        private void Start()
        {
            // First host pass: sets the horn button's visibility and pushes the host's main panel
            // up before the tabs are chosen.
            switch (eOpenUIType)
            {
                case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(true);
                    }
                    if (kChatPanelUIInst != null)
                    {
                        this.kChatPanelUIInst.PushUpMainPanel();
                        // Links cannot be used in the Beauty channel, so only the emoji tab stays
                        // usable there.
                        if (kChatPanelUIInst.CurChannel == EnmChatChannelType.eChatChannelType_Beauty)
                        {
                            this.DisableLinkBtn();
                        }
                        else
                        {
                            this.EnableLinkBtn();
                        }
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.FriendUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(false);
                    }
                    if (kFriendUI != null)
                    {
                        this.kFriendUI.PushUpMainPanel();
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.HornChatUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(false);
                    }
                    break;
            }
            // Bonus visibility here depends on the hero's level, but ShowToggle runs at the end of
            // Start and sets kBonusGo's visibility again from the host type, so its result is what
            // stays.
            ShowBonusToggle(true);

            // All four tabs are turned off before one is turned on, so exactly one default tab is
            // selected however the toggles were left in the prefab.
            this.kEmojiToggle.isOn = false;
            this.kItemToggle.isOn = false;
            this.kInputHistoryToggle.isOn = false;
            this.kCommonInputToggle.isOn = false;
            switch (this.eOpenType)
            {
                case EnmChatLinkPanelOpenType.CommonInput:
                    {
                        this.kCommonInputToggle.isOn = true;
                    }
                    break;
                default:
                    {
                        this.kEmojiToggle.isOn = true;
                    }
                    break;
            }
            // Second host pass, run after the default tab is set: DisableLinkBtn, called in the
            // Beauty channel, forces the emoji tab on after the default choice. This pass also
            // enables the link buttons for the friend and horn hosts and pushes up the horn chat
            // panel, which the first pass does not.
            switch (eOpenUIType)
            {
                case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(true);
                    }
                    if (kChatPanelUIInst != null)
                    {
                        this.kChatPanelUIInst.PushUpMainPanel();
                        if (kChatPanelUIInst.CurChannel == EnmChatChannelType.eChatChannelType_Beauty)
                        {
                            this.DisableLinkBtn();
                        }
                        else
                        {
                            this.EnableLinkBtn();
                        }
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.FriendUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(false);
                    }
                    if (kFriendUI != null)
                    {
                        this.kFriendUI.PushUpMainPanel();
                    }
                    this.EnableLinkBtn();
                    break;
                case EnmChatLinkPanelOpenUIType.HornChatUI:
                    if (kHornGo != null)
                    {
                        this.kHornGo.SetActive(false);
                    }
                    if (kHornChat != null)
                    {
                        this.kHornChat.PushUpMainPanel();
                    }
                    this.EnableLinkBtn();
                    break;
            }
            // Runs last, so the item toggle's interactable state set by ShowToggle replaces the
            // one set by EnableLinkBtn or DisableLinkBtn above.
            ShowToggle();
        }

        private void OnDestroy()
        {
            // Only the references are released; the objects they point to are not destroyed here,
            // and the host references are left as they are.
            this.kToggleGroup = null;
            this.kEmojiToggle = null;
            this.kItemToggle = null;
            this.kInputHistoryToggle = null;
            this.kCommonInputToggle = null;
            if (kExpectBtnList != null)
            {
                for (int i = 0; i < kExpectBtnList.Length; i++)
                {
                    this.kExpectBtnList[i] = null;
                }
            }
            this.kBonusGo = null;
            this.kHornGo = null;
            this.kPlaceBtn = null;
            this.rectLinkTogglePanel = null;
            this.GamePropsLinkPanel = null;
            this.EmojiPanel = null;
            this.InputHistoryPanel = null;
            this.goCommonInputPanel = null;
        }

        /// <summary>
        /// kBonusGo and kPlaceBtn must be assigned; kHornGo may be null.
        /// </summary>
        public void ShowToggle()
        {
            // A horn chat host hides bonus, horn and place; every other host, including one that
            // could not be found, shows all three.
            if (this.kHornChat != null)
            {
                kBonusGo.SetActive(false);
                if (this.kHornGo != null)
                {
                    this.kHornGo.SetActive(false);
                }
                this.kPlaceBtn.gameObject.SetActive(false);
            }
            else
            {
                kBonusGo.SetActive(true);
                if (this.kHornGo != null)
                {
                    this.kHornGo.SetActive(true);
                }
                this.kPlaceBtn.gameObject.SetActive(true);
            }

            //如果需要关闭按钮那么可以在这边做一个开关
            if (this.kExpectBtnList != null)
            {
                // Defaults to not closed, so the expect buttons stay visible when the gray-control
                // service is missing.
                bool bClosed = false;
                IGrayCtrlSys sysGray = CyteTia.Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                if (sysGray != null)
                {
                    // When the gray flag for this function ID is set, every expect button is
                    // hidden; otherwise all are shown.
                    bClosed = sysGray.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_IOS_REVIEW);
                }
                for (int i = 0; i < kExpectBtnList.Length; ++i)
                {
                    if (kExpectBtnList[i] != null)
                    {
                        kExpectBtnList[i].SetActive(!bClosed);
                    }
                }
            }


            ///get the state
            bool bCheck = CyteTia.Framework.GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault).IsInKuaFuState(null);
            IChatSys sysChat = CyteTia.Framework.GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            // A missing chat service counts as not shielded.
            bool bSheild = (sysChat != null && sysChat.bChatSheild);
            ///shield the chat
            if (bSheild || bCheck)
            {
                kItemToggle.interactable = false;
                kBonusGo.GetComponent<Button>().interactable = false;
                if (this.kHornGo != null)
                {
                    this.kHornGo.GetComponent<Button>().interactable = false;
                }
            }
            else///allow the sending request
            {
                kItemToggle.interactable = true;
                kBonusGo.GetComponent<Button>().interactable = true;
                if (this.kHornGo != null)
                {
                    this.kHornGo.GetComponent<Button>().interactable = true;
                }
            }
        }

        /// <summary>
        /// Shows the bonus button only when the hero's level reaches LuckyMoneySys.iBonusLevel; for
        /// example, with a threshold of 30 a level 29 hero hides it and a level 30 hero shows it.
        /// If the actor manager or the hero is missing, the button's state is left unchanged.
        /// </summary>
        private void ShowBonusToggle(bool bShow)
        {
            if (bShow)
            {
                IActorManager mgrActor = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (null != mgrActor)
                {
                    SceneActor mainActor = mgrActor.GetHero();
                    if (null != mainActor)
                    {
                        int iLevel = mainActor.Attribute.GetIntAttribute((int)net.ENMAttribute.ENMATT_LEVEL);
                        if (iLevel >= LuckyMoneySys.iBonusLevel)
                        {
                            kBonusGo.SetActive(true);
                        }
                        else
                        {
                            kBonusGo.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                kBonusGo.SetActive(false);
            }
        }

        /// <summary>
        /// Pushes the host's main panel back down when this panel is disabled, which undoes the
        /// push-up done in Start for every host type, horn chat included.
        /// </summary>
        private void OnDisable()
        {
            switch (this.eOpenUIType)
            {
                case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                    if (this.kChatPanelUIInst != null)
                    {
                        this.kChatPanelUIInst.PushDownMainPanel();
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.FriendUI:
                    if (this.kFriendUI != null)
                    {
                        this.kFriendUI.PushDownMainPanel();
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.HornChatUI:
                    if (this.kHornChat != null)
                    {
                        this.kHornChat.PushDownMainPanel();
                    }
                    break;
            }
        }

        /// <summary>
        /// Used for the Beauty channel: leaves only the emoji tab usable and selected, and disables
        /// the place button on this panel along with the host chat panel's place button.
        /// </summary>
        public void DisableLinkBtn()
        {
            this.kEmojiToggle.interactable = true;
            this.kEmojiToggle.isOn = true;
            this.kItemToggle.interactable = false;
            this.kInputHistoryToggle.interactable = false;
            this.kCommonInputToggle.interactable = false;
            if (this.kPlaceBtn != null)
            {
                this.kPlaceBtn.interactable = false;
            }
            if ((kChatPanelUIInst != null) && (kChatPanelUIInst.m_GoPlaceBtn != null))
            {
                kChatPanelUIInst.m_GoPlaceBtn.SetActive(false);
            }
        }

        /// <summary>
        /// Reverses DisableLinkBtn, except that it does not change which tab is selected.
        /// </summary>
        public void EnableLinkBtn()
        {
            this.kEmojiToggle.interactable = true;
            this.kItemToggle.interactable = true;
            this.kInputHistoryToggle.interactable = true;
            this.kCommonInputToggle.interactable = true;
            if (this.kPlaceBtn != null)
            {
                this.kPlaceBtn.interactable = true;
            }
            if ((kChatPanelUIInst != null) && (kChatPanelUIInst.m_GoPlaceBtn != null))
            {
                kChatPanelUIInst.m_GoPlaceBtn.SetActive(true);
            }
        }

        /// <summary>
        /// Destroys this panel through the UI system, then pushes down the chat or friend host; the
        /// horn chat host is not pushed down here.
        /// </summary>
        public void OnClose()
        {
            var uiMgr = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiMgr != null)
            {
                uiMgr.DestroyUI(UIID.UIID_ChatLinkPanel, false);
            }
            switch (this.eOpenUIType)
            {
                case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                    if (this.kChatPanelUIInst != null)
                    {
                        this.kChatPanelUIInst.PushDownMainPanel();
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.FriendUI:
                    if (this.kFriendUI != null)
                    {
                        this.kFriendUI.PushDownMainPanel();
                    }
                    break;
                case EnmChatLinkPanelOpenUIType.HornChatUI:
                    break;
            }
        }

        /// <summary>
        /// Each tab handler shows its sub-panel while its toggle is on and hides it when it is off.
        /// </summary>
        public void OnClickEmoji(bool bCheck)
        {
            if (bCheck)
            {
                this.EmojiPanel.SetActive(true);
            }
            else
            {
                this.EmojiPanel.SetActive(false);
            }
        }

        public void OnClickProps(bool bCheck)
        {
            if (bCheck)
            {
                this.GamePropsLinkPanel.SetActive(true);
            }
            else
            {
                this.GamePropsLinkPanel.SetActive(false);
            }
        }

        public void OnClickTeam(bool bCheck)
        {
        }

        /// <summary>
        /// Builds a position link for the current host and then closes the panel, whether or not a
        /// link was sent or the hero exists.
        /// </summary>
        public void OnClickPlace()
        {
            SceneActor mainActor = (CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
			if (mainActor != null)
            {
                int nSceneCountry = (CyteTia.Framework.GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr).GetSceneCountryID();
                int nSceneID = (CyteTia.Framework.GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr).GetCurrentSceneID();
                float x = mainActor.position.x;
                float z = mainActor.position.z;
                int dungeonID = 0;
                IDungeonManager dungeonManager = CyteTia.Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
                if (dungeonManager != null)
                {
                    dungeonID = (int)dungeonManager.GetDungeonID();
                }
                IChatSys sysChat = CyteTia.Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;
                // The chat panel host sends to its current channel with an empty name and target
                // 0; the friend host sends a private message to the current chat target; the horn
                // host sends nothing.
                switch (this.eOpenUIType)
                {
                    case EnmChatLinkPanelOpenUIType.ChatPanelUI:
                        if (kChatPanelUIInst != null)
                        {
                            if (sysChat != null)
                            {
                                sysChat.GenerateAndSendPosLink(kChatPanelUIInst.CurChannel, string.Empty, 0ul);
                            }
                        }
                        break;
                    case EnmChatLinkPanelOpenUIType.FriendUI:
                        if (kFriendUI != null)
                        {
                            ///send the msg
                            if (sysChat != null)
                            {
                                ///get the target uid
                                PrivateChatPanel kChatPanel = kFriendUI.GetPrivateChatPanel();
                                if (kChatPanel != null)
                                {
                                    // Stays 0 when the friend system is missing, and the link is
                                    // then sent with target 0.
                                    ulong uTarUid = 0;
                                    FriendSys sysFriend = CyteTia.Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
                                    if (sysFriend != null)
                                    {
                                        uTarUid = sysFriend.m_iCurChatTarget;
                                    }
                                    //get the chat name
                                    string strName = string.Empty;
                                    // The private link is sent only when the chat panel has a name
                                    // text, and that text is used as the recipient name.
                                    if (kChatPanel.m_TexChatName != null)
                                    {
                                        strName = kChatPanel.m_TexChatName.text;
                                        sysChat.GenerateAndSendPosLink(EnmChatChannelType.eChatChannelType_Private, kChatPanel.m_TexChatName.text, uTarUid);
                                    }
                                }
                            }
                        }
                        break;
                    case EnmChatLinkPanelOpenUIType.HornChatUI:
                        break;
                }
            }
            this.OnClose();
        }

        public void OnClickInputHistory(bool bCheck)
        {
            if (bCheck)
            {
                this.InputHistoryPanel.SetActive(true);
            }
            else
            {
                this.InputHistoryPanel.SetActive(false);
            }
        }

        public void OnClickCommonInput(bool bCheck)
        {
            if (bCheck)
            {
                this.goCommonInputPanel.SetActive(true);
            }
            else
            {
                this.goCommonInputPanel.SetActive(false);
            }
        }

        /// <summary>
        /// Each expect button only shows the not-implemented message.
        /// </summary>
        public void OnClickExpectBtn()
        {
            IGameTextManager tm = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (tm != null)
            {
                tm.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }

        public void OnClickBonus()
        {
            ILuckyMoneySys sysLuckyMoney = CyteTia.Framework.GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
            IChatSys sysChat = CyteTia.Framework.GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sysLuckyMoney != null
                && sysChat != null)
            {
                EnmChatChannelType eChannel = sysChat.GetCurChannel();
                // Country chat maps to MyCountry and Ally chat to AllyCountry; any other channel,
                // such as private chat, falls back to Family.
                AreaEnum eAreaType = AreaEnum.Family;
                switch (eChannel)
                {
                    case EnmChatChannelType.eChatChannelType_Country:
                        {
                            eAreaType = AreaEnum.MyCountry;
                        }
                        break;
                    case EnmChatChannelType.eChatChannelType_Ally:
                        {
                            eAreaType = AreaEnum.AllyCountry;
                        }
                        break;
                }
                // Runs only when both the lucky money and chat services exist; otherwise the click
                // does nothing.
                sysLuckyMoney.ReqOpenSetLuckyMoney(eAreaType);
            }
        }

        /// <summary>
        /// Calls the static ChatSys.UseHornItem directly, with no shield or state check here;
        /// ShowToggle disables the horn button in those states instead.
        /// </summary>
        public void OnClickHorn()
        {
            ChatSys.UseHornItem();
        }

        /// <summary>
        /// Possible values for eOpenType: Start turns on the common input tab for CommonInput and
        /// the emoji tab for every other value.
        /// </summary>
        public enum EnmChatLinkPanelOpenType
        {
            Emoji,
            CommonInput,
        }
    }
}
