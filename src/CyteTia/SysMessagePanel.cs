/*
 * Lists pending friend invitations from FriendSys.m_DicSysMessageInfo with one SysMessageItem row
 * each, and offers a confirmed ignore-all. UpdateSysMessageList matches the row count to the
 * dictionary and rebinds every row. SysMessageItem.OnClickIgnore calls it again after removing an
 * entry, and SureIgnoreAll calls it after clearing the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
namespace CyteTia
{
    public class SysMessagePanel : MonoBehaviour
    {
        public GameObject m_GoSysMessageList;
        public GameObject m_GoInstanceSysMessage;
        public Button m_BtnIgnoreAll;

        private FriendSys friendSys;

        void Awake()
        {
            friendSys = Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
        }

        /// <summary>
        /// Clones missing rows from m_GoInstanceSysMessage, destroys surplus ones, then binds
        /// entries to rows by enumeration index. With an empty dictionary every row is destroyed
        /// and the ignore-all button is disabled.
        /// </summary>
        public void UpdateSysMessageList()
        {
            if (friendSys != null)
            {
                int count = m_GoSysMessageList.transform.childCount;
                int total = friendSys.m_DicSysMessageInfo.Count;
                if (total == 0)
                {
                    m_BtnIgnoreAll.interactable = false;
                }
                else
                {
                    m_BtnIgnoreAll.interactable = true;
                }
                for (int i = count; i < total; ++i)
                {
                    GameObject instance = null;
                    instance = Instantiate(m_GoInstanceSysMessage) as GameObject;
                    if (instance == null)
                    {
                        // A failed clone ends the update before any row is bound.
                        return;
                    }
                    instance.transform.SetParent(m_GoSysMessageList.transform);
                    instance.SetActive(true);
                    instance.transform.localPosition = Vector3.zero;
                    instance.transform.localScale = Vector3.one;
                    instance.transform.localRotation = Quaternion.identity;
                }
                for (int i = total; i < count; ++i)
                {
                    Transform trData = m_GoSysMessageList.transform.GetChild(i);
                    if (trData != null)
                    {
                        Destroy(trData.gameObject);
                    }
                }
                int iIndex = 0;
                foreach(KeyValuePair<ulong,net.OneInviteInfo> var in friendSys.m_DicSysMessageInfo )
                {
                    GameObject rowObj = m_GoSysMessageList.transform.GetChild(iIndex).gameObject;
                    if (rowObj != null)
                    {
                        SysMessageItem item = rowObj.GetComponent<SysMessageItem>();
                        if (item != null)
                        {
                            item.uiRoleID = var.Key;
                            item.inviteInfo = var.Value;
                            item.UpdateSysMessageItem();
                        }
                        iIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; SureIgnoreAll runs only as the message box callback.
        /// </summary>
        public void OnClickIgnoreAll()
        {
            IUISys UiSys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (UiSys != null)
            {
                UiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "確定忽略所有邀請消息？", false, new MessageboxCallBack(SureIgnoreAll));
            }
        }

        /// <summary>
        /// Sends a refusal for each invitation whose inviter is not yet a friend, then empties the
        /// dictionary and redraws the list.
        /// </summary>
        private void SureIgnoreAll(object para=null)
        {
            if (friendSys != null)
            {
                foreach(var var  in friendSys.m_DicSysMessageInfo)
                {
                    byte[] name;   
                    int index;   
                    if(!friendSys.m_DicFriendListInfo.ContainsKey(var.Key))
                    {
                        name= var.Value.szInviterRoleName;
                        index = var.Value.iIndex;
                        friendSys.OnReqResponsInvited(var.Key, name, index, 0);
                    }
                }
                // The dictionary is cleared only after the loop, because changing a Dictionary
                // during enumeration makes the enumerator throw.
                friendSys.m_DicSysMessageInfo.Clear();
                this.UpdateSysMessageList();
            }
        }

        void OnDestroy()
        {
            m_GoSysMessageList = null;
            m_GoInstanceSysMessage = null;
        }
    }
}
