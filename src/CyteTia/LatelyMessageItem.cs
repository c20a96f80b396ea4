using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// One row of the recent contacts list: the contact's name and the latest message with them.
    /// </summary>
    public class LatelyMessageItem : MonoBehaviour
    {
        public ulong uiRoleID;
        public ChatContentInfo oneChatInfo;
        public Text m_texName;
        public Text m_texMessage;

        public void UpdateMessageItem()
        {
            if (oneChatInfo == null)
            {
                // A contact opened for chat before any message is known by what the chat was opened with.
                tempTargetInfo target;
                FriendSys friendSys = Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
                if (m_texName != null && friendSys != null && friendSys.m_DicTmpChatTargetInfo.TryGetValue(uiRoleID, out target))
                {
                    m_texName.text = target.strName;
                }
                return;
            }
            if (m_texName != null)
            {
                m_texName.text = oneChatInfo.SpeakerRoleID == uiRoleID ? oneChatInfo.SpeakerRoleName : oneChatInfo.TargetName;
            }
            if (m_texMessage != null)
            {
                m_texMessage.text = oneChatInfo.OriContent;
            }
        }
    }
}
