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
