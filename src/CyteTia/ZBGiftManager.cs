/*
 * Queues gift notifications from the game server and shows them one at a time through subscribed
 * panels. OnBeautyGifeMsg looks up each gift's config row by item and count. Style 0 gifts go
 * straight to ResZhuBoGiftEvent subscribers; other styles are appended to a list. Update takes the
 * oldest queued gift and announces it through OnOpenZhuboPanel. After the configured times it
 * fires the effect-finished and panel-finished events and moves on. Effects shown in the beauty
 * voice room are kept in a per-path buffer, which is hidden when the effect time ends and
 * destroyed once the queue is empty.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using UnityEngine;
    using CyteTia.Framework;

    public class ZBGiftManager : Singleton<ZBGiftManager>, IInitializeable, IUpdateable
    {
        /// <summary>
        /// Raised with panel style, formatted message and effect prefab path whenever a gift starts
        /// showing or a panel asks for the current one.
        /// </summary>
        public FastEvent<OnShowZBGift> OnShowZBGiftEvent = new FastEvent<OnShowZBGift>();
        public FastEvent<OnGiftShowFinished> OnGiftPanelShowFinishedEvent = new FastEvent<OnGiftShowFinished>();
        public FastEvent<OnGifeEffShowFinished> OnGiftEffShowFinishedEvent = new FastEvent<OnGifeEffShowFinished>();
        private const string ZHUBO_ATLAS = "UI/Texture/ZhuoBoZhenSong/ZhuoBoZhenSong_rgbs/ZhuoBoZhenSong_RGB_32";
        protected CyteTia.Framework.eServiceState m_eServiceState;
        /// <summary>
        /// Receives style 0 gifts directly, once per send, without going through the queue.
        /// </summary>
        private ZBGiftManager.NewZhuBoGiftEvent m_ResZhuBoGiftHandlers;
        /// <summary>
        /// Gifts waiting to be shown, in arrival order; Update takes from index 0 and
        /// OnBeautyGifeMsg appends.
        /// </summary>
        private List<CyteTia.stGiftInfo> m_lstGiftInfos = new List<CyteTia.stGiftInfo>();
        /// <summary>
        /// Gift being shown now; null means Update is free to start the next one.
        /// </summary>
        private CyteTia.stGiftInfo m_CurrShowingInfo;
        /// <summary>
        /// Effect instances under the message box layer, keyed by full prefab path, so each path is
        /// added at most once until DestoryAllEff clears the buffer.
        /// </summary>
        private Dictionary<string, GameObject> m_goEffsBuff = new Dictionary<string, GameObject>();

        public event ZBGiftManager.NewZhuBoGiftEvent ResZhuBoGiftEvent
        {
            // Synchronized accessors lock the instance while the delegate field is combined or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ResZhuBoGiftHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ResZhuBoGiftHandlers -= value;
            }
        }

        private void DestoryAllEff()
        {
            // Keys are copied first because the loop writes to the dictionary, which would
            // invalidate an enumerator over its live key collection.
            List<string> list = new List<string>(this.m_goEffsBuff.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                UnityEngine.Object.Destroy(this.m_goEffsBuff[list[i]]);
                this.m_goEffsBuff[list[i]] = null;
            }
            this.m_goEffsBuff.Clear();
        }

        private void DisableAllEff()
        {
            List<string> list = new List<string>(this.m_goEffsBuff.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                if (this.m_goEffsBuff[list[i]] != null)
                {
                    this.m_goEffsBuff[list[i]].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Returns null when no effect is buffered for the path; the panel uses that to decide
        /// whether to attach its own copy.
        /// </summary>
        public GameObject GetEffGameObject(string strEffName)
        {
            GameObject g = null;
            this.m_goEffsBuff.TryGetValue(strEffName, out g);
            return g;
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// Returns the first config row for the item whose ItemCnt equals itemCount, or null. E.g.
        /// rows for counts 1, 10 and 99 with itemCount 10 return the second row, and itemCount 5
        /// returns null.
        /// </summary>
        public pelnelix.BeautyGiftConf GetTableInfo(int itemID, int itemCount)
        {
            IChatSys system = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            Dictionary<int, List<pelnelix.BeautyGiftConf>> beautyTableData = system.GetBeautyTableData();
            List<pelnelix.BeautyGiftConf> list = null;
            if (beautyTableData.TryGetValue(itemID, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].ItemCnt == itemCount)
                    {
                        return list[i];
                    }
                }
            }
            return null;
        }

        private string GetCurrMsgString()
        {
            if (this.m_CurrShowingInfo == null)
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder();
            // An unknown item leaves the name empty instead of stopping the message.
            ClientGoodsBaseInfo itemInfo = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID(this.m_CurrShowingInfo.csGiftInfo.dwItemID);
            string itemName = string.Empty;
            if (itemInfo != null)
            {
                itemName = itemInfo.ItemName;
            }
            // Rows with BeautyGiftID 3 or above also name the sender's server, taken from the
            // sender world ID; lower ones show only the sender, count and item name, in a
            // different color.
            if (this.m_CurrShowingInfo.confData.BeautyGiftID >= 3)
            {
                builder.AppendFormat("<color=#F1E241>{0}</color>服務器的<color=#F1E241>{1}</color>送上<color=#F1E241>{2}</color>個<color=#F1E241>{3}</color>", new object[] { EnterGameData.GetSerVerNameByWorldID(this.m_CurrShowingInfo.csGiftInfo.dwSenderWorldID), StringUtility.UTF8BytesToString(ref this.m_CurrShowingInfo.csGiftInfo.szSenderRoleName), this.m_CurrShowingInfo.csGiftInfo.dwItemCnt, itemName });
            }
            else
            {
                builder.AppendFormat("<color=#00963C>{0}</color>送上<color=#00963C>{1}</color>個<color=#00963C>{2}</color>", StringUtility.UTF8BytesToString(ref this.m_CurrShowingInfo.csGiftInfo.szSenderRoleName), this.m_CurrShowingInfo.csGiftInfo.dwItemCnt, itemName);
            }
            // Any attached text goes on its own line below the gift line.
            string content = StringUtility.UTF8BytesToString(ref this.m_CurrShowingInfo.csGiftInfo.szContent);
            if (content.Length > 0)
            {
                builder.AppendLine();
                builder.AppendFormat("<color=#363239>{0}</color>", content);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Uses only the first config row for the item; returns null for an unknown item, an empty
        /// row list or a missing string table.
        /// </summary>
        public UnityEngine.Sprite GetSpriteWithItemID(int itemID)
        {
            IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
            Dictionary<int, List<pelnelix.BeautyGiftConf>> beautyTableData = chatSys.GetBeautyTableData();
            List<pelnelix.BeautyGiftConf> list = null;
            if (beautyTableData.TryGetValue(itemID, out list))
            {
                if (list.Count <= 0)
                {
                    return null;
                }
                pelnelix.BeautyGiftConf conf = list[0];
                BinStringTable beautyStringTable = chatSys.GetBeautyStringTable();
                if (beautyStringTable == null)
                {
                    return null;
                }
                // Sprite name is the string-table entry for the row plus "_RGB", loaded from the
                // same atlas path as ZHUBO_ATLAS.
                string szName = string.Format("{0}_RGB", beautyStringTable.GetStringByID(conf.szItemSpriteName));
                ISpriteManager spriteManager = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
                Sprite sprite = spriteManager.LoadSingleSpriteInMultipleSprite("UI/Texture/ZhuoBoZhenSong/ZhuoBoZhenSong_rgbs/ZhuoBoZhenSong_RGB_32", szName, true);
                return sprite;
            }
            return null;
        }

        public void Initialize()
        {
            // State becomes Initialized even when the network system is missing or of another type
            // and no handlers are registered.
            this.m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
            NetworkSys system = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (system != null)
            {
                system.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEAUTY_GIFT, new MsgProcessCallback(this.OnBeautyGifeMsg), eYlmConnectorType.GameSvr);
                system.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_BEAUTY_SEND_GIFT, new MsgProcessCallback(this.OnSendGifeResult), eYlmConnectorType.GameSvr);
            }
        }

        /// <summary>
        /// Called by Update when a gift starts and by panels on Start and OnEnable, so a panel
        /// opened mid-show still gets the current gift; does nothing when no gift is showing.
        /// </summary>
        public void OnOpenZhuboPanel()
        {
            if (this.m_CurrShowingInfo != null)
            {
                IChatSys system = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
                if (system != null)
                {
                    BinStringTable table = system.GetBeautyStringTable();
                    // Effect path is built from the string-table name, e.g. a name X gives
                    // Resources/Effect/ui/X.prefab. This same string is the buffer key and the key
                    // panels look up.
                    string effName = string.Format("Resources/Effect/ui/{0}.prefab", table.GetStringByID(this.m_CurrShowingInfo.confData.szEffPrefab));
                    this.PlayEffOnInBeautyRoom(effName);
                    // Style is passed one lower than the config value; queued gifts never have
                    // style 0, so e.g. config style 1 reaches panels as 0.
                    this.OnShowZBGiftEvent.Invoke(new object[] { this.m_CurrShowingInfo.confData.showPanelStyle - 1, this.GetCurrMsgString(), effName });
                }
            }
        }

        private void OnSendGifeResult(CSMsgResult result, net.CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                // A nonzero result is shown as the game text with that ID; zero closes the gift
                // UI.
                if (msg.stBody.stCSResBeautySendGift.iResult != 0)
                {
                    IGameTextManager manager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    if (manager != null)
                    {
                        manager.ShowGameText((ENMGameTextID) msg.stBody.stCSResBeautySendGift.iResult);
                    }
                }
                else
                {
                    Singleton<UISys>.Instance.DestroyUI(UIID.UIID_ZhuBoGift, false);
                }
            }
        }

        private void OnBeautyGifeMsg(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                // The cloned struct, not the package body, is what gets passed on or queued.
                net.CSNotifyBeautyGift stCSNotifyBeautyGift = SysUtl.Clone<net.CSNotifyBeautyGift>(ref msg.stBody.stCSNotifyBeautyGift, net.CSNotifyBeautyGift.CURRVERSION);
                pelnelix.BeautyGiftConf tableInfo = this.GetTableInfo((int) stCSNotifyBeautyGift.dwItemID, (int) stCSNotifyBeautyGift.dwItemCnt);
                if (tableInfo != null)
                {
                    // Style 0 bypasses the queue: subscribers are called dwNSends times with the
                    // same data, e.g. 3 sends mean 3 calls, and none if nobody subscribed. Gifts
                    // with no matching config row are dropped.
                    if (tableInfo.showPanelStyle == 0)
                    {
                        for (int i = 0; i < stCSNotifyBeautyGift.dwNSends; i++)
                        {
                            if (this.m_ResZhuBoGiftHandlers != null)
                            {
                                this.m_ResZhuBoGiftHandlers(stCSNotifyBeautyGift);
                            }
                        }
                    }
                    else
                    {
                        CyteTia.stGiftInfo item = new CyteTia.stGiftInfo {
                            csGiftInfo = stCSNotifyBeautyGift,
                            confData = tableInfo
                        };
                        this.m_lstGiftInfos.Add(item);
                    }
                }
            }
        }

        public void OpenZBB()
        {
            IGrayCtrlSys system = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            // When the gift function is grayed out, a not-implemented text is shown instead of
            // opening the ranking panel through Lua.
            if ((system != null) && system.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_BEAUTY_SEND_GIFT))
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
            else
            {
                LuaScriptMgr.Instance.DoString("FlowerSystem:openZhuboRankingPanel()");
            }
        }

        private void OnChatPanelUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                ChatPanelUI component = go.GetComponent<ChatPanelUI>();
                if (component != null)
                {
                    // The chat panel is switched to beauty chat mode before the gift UI is
                    // requested on top of it.
                    component.enmOpenChatUIType = EnmOpenChatUIType.eOpenChatUIType_BeautyChat;
                }
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ZhuBoGift, null, null, UILayer.UILayer_Illegal, null, null);
            }
        }

        public void OnUseZhuboGift()
        {
            IGrayCtrlSys system = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            if ((system != null) && system.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_BEAUTY_SEND_GIFT))
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
            else
            {
                IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (sys != null)
                {
                    // Closes the hero UI, then either switches an already loaded chat panel to the
                    // beauty channel or loads it, with OnChatPanelUILoaded continuing once it is
                    // ready.
                    sys.DestroyUI(UIID.UIID_Hero, false);
                    GameObject ui = sys.GetUI(UIID.UIID_ChatPanelUI);
                    if (ui != null)
                    {
                        ChatPanelUI component = ui.GetComponent<ChatPanelUI>();
                        if (component != null)
                        {
                            component.SetChannelToggle(EnmChatChannelType.eChatChannelType_Beauty);
                        }
                    }
                    else
                    {
                        sys.ReqLoadUI(UIID.UIID_ChatPanelUI, new UILoadOKDelegate(this.OnChatPanelUILoaded), null, UILayer.UILayer_Illegal, null, null);
                    }
                }
            }
        }

        private void PlayEffOnInBeautyRoom(string effName)
        {
            IVoiceSystem system = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            if (system != null)
            {
                // Only listeners in a beauty voice room who are not the anchor see this shared
                // copy; the panel skips its own copy while this one is active.
                if (system.realtimeVoiceRoomType == net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY)
                {
                    if (!system.isAnchor)
                    {
                        GameObject effObj = null;
                        if (!this.m_goEffsBuff.TryGetValue(effName, out effObj))
                        {
                            // Without this root the call returns without buffering anything, so a
                            // later call tries again.
                            GameObject uiRoot = GameObject.Find("UIRoot_YL");
                            if (uiRoot == null)
                            {
                                return;
                            }
                            Transform messageBoxLayer = uiRoot.transform.Find("MessageBoxLayer");
                            UI_Utl.AttachPrefabToUIObj(effName, messageBoxLayer.gameObject, delegate (GameObject attachedObj) {
                                attachedObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                attachedObj.transform.localPosition = new Vector3(0f, 150f, 0f);
                                effObj = attachedObj;
                            });
                            // The entry stores whatever effObj holds once AttachPrefabToUIObj
                            // returns. A null entry is not activated here, DisableAllEff skips it,
                            // and GetEffGameObject returns null for this path.
                            this.m_goEffsBuff.Add(effName, effObj);
                        }
                        if (effObj != null)
                        {
                            effObj.SetActive(true);
                        }
                    }
                }
            }
        }

        public void UnInitialize()
        {
            // Fresh delegates over the same methods match the ones registered in Initialize.
            NetworkSys system = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (system != null)
            {
                system.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEAUTY_GIFT, new MsgProcessCallback(this.OnBeautyGifeMsg), eYlmConnectorType.GameSvr);
                system.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_BEAUTY_SEND_GIFT, new MsgProcessCallback(this.OnSendGifeResult), eYlmConnectorType.GameSvr);
            }
            this.m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

        public void Update()
        {
            // Between gifts: start the oldest queued one, or, when the queue is empty, destroy all
            // buffered effects.
            if (this.m_CurrShowingInfo == null)
            {
                if (this.m_lstGiftInfos.Count > 0)
                {
                    this.m_CurrShowingInfo = this.m_lstGiftInfos[0];
                    // Both show durations below are measured from this Time.time stamp.
                    this.m_CurrShowingInfo.BeginShowTime = Time.time;
                    this.m_lstGiftInfos.RemoveAt(0);
                    this.OnOpenZhuboPanel();
                }
                else
                {
                    this.DestoryAllEff();
                }
            }
            else
            {
                float confPanelNormalShow = this.m_CurrShowingInfo.confData.EffNormalShowTime;
                float panelNormalShow = this.m_CurrShowingInfo.confData.StyleNormalShowTime;
                // A waiting queue switches both durations to their minimums, checked again every
                // frame, so a gift arriving mid-show shortens the current one. E.g. with normal
                // times of 3 s for the effect and 5 s for the panel and minimums of 1 s and 2 s, a
                // lone gift ends at 3 s and 5 s, and one with a gift waiting ends at 1 s and 2 s.
                if (this.m_lstGiftInfos.Count > 0)
                {
                    panelNormalShow = this.m_CurrShowingInfo.confData.StyleMinShowTime;
                    confPanelNormalShow = this.m_CurrShowingInfo.confData.EffMinShowTime;
                }
                // Once the effect time has passed, buffered effects are hidden and the
                // effect-finished event repeats every frame until the panel time ends.
                if (((Time.time - this.m_CurrShowingInfo.BeginShowTime) >= confPanelNormalShow) && (this.OnGiftEffShowFinishedEvent != null))
                {
                    this.DisableAllEff();
                    this.OnGiftEffShowFinishedEvent.Invoke(new object[0]);
                }
                if ((Time.time - this.m_CurrShowingInfo.BeginShowTime) >= panelNormalShow)
                {
                    if (this.OnGiftPanelShowFinishedEvent != null)
                    {
                        this.OnGiftPanelShowFinishedEvent.Invoke(new object[0]);
                    }
                    // Clearing the current gift lets the next Update start the next gift or, if
                    // none is queued, destroy the effects.
                    this.m_CurrShowingInfo = null;
                }
            }
        }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Signature for ResZhuBoGiftEvent subscribers, which receive the notification of a style 0
        /// gift.
        /// </summary>
        public delegate void NewZhuBoGiftEvent(net.CSNotifyBeautyGift beautyGift);

        public delegate void OnGifeEffShowFinished();

        public delegate void OnGiftShowFinished();

        /// <summary>
        /// Panel handler signature; sytle is already the config style minus one.
        /// </summary>
        public delegate void OnShowZBGift(int sytle, string strMsg, string effPrefab);
    }
}
