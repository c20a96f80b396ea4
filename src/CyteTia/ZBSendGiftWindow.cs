/*
 * Drives a gift-sending panel: the player picks a gift type and one of its preset counts from a
 * table supplied by the chat system, then sends that gift with an optional message. When the bag
 * holds too few of the item, the send path asks the mall shop for the item's price, checks the
 * player's money and shows a quick-buy prompt. It then buys the shortfall and sends the gift once
 * the buy reply arrives. The asynchronous steps share state through fields: the selected type and
 * count indices, the send count, and flags marking a pending price request or a pending buy reply.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using DG.Tweening;
using net;
using pelnelix;
using System;
using System.Text;

namespace CyteTia
{
    public class ZBSendGiftWindow : MonoBehaviour
    {
        public Text m_TxtNum;
        public Text m_TypeName;
        public Image m_TypeImage;
        public Text m_txtNumStep;
        public Text m_FunDesc;
        public InputField m_TalkText;
        public GameObject m_goMutiTimeSend;
        public Text m_txtMutiSendTimes;

        /// <summary>
        /// Send count from the last send attempt, kept so the later price reply and buy reply reuse
        /// it; raised to at least 1 before use.
        /// </summary>
        private uint m_SendTimes = 1;
        private IChatSys m_iChatSys = null;
        /// <summary>
        /// Index into m_CurrTypeList selecting the preset count; the Add and Sub handlers keep it
        /// within the list.
        /// </summary>
        private int m_GoodNumIndex = 0;
        /// <summary>
        /// Position of the selected type among the table's keys in enumeration order, not a key
        /// value itself.
        /// </summary>
        private int m_TypeIndex = 0;
        private List<BeautyGiftConf> m_CurrTypeList = null;
        private BinStringTable m_BinStringTable = null;
        /// <summary>
        /// True while the buy-reply handler is registered, so OnDestroy knows to unregister it.
        /// </summary>
        private bool m_WaitQuickBuy = false;
        /// <summary>
        /// Set only when a price request was made from the send path; OnRecvItemPrice acts only
        /// while it is set, then clears it.
        /// </summary>
        private bool m_IsSendFlag = false;

        int ItemID
        {
            get
            {
                return GetCurrGoodID();
            }
        }

        /// <summary>
        /// Count of the selected preset, or 0 when there is no list or the index is out of range;
        /// CurrConf and SendTime below use the same guard.
        /// </summary>
        int itemCount
        {
            get
            {
                if (m_CurrTypeList == null) return 0;
                if (m_GoodNumIndex < 0 || m_GoodNumIndex >= m_CurrTypeList.Count) return 0;

                return m_CurrTypeList[m_GoodNumIndex].ItemCnt;
            }
        }

        BeautyGiftConf CurrConf
        {
            get
            {
                if (m_CurrTypeList == null) return null;
                if (m_GoodNumIndex < 0 || m_GoodNumIndex >= m_CurrTypeList.Count) return null;

                return m_CurrTypeList[m_GoodNumIndex];
            }
        }

        int SendTime
        {
            get
            {
                if (m_CurrTypeList == null) return 0;
                if (m_GoodNumIndex < 0 || m_GoodNumIndex >= m_CurrTypeList.Count) return 0;

                return m_CurrTypeList[m_GoodNumIndex].SendTimes;
            }
        }

        void Start()
        {
            IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
            if (shop != null)
            {
                // Removing before adding keeps the handler subscribed once even if it was already
                // attached.
                shop.eventOnResGetItemPrice -= OnRecvItemPrice;
                shop.eventOnResGetItemPrice += OnRecvItemPrice;
            }

            m_iChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
            m_BinStringTable = m_iChatSys.GetBeautyStringTable();
            // The list must be loaded before UpdateUI, which returns early on a null or empty
            // list.
            ReadCurrGoodNumList();

            UpdateUI();
        }

        void OnDestroy()
        {
            IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
            if (shop != null)
            {
                shop.eventOnResGetItemPrice -= OnRecvItemPrice;
            }
            m_TalkText = null;
            m_TypeImage = null;
            m_TypeName = null;
            m_TxtNum = null;
            m_iChatSys = null;
            if (m_CurrTypeList != null)
            {
                m_CurrTypeList.Clear();
                m_CurrTypeList = null;
            }
            // Drops the buy-reply handler if a quick buy is still pending, so a late reply does
            // not reach this destroyed panel.
            if (m_WaitQuickBuy)
            {
                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(8872u, OnResponseBuyItem, eYlmConnectorType.GameSvr);
            }
        }

        int GetCurrGoodID()
        {
            if (m_CurrTypeList == null) return 0;
            if (m_GoodNumIndex < 0 || m_GoodNumIndex >= m_CurrTypeList.Count) return 0;

            return m_CurrTypeList[m_GoodNumIndex].ItemID;
        }

        void OnRecvItemPrice(int itemId, byte moneyType, int price)
        {
            // Ignores price replies for other items, and any reply not triggered by a send
            // attempt.
            if (itemId == GetCurrGoodID() && m_IsSendFlag)
            {
                m_IsSendFlag = false;

                BeautyGiftConf gift = m_CurrTypeList[m_GoodNumIndex];
                if(gift == null) return;

                IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                if(gamePropsSys == null) return;

                int currCount = gamePropsSys.GetItemNum((uint)gift.ItemID);

                // Shortfall to buy, e.g. ItemCnt 10, m_SendTimes 3 and 12 owned gives 30 - 12 =
                // 18, and a price of 5 gives a cost of 90.
                long totalItem = gift.ItemCnt * m_SendTimes - currCount;
                long moneyCount = price * totalItem;

                // For presets above 99 that the bag cannot cover, the panel shows a Lua-supplied
                // message whose OK opens a separate shop page, and no quick buy is offered.
                if(gift.ItemCnt > currCount && gift.ItemCnt > 99)
                {
                    string msg = LuaScriptMgr.Instance.InvokeFunc<string, string, string>("CalrinorCallSysFunc", false, "UIMiscSystem", "GetSugar520Msg");
                    IUISys iUiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    iUiSys.NotifyMessage(ENMMessageBoxType.OK, msg, true, (object para) => {
                        LuaScriptMgr.Instance.InvokeFuncEx<string, string>("CalrinorCallSysFunc", false, "UIMiscSystem", "CallOpenShopBuySugar");
                    }
                    );
                    return;
                }

                // The confirm prompt only appears through this callback, after the money check for
                // the shortfall cost.
                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)moneyType, moneyCount, () =>
                {
                    IGameTextManager gtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if(gtMgr == null) return;
                    ClientGoodsBaseInfo itemInfo =  Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID((uint)gift.ItemID);
                    string itemName = string.Empty;
                    if (itemInfo != null)
                    {
                        itemName = itemInfo.ItemName;
                    }

                    // Custom slots 1 to 3 feed cost, quantity and item name into the confirm text
                    // template.
                    gtMgr.SetCustomStringData(1, moneyCount.ToString());
                    gtMgr.SetCustomStringData(2, totalItem.ToString());
                    gtMgr.SetCustomStringData(3, itemName);
                    string msg = string.Empty;
                    gtMgr.GetGameText(ENMGameTextID.TEXTID_QUICK_BUY_CONFIRM, out msg);
                    IUISys iUiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    // totalItem travels as the prompt parameter and comes back boxed as a long in
                    // DoConfirmQuickBuy.
                    iUiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msg, true, DoConfirmQuickBuy, totalItem);
                });
            }
        }

        void DoConfirmQuickBuy(object para)
        {
            // Unboxes the shortfall passed through the prompt; it is narrowed to int for the
            // request.
            long count = (long)para;

            // Uses the selection at confirm time, so changing the preset while the prompt is open
            // changes which item is bought.
            BeautyGiftConf gift = m_CurrTypeList[m_GoodNumIndex];
            if(gift == null) return;

            ReqQuickBuyItem(gift.ItemID, (int)count);
        }

        void ReadCurrGoodNumList()
        {
            if (m_iChatSys == null)
            {
                return;
            }

            // Clearing first means that if m_TypeIndex matches no key, the list stays empty and
            // UpdateUI shows nothing.
            if (m_CurrTypeList != null)
            {
                m_CurrTypeList.Clear();
            }

            Dictionary<int, List<BeautyGiftConf>>.KeyCollection keys = m_iChatSys.GetBeautyTableData().Keys;
            List<int> keyList = new List<int>(keys);
            for (int i = 0; i < keyList.Count; i++)
            {
                if (m_TypeIndex == i)
                {
                    // Copies the table's list so clearing it here never empties the chat system's
                    // data.
                    m_CurrTypeList = new List<BeautyGiftConf>(m_iChatSys.GetBeautyTableData()[keyList[i]].ToArray());
                    break;
                }
            }
        }

        void UpdateUI()
        {
            if (m_CurrTypeList == null) return;
            // The count index is only guarded against an empty list here; it is assumed valid
            // otherwise.
            if (m_CurrTypeList.Count <= 0) return;

            BeautyGiftConf cfg = m_CurrTypeList[m_GoodNumIndex];
            if (cfg == null) return;

            var itemBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID((uint)cfg.ItemID);
            if (itemBaseInfo != null)
            {
                m_TypeName.text = itemBaseInfo.ItemName;
            }
            else
            {
                m_TypeName.text = string.Empty;
            }

            m_txtNumStep.text = GetNumStepString();

            // Missing string ids yield null, which is replaced with empty text.
            String defaultChatMsg = m_BinStringTable.GetStringByID(cfg.szDefaultChatMsg);
            if (defaultChatMsg == null)
            {
                defaultChatMsg = string.Empty;
            }
            m_TalkText.text = defaultChatMsg;
            
            m_TxtNum.text = cfg.ItemCnt.ToString();

            String descStr = m_BinStringTable.GetStringByID(cfg.szFunDesc);
            if (descStr == null)
            {
                descStr = string.Empty;
            }
            m_FunDesc.text = descStr;

            // Multi-send presets show the repeat count, replace the message box with a fixed
            // notice and disable editing; GetCurrTalkText then sends no message for them.
            if (cfg.SendTimes > 1)  //如果可连送
            {
                m_goMutiTimeSend.SetActive(true);
                m_txtMutiSendTimes.text = string.Format("贈送{0}次", cfg.SendTimes);
                m_TalkText.text = "66個棒棒糖以上可以附贈留言";
                m_TalkText.enabled = false;
            }
            else
            {
                m_goMutiTimeSend.SetActive(false);
                m_TalkText.enabled = true;
            }

            if (m_TypeImage != null)
            {
                m_TypeImage.sprite = Singleton<ZBGiftManager>.Instance.GetSpriteWithItemID(cfg.ItemID);
            }
        }

        /// <summary>
        /// Lists every non-null preset count, e.g. counts 1, 10 and 66 give "(可選1,10,66個)".
        /// </summary>
        string GetNumStepString()
        {
            if (m_CurrTypeList == null) return string.Empty;

            StringBuilder numStr = new StringBuilder();
            numStr.Append("(可選");
            bool first = true;

            for (int i = 0; i < m_CurrTypeList.Count; i++)
            {
                BeautyGiftConf cfg = m_CurrTypeList[i];
                if(cfg == null) continue;
                if (!first)
                {
                    numStr.Append(",");
                }
                numStr.Append(cfg.ItemCnt.ToString());
                first = false;
            }
            numStr.Append("個)");

            return numStr.ToString();
        }

        public void OnClickAdd()
        {
            if (m_CurrTypeList == null) return;
            m_GoodNumIndex++;
            // Clamps at the last preset instead of wrapping.
            if (m_GoodNumIndex >= m_CurrTypeList.Count)
            {
                m_GoodNumIndex = m_CurrTypeList.Count - 1;
            }
            UpdateUI();
        }

        public void OnClickSub()
        {
            if (m_CurrTypeList == null) return;
            m_GoodNumIndex--;
            // Clamps at the first preset instead of wrapping.
            if (m_GoodNumIndex < 0)
            {
                m_GoodNumIndex = 0;
            }
            UpdateUI();
        }

        public void OnClickChangeType()
        {
            m_TypeIndex++;
            Dictionary<int, List<BeautyGiftConf>>.KeyCollection keys = m_iChatSys.GetBeautyTableData().Keys;
            List<int> keyList = new List<int>(keys);
            // Wraps back to the first type after the last key, and the count selection resets to
            // the first preset.
            if (m_TypeIndex >= keyList.Count)
            {
                m_TypeIndex = 0;
            }
            m_GoodNumIndex = 0;
            ReadCurrGoodNumList();
            UpdateUI();
        }

        public void OnClose()
        {
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_ZhuBoGift, false);
        }

        public void OnClickSend()
        {
            // Passing 0 is raised to a single send in OnSendLogic.
            OnSendLogic(0);
        }

        public void OnClickSendMuitTime()
        {
            OnSendLogic((uint)SendTime);
        }

        public void OnClickZBB()
        {
            Singleton<ZBGiftManager>.Instance.OpenZBB();
        }

        void OnSendLogic(uint buyTimes)
        {
            // A grayed-out send function shows a not-implemented text and stops before any state
            // changes.
            IGrayCtrlSys grayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            if (grayCtrlSys != null && grayCtrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_BEAUTY_SEND_GIFT))
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
                return;
            }
            m_SendTimes = buyTimes;
            BeautyGiftConf cfg = m_CurrTypeList[m_GoodNumIndex];
            if(cfg == null) return;

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if(gamePropsSys == null) return;

            int currCount = gamePropsSys.GetItemNum((uint)cfg.ItemID);

            if(m_SendTimes < 1) m_SendTimes = 1;

            // Total needed is count times sends; any shortfall starts the price, confirm and
            // quick-buy chain instead of sending now.
            if (currCount < cfg.ItemCnt * m_SendTimes)
            {
                ReqGetGoodPrice(cfg.ItemID);
            }
            else
            {
                // When enough are owned, the gift goes out immediately with the current message
                // text.
                SendGift((uint)ItemID, (uint)itemCount, m_SendTimes, GetCurrTalkText());
            }
        }

        void SendGift(uint itemID, uint itemCount, uint times,  string msg)
        {
            var l_packet = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BEAUTY_SEND_GIFT, 0);

            l_packet.stBody.stCSReqBeautySendGift.dwItemID = itemID;
            l_packet.stBody.stCSReqBeautySendGift.dwItemCnt = itemCount;

            // The packet always carries at least one send, whatever the caller passed.
            if (times < 1)
            {
                times = 1;
            }
            l_packet.stBody.stCSReqBeautySendGift.dwNSends = times;
            // The message is written into the packet's content field as UTF-8 bytes.
            StringUtility.StringToUTF8Bytes(msg, ref l_packet.stBody.stCSReqBeautySendGift.szContent);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref l_packet, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求快捷购买
        /// </summary>
        void ReqQuickBuyItem(int itemID, int count)
        {
            // The reply handler is registered before the request goes out, so the reply cannot
            // arrive unhandled.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(8872u, OnResponseBuyItem, eYlmConnectorType.GameSvr);
            m_WaitQuickBuy = true;
            var pkg = ProtocolUtility.BuildCSMsg(8841u, 0);
            CSReqInstantBuyItem buy = pkg.stBody.stCSReqInstantBuyItem;
            buy.iItemID = itemID;
            buy.iCount = count;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }

        void OnResponseBuyItem(CSMsgResult result, CSPKG msg)
        {
            // Unregisters first so the handler runs once per request, even on error.
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(8872u, OnResponseBuyItem, eYlmConnectorType.GameSvr);
            m_WaitQuickBuy = false;
            if (result != CSMsgResult.NoError) return;
            CSRspInstantBuyItem rsp = msg.stBody.stCSRspInstantBuyItem;
            if(rsp.iResult == 0)    // 購買成功
            {
                if(rsp.iItemID == ItemID)   // 購買道具=需要贈送的道具
                {
                    // Sends using the current selection and the m_SendTimes stored by the last
                    // send attempt.
                    SendGift((uint)ItemID, (uint)itemCount, m_SendTimes, GetCurrTalkText());
                }
            }
        }

        string GetCurrTalkText()
        {
            if (m_CurrTypeList == null) return string.Empty;
            if (m_CurrTypeList.Count <= 0) return string.Empty;

            BeautyGiftConf cfg = m_CurrTypeList[m_GoodNumIndex];
            // Multi-send presets never carry a message.
            if(cfg.SendTimes > 1)
            {
                return string.Empty;
            }

            string talkStr = m_TalkText.text;
            // An empty box falls back to the preset's default message, or to empty text if the
            // string id is not found.
            if (talkStr == string.Empty)
            {
                if (CurrConf != null)
                {
                    talkStr = m_BinStringTable.GetStringByID(CurrConf.szDefaultChatMsg);
                    if (talkStr == null)
                    {
                        talkStr = string.Empty;
                    }
                }
            }

            return talkStr;
        }

        void ReqGetGoodPrice(int itemID)
        {
            IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
            if (shop != null)
            {
                shop.ReqItemPrice(itemID);
                // The flag is set only when the shop exists, so no price reply is awaited when the
                // request was never sent.
                m_IsSendFlag = true;
            }
        }


    }
}
