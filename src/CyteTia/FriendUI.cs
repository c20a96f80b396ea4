using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Friend screen (UIID_FriendUI): tabs for contacts, recent messages, mail and sworn
    /// brothers, each over its panel. The main panel moves aside while the chat link panel is
    /// open, like the chat screen's.
    /// </summary>
    public class FriendUI : MonoBehaviour
    {
        public Toggle m_TogFriend;
        public Toggle m_TogLately;
        public Toggle m_TogEmail;
        public Toggle m_TogJieYi;
        public RectTransform m_MainPanel;

        /// <summary>
        /// Opens on the contacts tab.
        /// </summary>
        public void InitFriendPanel()
        {
            if (m_TogFriend != null)
            {
                m_TogFriend.isOn = true;
            }
        }

        public LatelyMessagePanel GetLatelyMessagePanel()
        {
            return GetComponentInChildren<LatelyMessagePanel>(true);
        }

        public PrivateChatPanel GetPrivateChatPanel()
        {
            return GetComponentInChildren<PrivateChatPanel>(true);
        }

        public void PushDownMainPanel()
        {
            m_MainPanel.anchorMin = new Vector2(0f, 0f);
            m_MainPanel.anchorMax = new Vector2(0f, 1f);
            m_MainPanel.anchoredPosition = new Vector2(m_MainPanel.rect.width, 0f);
        }

        /// <summary>
        /// Lifts the main panel by the height of the link panel's toggle strip while that panel
        /// is loaded.
        /// </summary>
        public void PushUpMainPanel()
        {
            m_MainPanel.anchorMin = new Vector2(0f, 0f);
            m_MainPanel.anchorMax = new Vector2(0f, 1f);
            IUISys sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject go = sys != null ? sys.GetUI(UIID.UIID_ChatLinkPanel) : null;
            ChatLinkPanel component = go != null ? go.GetComponent<ChatLinkPanel>() : null;
            if (component != null && component.rectLinkTogglePanel != null)
            {
                m_MainPanel.anchoredPosition = new Vector2(m_MainPanel.rect.width, component.rectLinkTogglePanel.rect.height);
            }
        }
    }
}
