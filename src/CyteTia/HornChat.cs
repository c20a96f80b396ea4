using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Horn chat window (UIID_ChatHornUI): the input for a horn message, which may carry an item
    /// link, and the number of horn items the player holds. The main panel moves aside while the
    /// chat link panel is open.
    /// </summary>
    public class HornChat : MonoBehaviour
    {
        /// <summary>
        /// Config id of the horn item.
        /// </summary>
        private const uint HORN_ITEM_ID = 110814;

        public InputField m_InputField;
        public Text m_HornNum;
        public RectTransform m_MainPanel;

        private string m_strLinkText = string.Empty;

        void Start()
        {
            UpdateUI();
        }

        public void UpdateUI()
        {
            IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (m_HornNum != null && propsSys != null)
            {
                m_HornNum.text = propsSys.GetItemNum(HORN_ITEM_ID).ToString();
            }
        }

        public void ClearInput()
        {
            m_strLinkText = string.Empty;
            if (m_InputField != null)
            {
                m_InputField.text = string.Empty;
            }
        }

        /// <summary>
        /// Replaces the input with a link to the bag item.
        /// </summary>
        public void GeneratePropsLink(uint uID, int iBagID, int iSlotID, ulong ullItemGID)
        {
            ClearInput();
            string strLinkName = string.Empty;
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                sys.GeneratePropsLink(uID, iBagID, iSlotID, ullItemGID, ref strLinkName, ref m_strLinkText);
            }
            m_InputField.text = "<" + strLinkName + ">";
        }

        public void PushDownMainPanel()
        {
            m_MainPanel.anchorMin = new Vector2(0f, 0f);
            m_MainPanel.anchorMax = new Vector2(0f, 1f);
            m_MainPanel.anchoredPosition = new Vector2(m_MainPanel.rect.width, 0f);
        }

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
