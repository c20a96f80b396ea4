using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// The new-message hint of the function list: shows the mail icon or the private chat icon
    /// for the newest unread kind, and hides itself when there is none.
    /// </summary>
    public class NewMessageNotify : MonoBehaviour
    {
        public enum EnmNotifyType
        {
            None = 0,
            NONE = None,
            NewMail,
            NewPrivateMessage,
        }

        public GameObject m_objNewMail;
        public GameObject m_objNewPrivateMessage;

        private EnmNotifyType m_eNotifyType = EnmNotifyType.None;

        public EnmNotifyType NotifyType
        {
            get { return m_eNotifyType; }
            set
            {
                m_eNotifyType = value;
                if (m_objNewMail != null)
                {
                    m_objNewMail.SetActive(value == EnmNotifyType.NewMail);
                }
                if (m_objNewPrivateMessage != null)
                {
                    m_objNewPrivateMessage.SetActive(value == EnmNotifyType.NewPrivateMessage);
                }
                gameObject.SetActive(value != EnmNotifyType.None);
            }
        }
    }
}
