/*
 * Shows one pending friend invitation and lets the player accept or ignore it. SysMessagePanel
 * sets uiRoleID and inviteInfo and then calls UpdateSysMessageItem. Both buttons answer through
 * FriendSys.OnReqResponsInvited with 1 to accept or 0 to ignore, passing the inviter name and
 * iIndex from inviteInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace CyteTia
{
    public class SysMessageItem : MonoBehaviour
    {
        public Text m_texTime;
        public Text m_texName;
        public Button m_btnAdd;
        public Text m_texBtn;

        public SysMessagePanel m_sysMessagePanel;
        public ulong uiRoleID;
        public net.OneInviteInfo inviteInfo;

        private FriendSys friendSys;

        void Awake()
        {
            friendSys = Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
        }

        /// <summary>
        /// The name gets a fixed rich-text suffix. When the inviter is already in the friend list,
        /// the add button shows the done label and is disabled.
        /// </summary>
        public void UpdateSysMessageItem()
        {
            if (m_texName != null)
            {
                m_texName.text = StringUtility.UTF8BytesToString(ref inviteInfo.szInviterRoleName)+"<color=#242322>添加了您為好友</color>";
            }
            if (friendSys != null)
            {
                if (friendSys.m_DicFriendListInfo.ContainsKey(uiRoleID))
                {
                    m_texBtn.text = "已添加";
                    m_btnAdd.interactable = false;
                }
                else
                {
                    m_texBtn.text = "添加";
                    m_btnAdd.interactable = true;
                }
            }
        }

        /// <summary>
        /// A refusal is sent only if the inviter is not already a friend. The invitation is then
        /// removed from m_DicSysMessageInfo and the panel redraws, which can destroy this row.
        /// </summary>
        public void OnClickIgnore()
        {
            if (friendSys != null)
            {
                byte[] name = inviteInfo.szInviterRoleName;
                int index = inviteInfo.iIndex;
                if (!friendSys.m_DicFriendListInfo.ContainsKey(uiRoleID))
                {
                    friendSys.OnReqResponsInvited(uiRoleID, name, index, 0);
                }
                if (friendSys.m_DicSysMessageInfo.ContainsKey(uiRoleID))
                {
                    friendSys.m_DicSysMessageInfo.Remove(uiRoleID);
                    m_sysMessagePanel.UpdateSysMessageList();
                }
            }
        }

        /// <summary>
        /// A blacklisted inviter gets a message box instead of a reply. Accepting does not remove
        /// the invitation from m_DicSysMessageInfo.
        /// </summary>
        public void OnClickAcceptInvite()
        {
            if (friendSys != null)
            {
                if (friendSys.m_DicBlackListInfo.ContainsKey(uiRoleID))
                {
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "該玩家已被拉黑，請移除後再添加！", true, null);
                }
                else
                {
                    byte[] name = inviteInfo.szInviterRoleName;
                    int index = inviteInfo.iIndex;
                    friendSys.OnReqResponsInvited(uiRoleID, name, index, 1);
                }
            }
        }

        void OnDestroy()
        {
            m_texTime = null;
            m_texName = null;
            m_btnAdd = null;
            m_texBtn = null;
            m_sysMessagePanel = null;
        }
    }
}
