/*
 * Shows one gift message over one of several background styles and sizes that background to fit
 * the text. SetShowInfo writes the text, activates only the chosen style and sets a resize flag.
 * The next Update then sets the matching rect's height from the text's preferred height and clears
 * the flag. m_BkSytle and m_BkStyleRect are indexed in parallel, so style i is resized through
 * rect i.
 */
namespace CyteTia
{
	using UnityEngine;
	using UnityEngine.UI;


    public class ZbGiftItem : MonoBehaviour
    {
        public Text m_MsgInfo;
        public GameObject[] m_BkSytle;
        public RectTransform[] m_BkStyleRect;
        /// <summary>
        /// Padding added above the text's preferred height. For example, a preferred height of 60
        /// gives a background height of 105.
        /// </summary>
        private const float OFFSET = 45;

        private int m_Style;
        private bool m_needUpdateSize = false;

        void OnDestroy()
        {
            m_MsgInfo = null;
            if (m_BkSytle != null)
            {
                for (int i = 0; i < m_BkSytle.Length; i++)
                {
                    if (m_BkSytle[i] != null)
                    {
                        m_BkSytle[i] = null;
                    }
                }
                m_BkSytle = null;
            }
        }

        void Update()
        {
            if (!m_needUpdateSize)
            {
                return;
            }
            AdjustRectHeight(m_Style);
            m_needUpdateSize = false;
        }
        public void SetShowInfo(int style, string strGiftMsg, string strTalkInfo)
        {
            if (m_BkSytle == null)
            {
                return;
            }
            // An out-of-range style returns before the text is changed, so the item keeps its old
            // message and style.
            if (style < 0 || style >= m_BkSytle.Length)
            {
                return;
            }

            if (m_MsgInfo != null)
            {
                m_MsgInfo.text = strGiftMsg;
            }

            for (int i = 0; i < m_BkSytle.Length; i++)
            {
                if (m_BkSytle[i] == null)
                {
                    continue;
                }
                // If the chosen entry is null it is skipped, so m_Style keeps its previous value
                // and no resize is flagged.
                if (style == i)
                {
                    m_BkSytle[i].SetActive(true);
                    m_Style = i;
                    m_needUpdateSize = true;
                }
                else
                {
                    m_BkSytle[i].SetActive(false);
                }
            }
        }

        private void AdjustRectHeight(int index)
        {
            if (m_BkStyleRect == null || m_MsgInfo == null)
            {
                return;
            }
            if (index < 0 || index >= m_BkStyleRect.Length)
            {
                return;
            }
            Vector2 size = m_BkStyleRect[index].sizeDelta;
            // Only the height is changed; the rect's width is kept as it was.
            float height = LayoutUtility.GetPreferredHeight(m_MsgInfo.rectTransform);
            size.y = height + OFFSET;
            m_BkStyleRect[index].sizeDelta = size;
        }
    }
}
