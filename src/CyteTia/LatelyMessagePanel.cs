/*
 * Drives the recent-contacts tab of the friend window: it keeps one cloned row per entry in
 * FriendSys.m_DicLatelyMessage under m_GoMessageList, and switches the right-hand area between the
 * system-message panel, a private chat, the search panel and a tip. FriendSys is the shared state.
 * Its dictionaries hold the chats and the per-contact unread flags, and its booleans drive the red
 * dots. Awake subscribes to its two update events and OnDestroy unsubscribes. Toggle and button
 * handlers change the unread flags, then recompute bGetNewRealMessage and bGetNewMessage and ask
 * FriendSys to refresh the red dots on the friend UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class LatelyMessagePanel : MonoBehaviour
    {
        public GameObject m_GoSysMessagePanel;      // 系統消息面板
        public GameObject m_GoSearchPanel;          // 搜索推薦面板
        public GameObject m_GoChatPanel;            // 私聊面板
        public GameObject m_GoTips;                 // 小提示
        public Toggle m_TogSysMessage;              // 系統消息的Toggle
        public GameObject m_GoMessageInstance;      // 消息实体
        public GameObject m_GoMessageList;          // 消息框(放最近联系人)
        public Image m_ImgNpc;                      // Npc头像
        public Text m_TexTips;                      // 小提示Tips
        public Button m_btnClear;                   // 清除按钮

        /// <summary>
        /// Fetched once in Awake and used by every handler. Only Awake, UpdateRealMessageList,
        /// SureClearAllStrangersMessages and OnDestroy check it for null.
        /// </summary>
        private FriendSys friendSys;

        private void Awake()
        {
            // Subscribing here instead of in OnEnable means FriendSys can refresh the contact list
            // and the system panel while this object is inactive. The matching removal is in
            // OnDestroy.
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
            if (friendSys != null)
            { 
                //添加监听
                friendSys.m_evtUpdateRealMessageUI += UpdateRealMessageList;
                friendSys.evtUpdateSysMessagePanel += UpdateSysMessagePanel;
            }     
        }

        private void OnEnable()
        {
            // Every time the tab opens, the chat, search and tip areas start hidden. Then one of
            // the branches below decides what to show.
            m_GoSearchPanel.SetActive(false);
            m_GoChatPanel.SetActive(false);
            m_GoTips.SetActive(false);
           
            UpdateRealMessageList();

            // bGetNewMessage is the combined flag. When it is set, unread system messages win and
            // their toggle is turned on; otherwise unread chats get a tip. With no unread messages
            // at all, the idle tip is shown.
            if (friendSys.bGetNewMessage)
            {       
                //设置消息总开关的红点状态
                UI_Utl.ShowRedPoint(m_TogSysMessage.gameObject, friendSys.bGetNewSysMessage, 10, 13);
                if (friendSys.bGetNewSysMessage)
                {
                    m_TogSysMessage.isOn = true;
                }
                else if(friendSys.bGetNewRealMessage)
                {
                    ShowTips("有人和你聊天，聊起吧!");
                }
            }
            else
            {
                ShowTips("有朋自遠方來，不亦樂乎!");
            }
         }

        #region 实时消息

        /// <summary>
        /// 刷新最近聯系人
        /// </summary>
        public void UpdateRealMessageList()
        {
            if (friendSys != null)
            {
                // Rows are reconciled by count only. For example, with 3 existing children and 5
                // contacts, two clones are added; with 5 children and 3 contacts, children 3 and 4
                // are destroyed. The contents of each row are then rewritten by the two passes
                // below.
                int iOldCount = m_GoMessageList.transform.childCount;
                int iNewCount = friendSys.m_DicLatelyMessage.Count;
                if (friendSys.m_DicLatelyMessage.Count > 0)
                {
                    // Clearing is only offered while there is at least one recent contact.
                    m_btnClear.interactable = true;
                }
                else
                {
                    m_btnClear.interactable = false;
                }

                //如果有新消息，就添加实体
                for (int i = iOldCount; i < iNewCount; i++)
                {
                    GameObject messageObj = null;
                    messageObj = Instantiate(m_GoMessageInstance) as GameObject;
                    // Stops the whole refresh, including the row contents, if cloning fails.
                    if (messageObj == null)
                        return;
                    // The clone is reset to the parent's local origin, unit scale and no rotation,
                    // so the list's layout places it.
                    messageObj.transform.SetParent(m_GoMessageList.transform);
                    messageObj.SetActive(true);
                    messageObj.transform.localPosition = Vector3.zero;
                    messageObj.transform.localScale = Vector3.one;
                    messageObj.transform.localRotation = Quaternion.identity;
                }
                //如果用戶自己刪除了一項，就減少這個實體
                for (int i = iNewCount; i < iOldCount; i++)
                {
                    // Removes the rows at the end of the list; the contacts they showed are
                    // rewritten into the remaining rows below.
                    Transform trans = m_GoMessageList.transform.GetChild(i);
                    if(trans != null)
                    {
                        Destroy(trans.gameObject);
                    }
                }
                //刷新實體
                int index = 0;
                // Two passes over the contacts put every contact flagged unread in
                // m_DicRedPointState first and every contact flagged read after them. A contact
                // with no entry in m_DicRedPointState is not written into a row by either pass.
                Dictionary<ulong, List<ChatContentInfo>>.Enumerator iter = friendSys.m_DicLatelyMessage.GetEnumerator();
                while (iter.MoveNext())
                {
                    bool bIsRed = false;
                    if (friendSys.m_DicRedPointState.TryGetValue(iter.Current.Key, out bIsRed))
                    {
                        if (bIsRed)
                        {
                            // index is shared by both passes and counts the rows already filled,
                            // so row positions follow the order unread first, then read.
                            GameObject goLatelyMessage = m_GoMessageList.transform.GetChild(index).gameObject;
                            if (goLatelyMessage != null)
                            {
                                LatelyMessageItem latelyMsgItem = goLatelyMessage.GetComponent<LatelyMessageItem>();
                                if (latelyMsgItem != null)
                                {
                                    latelyMsgItem.uiRoleID = iter.Current.Key;
                                    latelyMsgItem.oneChatInfo = GetLatestMessage(iter.Current.Key);
                                    latelyMsgItem.UpdateMessageItem();
                                }
                                // Advances only when a row was filled, so each contact that is
                                // written takes the next row.
                                index++;
                            }
                        }
                    }

                }
                // Second pass: the same walk, now taking only contacts whose flag exists and is
                // false.
                Dictionary<ulong, List<ChatContentInfo>>.Enumerator iter1 = friendSys.m_DicLatelyMessage.GetEnumerator();
                while (iter1.MoveNext())
                {
                    bool bIsRed = false;
                    if (friendSys.m_DicRedPointState.TryGetValue(iter1.Current.Key, out bIsRed) &&!bIsRed)
                    {
                        GameObject goLatelyMessage = m_GoMessageList.transform.GetChild(index).gameObject;
                        if (goLatelyMessage != null)
                        {
                            LatelyMessageItem latelyMsgItem = goLatelyMessage.GetComponent<LatelyMessageItem>();
                            if (latelyMsgItem != null)
                            {
                                latelyMsgItem.uiRoleID = iter1.Current.Key;
                                latelyMsgItem.oneChatInfo = GetLatestMessage(iter1.Current.Key);
                                latelyMsgItem.UpdateMessageItem();
                            }
                            index++;
                        }
                    }
                    
                }
            }
        }


        /// <summary>
        /// 取该联系人最新一条对方发的消息
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public ChatContentInfo GetLatestMessage(ulong roleId)
        {
            // Returns null when roleId has no entry in m_DicLatelyMessage or the entry's list is
            // null.
            ChatContentInfo oneChatContent = null;
            List<ChatContentInfo> lstChatContent = null;
            //读取这个RoleID的信息，取最新的一条
            if (friendSys.m_DicLatelyMessage.TryGetValue(roleId, out lstChatContent))
            {
                // The hero's role ID is needed to skip messages the player sent. If there is no
                // hero, it stays 0.
                ulong masterRoleId = 0;//自己的RoleID
                var kActor = (IActorManager)(GameKernel.Get(EServiceType.ActorManager));
                SceneActor actor = kActor.GetHero();
                if (actor != null)
                {
                    masterRoleId = actor.Attribute.GetUlongAttribute((int)EPlayerAttrName.RoleUid);
                }
                if (lstChatContent != null)
                {
                    // Walks from the newest message backwards and takes the first one spoken by
                    // someone other than the hero. For example, with speakers [peer, hero, hero]
                    // this returns index 0.
                    for(int i = lstChatContent.Count - 1; i >=0; i--)
                    {
                        //如果是自己发的，则去向前一条找对方发的消息
                        if(lstChatContent[i].SpeakerRoleID == masterRoleId)
                        {
                            continue;
                        }else
                        {
                            oneChatContent = lstChatContent[i];
                            break;
                        }
                    }
                    // If every message was sent by the hero, the newest message is returned
                    // instead.
                    if(oneChatContent == null)
                         oneChatContent = lstChatContent[lstChatContent.Count - 1];
                }
            }
            return oneChatContent;
        }

        #endregion

        #region 系统消息

        /// <summary>
        /// 系统消息的Toggle开关状态改变
        /// </summary>
        public void OnSysToggleValueChanged()
        {
            // Turning the toggle on marks system messages as read. It then clears the toggle's dot
            // and rebuilds the combined flag from the real-message flag.
            if (m_TogSysMessage.isOn)
            {
                friendSys.m_bIsOpenSysMessagePanel = true;
                friendSys.bGetNewSysMessage = false;
                //设置消息开关红点状态
                UI_Utl.ShowRedPoint(m_TogSysMessage.gameObject, friendSys.bGetNewSysMessage, 10, 13);

                // bGetNewMessage must be recomputed before the two FriendSys calls below, which
                // refresh the friend UI's red dots.
                friendSys.bGetNewMessage = friendSys.bGetNewSysMessage || friendSys.bGetNewRealMessage;
                //好友界面的消息按钮的红点状态
                friendSys.SetLatelyMessageTogRedBtn();
                //好友界面的红点状态
                friendSys.SetFriendIconRedBtn();

                m_GoSearchPanel.SetActive(false);
                // Also shows the system panel, or the idle tip when there are no system messages.
                UpdateSysMessagePanel();
            }
            else
            {
                // Turning it off only hides the panel and records that it is closed. The unread
                // flags are left as they are.
                friendSys.m_bIsOpenSysMessagePanel = false;
                m_GoSysMessagePanel.SetActive(false);
            }
        }

        /// <summary>
        /// 设置系统消息面板可见
        /// </summary>
        void UpdateSysMessagePanel()
        {
            // The tip is hidden first, so the system panel and the tip are not shown together when
            // messages exist.
            m_GoTips.SetActive(false);
            if (friendSys.m_DicSysMessageInfo.Count == 0)
            {
                ShowTips("有朋自遠方來，不亦樂乎!");
            }
            else
            {
                m_GoSysMessagePanel.SetActive(true);
                SysMessagePanel message = m_GoSysMessagePanel.GetComponent<SysMessagePanel>();
                if (message != null)
                {
                    message.UpdateSysMessageList();
                }
            }     
        }

        #endregion

        #region 私聊

        /// <summary>
        /// 实时消息的Toggle开关状态改变
        /// </summary>
        public void OnRealMessageToggleValueChanged(Toggle togRealMessage)
        {
            // Selecting a contact row opens the private chat for it and hides the search panel and
            // tip. The open state is recorded in FriendSys.
            if (togRealMessage.isOn)
            {
                m_GoChatPanel.SetActive(true);
                m_GoSearchPanel.SetActive(false);
                m_GoTips.SetActive(false);
                friendSys.m_bIsOpenLatelyChatPanel = true;

                //获取选中最近联系人条目的信息
                ulong roleID = 0;
                string strName = string.Empty;
                // The row's LatelyMessageItem supplies the target. If the component is missing,
                // roleID stays 0, the current chat target is left unchanged, and the chat panel
                // opens with no target.
                LatelyMessageItem latelyMessageItem = togRealMessage.GetComponent<LatelyMessageItem>();
                if (latelyMessageItem != null)
                {
                    roleID = latelyMessageItem.uiRoleID;
                    strName = latelyMessageItem.m_texName.text;
                    friendSys.m_iCurChatTarget = roleID;
                }

                //告诉私聊框需要找谁聊天
                PrivateChatPanel privateChatPanel = m_GoChatPanel.GetComponent<PrivateChatPanel>();
                if (privateChatPanel != null)
                {
                    privateChatPanel.uiChatID = roleID;
                    privateChatPanel.strChatName = strName;
                    // The voice target name is the same display name converted to UTF-8 bytes.
                    privateChatPanel.m_szVoiceTargetName = StringUtility.StringToUTF8Bytes(strName);

                    //私聊框重新生成消息实体
                    privateChatPanel.ClearChatPanel();
                    // The chat panel is cleared before it is regenerated, so it only shows the new
                    // target's messages.
                    privateChatPanel.GenerateChatPanel();
                }

                //设置消息条目的红点状态
                UI_Utl.ShowRedPoint(togRealMessage.gameObject, false, 10, 13);
                // Marks this contact as read, but only if it already has a flag; no new entry is
                // added.
                if (friendSys.m_DicRedPointState.ContainsKey(roleID))
                {
                    friendSys.m_DicRedPointState[roleID] = false;
                }

                //需要设置一下新实时消息的红点状态
                Dictionary<ulong, bool>.Enumerator iter = friendSys.m_DicRedPointState.GetEnumerator();
                // bGetNewRealMessage becomes true if any contact is still unread, otherwise false.
                // With an empty dictionary the loop body never runs and the flag keeps its
                // previous value.
                while (iter.MoveNext())
                {
                    if (iter.Current.Value)
                    {
                        friendSys.bGetNewRealMessage = true;
                        break;
                    }
                    else
                    {
                        friendSys.bGetNewRealMessage = false;
                    }
                }

                // 设置消息总开关的红点状态
                friendSys.bGetNewMessage = friendSys.bGetNewRealMessage || friendSys.bGetNewSysMessage;

                //设置消息按钮的红点状态
                friendSys.SetLatelyMessageTogRedBtn();

                //好友界面的红点状态
                friendSys.SetFriendIconRedBtn();

                // The online-status request is skipped when no role ID was found on the row.
                if (roleID != 0)
                {
                    friendSys.ReqOnlineInfoByRoleID(roleID);
                }
            }
            else
            {
                // Closing the row's toggle hides the chat and resets the target to 0, which
                // SureClearAllStrangersMessages treats as no open chat.
                m_GoChatPanel.SetActive(false);
                friendSys.m_bIsOpenLatelyChatPanel = false;
                friendSys.m_iCurChatTarget = 0;
            }
        }

        #endregion

        #region 新的好友搜索面板

        public void OnClickOpenSearchPanel()
        {
            // The search panel replaces every other right-hand view and ends any current chat
            // target before it initialises itself.
            m_GoSearchPanel.SetActive(true);
            m_GoSysMessagePanel.SetActive(false);
            m_GoChatPanel.SetActive(false);
            m_GoTips.SetActive(false);
            friendSys.m_iCurChatTarget = 0;

            SearchRecommendPanel search = m_GoSearchPanel.GetComponent<SearchRecommendPanel>();
            if (search != null)
            {
                search.InitSearchRecomPanel();
            }
        }

        #endregion

        /// <summary>
        /// 點擊清除按鈕
        /// </summary>
        public void OnClickClearAllStrangersMessages()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Shows an OK/Cancel dialog and passes SureClearAllStrangersMessages as the
                // callback, so nothing is deleted until the player confirms.
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "確定清除陌生人消息？", false, SureClearAllStrangersMessages);
            }
        }

        /// <summary>
        /// 確認刪除陌生人消息
        /// </summary>
        /// <param name="para"></param>
        public void SureClearAllStrangersMessages(object para = null)
        {
            // Removes every recent contact that is not in m_DicFriendListInfo, then refreshes the
            // rows, the red-dot flags and the chat panel.
            if (friendSys != null)
            {
                //1、清除好友以外的聊天消息呢字典
                List<ulong> lstRole = new List<ulong>();
                // Keys are collected first and removed afterwards, because changing a Dictionary
                // while it is being enumerated invalidates the enumerator.
                Dictionary<ulong, List<ChatContentInfo>>.Enumerator iter2 = friendSys.m_DicLatelyMessage.GetEnumerator();
                while (iter2.MoveNext())
                {
                    if (!friendSys.m_DicFriendListInfo.ContainsKey(iter2.Current.Key))
                    {
                        lstRole.Add(iter2.Current.Key);
                    }
                }
                // Each stranger's unread flag is dropped together with its messages, so both
                // dictionaries keep the same keys.
                for (int i = 0; i < lstRole.Count; i++)
                {
                    if (friendSys.m_DicLatelyMessage.ContainsKey(lstRole[i]))
                    {
                        friendSys.m_DicLatelyMessage.Remove(lstRole[i]);
                    }

                    if (friendSys.m_DicRedPointState.ContainsKey(lstRole[i]))
                    {
                        friendSys.m_DicRedPointState.Remove(lstRole[i]);
                    }
                }
                // The list is refreshed before the flags are recomputed; with fewer contacts, the
                // extra rows are destroyed.
                UpdateRealMessageList();


                //2、設置小紅點
                Dictionary<ulong, bool>.Enumerator iter = friendSys.m_DicRedPointState.GetEnumerator();
                // Same rule as in the chat toggle: true if any remaining contact is unread. An
                // empty dictionary leaves the previous value.
                while (iter.MoveNext())
                {
                    if (iter.Current.Value)
                    {
                        friendSys.bGetNewRealMessage = true;
                        break;
                    }
                    else
                    {
                        friendSys.bGetNewRealMessage = false;
                    }
                }

                // 设置消息总开关的红点状态
                friendSys.bGetNewMessage = friendSys.bGetNewRealMessage || friendSys.bGetNewSysMessage;

                //设置消息按钮的红点状态
                friendSys.SetLatelyMessageTogRedBtn();

                //好友界面的红点状态
                friendSys.SetFriendIconRedBtn();


                //如果被刪除了，私聊頁面就關閉
                if (!friendSys.m_DicLatelyMessage.ContainsKey(friendSys.m_iCurChatTarget))
                {
                    // The open chat belonged to a removed stranger, or there was no target; either
                    // way the chat panel is closed and the target is reset.
                    friendSys.m_iCurChatTarget = 0;
                    m_GoChatPanel.SetActive(false);
                }
                
            }
        }

        /// <summary>
        /// 显示Tips
        /// </summary>
        public void ShowTips(string strTips)
        {
            // Shows the tip area with the given text. The portrait image is hidden before
            // UI_Utl.LoadNpcPortrait is called for it.
            m_GoTips.SetActive(true);
            if (m_ImgNpc != null)
            {
                m_ImgNpc.gameObject.SetActive(false);
                UI_Utl.LoadNpcPortrait(50026, m_ImgNpc);
            }

            if (m_TexTips != null)
            {
                m_TexTips.text = strTips;
            }
        }

        /// <summary>
        /// 根据RoleID找到相关的实体，设置Toggle选中
        /// </summary>
        /// <param name="roleID"></param>
        public void SetRealMessageToggleOn(ulong roleID)
        {
            // Finds the first row whose item holds roleID and switches its toggle on. Rows that
            // are already on are left as they are.
            for (int i = 0; i < m_GoMessageList.transform.childCount; i++)
            {
                Transform tran = m_GoMessageList.transform.GetChild(i);
                if (tran != null)
                {
                    LatelyMessageItem latelyMessageItem = tran.GetComponent<LatelyMessageItem>();
                    if (latelyMessageItem != null && latelyMessageItem.uiRoleID == roleID)
                    {
                        Toggle tog = latelyMessageItem.GetComponent<Toggle>();
                        // The loop stops at the first match even when that row's toggle is already
                        // on.
                        if (tog != null && tog.isOn == false)
                        {
                            tog.isOn = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 关闭所有Toggle
        /// </summary>
        public void SetAllTogglesOff()
        {
            // Turns off the system toggle and every row toggle that has a Toggle component, which
            // clears the whole right-hand selection.
            if (m_TogSysMessage != null)
            {
                m_TogSysMessage.isOn = false;
            }

            int count = m_GoMessageList.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                Toggle tog = m_GoMessageList.transform.GetChild(i).GetComponent<Toggle>();
                if (tog != null)
                {
                    tog.isOn = false;
                }
            }
        }

        void OnDestroy()
        {
            // The inspector references are dropped before the event handlers are removed.
            m_TogSysMessage = null;
            m_GoMessageInstance = null;
            m_GoMessageList = null;
            m_GoSysMessagePanel = null;       //系統消息面板
            m_GoSearchPanel = null;
            m_GoChatPanel = null;
            m_GoTips = null;
            m_ImgNpc = null;
            m_TexTips = null;
            m_btnClear = null;

            // The handlers must be removed because FriendSys holds delegates bound to this
            // instance, and would otherwise keep calling into a destroyed panel.
            if (friendSys != null)
            {
                //移除监听
                friendSys.m_evtUpdateRealMessageUI -= UpdateRealMessageList;
                friendSys.evtUpdateSysMessagePanel -= UpdateSysMessagePanel;
            }
        }
        

    }
}
