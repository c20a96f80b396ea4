/*
 * Drives the contacts window, which has a collapsible friend list, a blacklist panel, a private
 * chat panel and a tips box. Awake caches the FriendSys service and subscribes to its online-rate,
 * friend-list and blacklist events, so those refreshes also happen whenever FriendSys raises them.
 * Awake also reads the hero's mate role id and keeps it current through an attribute handler.
 * UpdateFriendPanel uses that id to pin the mate to the top of the list. Each list keeps one child
 * object per dictionary entry: it clones or destroys children to match the count, then fills the
 * children in place. OnDestroy removes the three event subscriptions.
 */
using net;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Awake must run before the other handlers, since most of them use friendSys without a null
    /// check.
    /// </summary>
    public class ContactsPanel : MonoBehaviour
    {
        public Toggle m_TogFriend;
        public GameObject m_GoArrowDown;
        public GameObject m_GoArrowUp;
        public GameObject m_GoFriendListRect;
        public GameObject m_GoFriendList;
        public GameObject m_GoFriendInstance;
        public GameObject m_GoBlackLabUp;
        public GameObject m_GoBlackLabDown;
        public GameObject m_GoBlackListPanel;
        public GameObject m_GoBlackList;
        public GameObject m_GoBlackInstance;
        public GameObject m_GoChatPanel;
        public GameObject m_GoTips;
        public Text m_GoFriendNum;
        public Image m_ImgNpc;
        public Text m_TexTips;
        /// <summary>
        /// Cached in Awake. Most methods check it for null, but OnEnable, ShowOnlineRate and the
        /// click handlers use it directly.
        /// </summary>
        FriendSys friendSys = null;

        /// <summary>
        /// Role id of the hero's mate, or 0 when there is none. UpdateFriendPanel treats 0 as "no
        /// one to pin".
        /// </summary>
        ulong ullMarryTargetID = 0;

        void Awake()
        {
            // The three subscriptions below are removed in OnDestroy, so FriendSys does not keep
            // calling into a destroyed panel.
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
            if (null != friendSys)
            {
                friendSys.m_evtUpdateOnLineRate += ShowOnlineRate;
                friendSys.m_evtUpdateFriendListUI += UpdateFriendPanel;
                friendSys.m_evtUpdateBlackListUI += UpdateBlackListPanel;
            }
            SceneActor kHero = (SceneActor)GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (null != kHero)
            {
                // Keeps ullMarryTargetID in step with later changes, because the value read below
                // is only a snapshot taken at Awake.
                kHero.Attribute.OnModifyUlongAttributeEvent.RegisterHandler(OnModifyULongHeroAttr);
                byte bMarryState = kHero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_MARITAL_STATUS);
                // The mate id is read only when the marital status byte is nonzero. Otherwise the
                // field keeps its initial 0.
                if (0 != bMarryState)
                {
                    ullMarryTargetID = kHero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_MATE_ROLEID);
                }
            }
        }

        void OnModifyULongHeroAttr(int iAttrType, UInt64 iOldValue, UInt64 iNewValue)
        {
            // Only changes to the mate id attribute matter here. A change back to 0 clears the pin
            // in the next friend list refresh.
            if (iAttrType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_MATE_ROLEID && iOldValue != iNewValue)
            {
                ullMarryTargetID = iNewValue;
            }
        }

        /// <summary>
        /// Each time the window opens, the side panels are closed and the friend toggle is set from
        /// whether any friends exist. Unity's Toggle fires its onValueChanged listeners when isOn
        /// actually changes, so a wired listener can expand or collapse the list here.
        /// </summary>
        void OnEnable()
        {
            m_GoBlackListPanel.SetActive(false);
            m_GoChatPanel.SetActive(false);
            m_GoTips.SetActive(false);

            if (friendSys.m_DicFriendListInfo.Count == 0)
            {
                ShowTips("當前沒有好友，趕快加起吧！");
                m_TogFriend.isOn = false;
            }
            else
            {
                ShowTips("從左側選擇一個好友聊天?");
                m_TogFriend.isOn = true;
            }
            ShowOnlineRate();
        }

        //显示好友在线率
        public void ShowOnlineRate()
        {
            int count = 0;
            Dictionary<ulong, CSOneFriendInfo>.Enumerator iterator = friendSys.m_DicFriendListInfo.GetEnumerator();
            while (iterator.MoveNext())
            {
                if (iterator.Current.Value.bOnlineFlag == (byte)FriendSys.EnumFriendStatus.freindStatus_Online)
                {
                    count++;
                }
            }
            if (count <= friendSys.m_DicFriendListInfo.Count)
            {
                m_GoFriendNum.text = "好友(" + count.ToString() + "/" + friendSys.m_DicFriendListInfo.Count.ToString() + ")";
            }
            else
            {
                m_GoFriendNum.text = "好友";
            }
        }

        //Toggle好友按钮
        public void OnFriendToggleValueChanged()
        {
            if (m_TogFriend.isOn == true)
            {
                m_GoArrowUp.SetActive(true);
                m_GoArrowDown.SetActive(false);
                m_GoBlackLabDown.SetActive(true);
                m_GoBlackLabUp.SetActive(false);
                m_GoFriendListRect.SetActive(true);
                UpdateFriendPanel();
            }
            else
            {
                m_GoArrowDown.SetActive(true);
                m_GoArrowUp.SetActive(false);
                m_GoBlackLabDown.SetActive(false);
                m_GoBlackLabUp.SetActive(true);
                m_GoFriendListRect.SetActive(false);

                // Every child under the list container is cleared. Children without a Toggle are
                // skipped.
                int childCount = m_GoFriendList.transform.childCount;
                for (int i = 0; i < childCount; i++)
                {
                    Toggle togFriend = m_GoFriendList.transform.GetChild(i).GetComponent<Toggle>();
                    if (null != togFriend)
                    {
                        togFriend.isOn = false;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新好友列表
        /// </summary>
        public void UpdateFriendPanel()
        {
            if (null != friendSys)
            {
                //生成好友实例
                int selfChildCount = m_GoFriendList.transform.childCount;
                int childCount = friendSys.m_DicFriendListInfo.Count;
                for (int i = selfChildCount; i < childCount; i++)
                {
                    GameObject itemClone = null;
                    itemClone = Instantiate(m_GoFriendInstance) as GameObject;
                    // If a clone cannot be created, the whole refresh stops before any slot is
                    // filled.
                    if (null == itemClone)
                    {
                        return;
                    }
                    // The local transform is reset after parenting so the clone sits at the
                    // container's origin with unit scale. The layout is left to the container.
                    itemClone.transform.SetParent(m_GoFriendList.transform);
                    itemClone.transform.localPosition = (Vector3.zero);
                    itemClone.transform.localScale = Vector3.one;
                    itemClone.transform.localRotation = Quaternion.identity;
                }

                //删除多余的好友实例
                for (int i = childCount; i < selfChildCount; i++)
                {
                    Transform objChild = m_GoFriendList.transform.GetChild(i);
                    if (null != objChild)
                    {
                        Destroy(objChild.gameObject);
                    }
                }

                // Shared write cursor for all four passes. Each friend fills at most one slot, so
                // with a pool sized to the friend count, GetChild stays within range.
                int iChildItemIndex = 0;
                #region 首先显示表白对象
                {//添加一个代码快级域

                  

                    Dictionary<ulong, CSOneFriendInfo>.Enumerator iterator = friendSys.m_DicFriendListInfo.GetEnumerator();
                    while (iterator.MoveNext())
                    {
                        KeyValuePair<ulong, CSOneFriendInfo> item = iterator.Current;

                        // This pass places only an online mate. It skips everything else, and it
                        // skips every entry when no mate id is set.
                        if (item.Value.bOnlineFlag != (byte)FriendSys.EnumFriendStatus.freindStatus_Online || ullMarryTargetID == 0)
                            continue;//只有 表白 不为空 并且是在线的好友才可以置顶

                        if (ullMarryTargetID == iterator.Current.Key)
                        {
                            GameObject goChildItem = m_GoFriendList.transform.GetChild(iChildItemIndex).gameObject;
                            if (goChildItem != null)
                            {
                                goChildItem.SetActive(true);
                                ContactsFriendItem goFriendItem = goChildItem.GetComponent<ContactsFriendItem>();
                                if (goFriendItem != null)
                                {
                                    goFriendItem.uiRoleID = iterator.Current.Key;
                                    goFriendItem.kFriendInfo = iterator.Current.Value;
                                    goFriendItem.UpdateFriendItem();
                                }
                                iChildItemIndex++;
                            }
                            // Stops at the match, because the mate appears at most once as a
                            // dictionary key.
                            break;
                        }
                    }
                   
                }
                #endregion
                #region 显示在线的对象
                {//添加一个代码快级域 里面有需要声明的局部变量
                  
               

                Dictionary<ulong, CSOneFriendInfo>.Enumerator iterator = friendSys.m_DicFriendListInfo.GetEnumerator();
                while (iterator.MoveNext())
                {
                    KeyValuePair<ulong, CSOneFriendInfo> item = iterator.Current;
                    //上线的玩家置顶置顶
                        if (item.Value.bOnlineFlag != (byte)FriendSys.EnumFriendStatus.freindStatus_Online)
                            continue;//只有在线的好友才可以置顶

                        //如果这个对象就是自己表白的对象 那么就跳过（上面已经显示出来了  而且是置顶的）
                        if (ullMarryTargetID != 0 && ullMarryTargetID == iterator.Current.Key)
                            continue;

                        GameObject goChildItem = m_GoFriendList.transform.GetChild(iChildItemIndex).gameObject;
                        if (goChildItem != null)
                        {
                            goChildItem.SetActive(true);
                            ContactsFriendItem goFriendItem = goChildItem.GetComponent<ContactsFriendItem>();
                            if (goFriendItem != null)
                            {
                                goFriendItem.uiRoleID = iterator.Current.Key;
                                goFriendItem.kFriendInfo = iterator.Current.Value;
                                goFriendItem.UpdateFriendItem();
                            }
                            iChildItemIndex++;
                        }
                    
                }
                }
                #endregion
                #region 显示自己已经表白的人在前面
                {

                

                Dictionary<ulong, CSOneFriendInfo>.Enumerator iterator = friendSys.m_DicFriendListInfo.GetEnumerator();
                while (iterator.MoveNext())
                {
                    KeyValuePair<ulong, CSOneFriendInfo> item = iterator.Current;
                        // Handles the case where the mate is offline. The mate then goes after all
                        // online friends but before other offline friends.
                        if (item.Value.bOnlineFlag != (byte)FriendSys.EnumFriendStatus.freindStatus_Offline || ullMarryTargetID == 0)
                            continue;//只有 表白 不为空 并且是在线的 不 好友才可以置顶

                        if (ullMarryTargetID == iterator.Current.Key)
                        {
                            GameObject goChildItem = m_GoFriendList.transform.GetChild(iChildItemIndex).gameObject;
                            if (goChildItem != null)
                            {
                                goChildItem.SetActive(true);
                                ContactsFriendItem goFriendItem = goChildItem.GetComponent<ContactsFriendItem>();
                                if (goFriendItem != null)
                                {
                                    goFriendItem.uiRoleID = iterator.Current.Key;
                                    goFriendItem.kFriendInfo = iterator.Current.Value;
                                    goFriendItem.UpdateFriendItem();
                                }
                                iChildItemIndex++;
                            }
                            break;
                        }
                    
                }
                }
                #endregion
                #region 下线的显示

                {
                //添加代码块域  每个块里面有需要初始化的局部变量
                

                Dictionary<ulong, CSOneFriendInfo>.Enumerator iterator = friendSys.m_DicFriendListInfo.GetEnumerator();
                while (iterator.MoveNext())
                {
                    KeyValuePair<ulong, CSOneFriendInfo> item = iterator.Current;

                        // Unlike the other passes, this one advances the cursor even when the
                        // child lookup yields nothing.
                        if (item.Value.bOnlineFlag != (byte)FriendSys.EnumFriendStatus.freindStatus_Offline) continue;//现在不是离线状态 继续

                        // The offline mate was already placed in the third pass.
                        if (ullMarryTargetID != 0)
                        {
                            if (ullMarryTargetID == iterator.Current.Key)
                            { //自己已经表白过了 跳过
                                continue;
                            }
                        }
                        {//代码块 添加块级域
                            GameObject goChildItem = m_GoFriendList.transform.GetChild(iChildItemIndex).gameObject;
                            if (goChildItem != null)
                            {
                                goChildItem.SetActive(true);
                                ContactsFriendItem goFriendItem = goChildItem.GetComponent<ContactsFriendItem>();
                                if (goFriendItem != null)
                                {
                                    goFriendItem.uiRoleID = iterator.Current.Key;
                                    goFriendItem.kFriendInfo = iterator.Current.Value;
                                    goFriendItem.UpdateFriendItem();
                                }
                            }
                        }
                        iChildItemIndex++;

                }
                }
                #endregion
            }
        }
        //打开黑名单按钮
        public void OnClickOpenBlackList()
        {
            m_GoBlackListPanel.SetActive(true);
            m_GoChatPanel.SetActive(false);
            m_GoTips.SetActive(false);
            friendSys.m_iCurChatTarget = 0;
            UpdateBlackListPanel();
        }

        /// <summary>
        /// 刷新黑名单列表
        /// </summary>
        public void UpdateBlackListPanel()
        {
            if (null != friendSys)
            {
                //生成黑名单实例
                int selfChildCount = m_GoBlackList.transform.childCount;
                int childCount = friendSys.m_DicBlackListInfo.Count;
                for (int i = selfChildCount; i < childCount; i++)
                {
                    GameObject itemClone = null;
                    itemClone = Instantiate(m_GoBlackInstance) as GameObject;
                    if (null == itemClone)
                    {
                        return;
                    }
                    itemClone.transform.SetParent(m_GoBlackList.transform);
                    // Blacklist clones are activated when they are created. Friend clones are
                    // activated only when a pass fills them.
                    itemClone.SetActive(true);
                    itemClone.transform.localPosition = (Vector3.zero);
                    itemClone.transform.localScale = Vector3.one;
                    itemClone.transform.localRotation = Quaternion.identity;
                }

                //删除多余的实例
                for (int i = childCount; i < selfChildCount; i++)
                {
                    Transform objChild = m_GoBlackList.transform.GetChild(i);
                    if (null != objChild)
                    {
                        Destroy(objChild.gameObject);
                    }
                }

                int iChildItemIndex = 0;
                #region 显示黑名单中的对象
                Dictionary<ulong, CSOneBlackPlayerInfo>.Enumerator iterator = friendSys.m_DicBlackListInfo.GetEnumerator();
                while (iterator.MoveNext())
                {

                    // Slots are filled in order from 0. The pool was sized to the blacklist count
                    // just above.
                    GameObject goChildItem = m_GoBlackList.transform.GetChild(iChildItemIndex).gameObject;
                    if (goChildItem != null)
                    {
                        BlackListItem goBlackItem = goChildItem.GetComponent<BlackListItem>();
                        if (goBlackItem != null)
                        {
                            goBlackItem.uiRoleID = iterator.Current.Key;
                            goBlackItem.kBlackItemInfo = iterator.Current.Value;
                            goBlackItem.UpdateBlackItem();
                        }
                        iChildItemIndex++;
                    }
                }
                #endregion
            }
        }

        //点击好友头像
        public void OnFriendItemToggleValueChanged(Toggle togFriendItem)
        {
            if (togFriendItem.isOn == true)
            {
                m_GoChatPanel.SetActive(true);
                m_GoBlackListPanel.SetActive(false);
                m_GoTips.SetActive(false);
                friendSys.m_bIsOpenFriendChatPanel = true;
                // If the item has no ContactsFriendItem, these defaults of id 0 and an empty name
                // are passed to the chat panel. In that case the current chat target is left
                // unchanged.
                ulong iRoleID = 0;
                string strFriendName = string.Empty;
                ContactsFriendItem goFriendItem = togFriendItem.GetComponent<ContactsFriendItem>();
                if (goFriendItem != null)
                {
                    iRoleID = goFriendItem.uiRoleID;
                    strFriendName = goFriendItem.m_texName.text;
                    friendSys.m_iCurChatTarget = iRoleID;
                }

                PrivateChatPanel goPrivateChatPanel = (PrivateChatPanel)m_GoChatPanel.GetComponent<PrivateChatPanel>();
                if (goPrivateChatPanel != null)
                {
                    goPrivateChatPanel.uiChatID = iRoleID;
                    goPrivateChatPanel.strChatName = strFriendName;
                    // The chat panel also receives the friend name as UTF-8 bytes, stored as its
                    // voice target name.
                    goPrivateChatPanel.m_szVoiceTargetName = StringUtility.StringToUTF8Bytes(strFriendName);
                    // The panel is cleared before it is generated, so messages for the previously
                    // selected friend are not kept.
                    goPrivateChatPanel.ClearChatPanel();
                    goPrivateChatPanel.GenerateChatPanel();
                }
            }
            else
            {
                m_GoChatPanel.SetActive(false);
                friendSys.m_bIsOpenFriendChatPanel = false;
                friendSys.m_iCurChatTarget = 0;
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public void ShowTips(string strTips)
        {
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
        /// 将全部聊天Toggle置为Off
        /// </summary>
        public void SetAllTogglesOff()
        {
            if (m_TogFriend != null)
            {
                m_TogFriend.isOn = false;
            }
            int childCount = m_GoFriendList.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Toggle togFriend = m_GoFriendList.transform.GetChild(i).GetComponent<Toggle>();
                if (null != togFriend)
                {
                    togFriend.isOn = false;
                }
            }
        }

        /// <summary>
        /// The event handlers are removed before the references are nulled. The hero attribute
        /// handler registered in Awake is not removed here.
        /// </summary>
        void OnDestroy()
        {
            if (null != friendSys)
            {
                friendSys.m_evtUpdateOnLineRate -= ShowOnlineRate;
                friendSys.m_evtUpdateFriendListUI -= UpdateFriendPanel;
                friendSys.m_evtUpdateBlackListUI -= UpdateBlackListPanel;
            }
            m_TogFriend = null;
            m_GoFriendListRect = null;
            m_GoFriendList = null;
            m_GoFriendInstance = null;

            m_GoBlackLabUp = null;
            m_GoBlackLabDown = null;
            m_GoBlackListPanel = null;
            m_GoBlackList = null;
            m_GoBlackInstance = null;
            m_GoChatPanel = null;
            m_GoTips = null;
            m_GoFriendNum = null;
            m_ImgNpc = null;
            m_TexTips = null;
        }
    }
}
