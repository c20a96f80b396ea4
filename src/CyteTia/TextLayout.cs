/*
 * Resizes a text's RectTransform to fit its lines, and optionally resizes a surrounding target
 * rect as well. This runs in Start and again every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TextLayout : MonoBehaviour
    {
        public RectTransform m_TargetRectTransform;
        public float m_TargetBorderWidth;
        public float m_TargetBorderHeight;

        public Text m_Text;
        public float m_TextBorderWidth;
        public float m_TextBorderHeight;
        public RectTransform m_TextRectTransform;

        // Use this for initialization
        void Start()
        {
            UpdateUI();
        }

        public void UpdateUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            FontsType fontType = uiSys.GetTextFontType(m_Text);
            // The line height comes from a per-font table, with enum value 1 at index 0, scaled by
            // fontSize / 20. A font size of 30 gives 1.5 times the table height.
            float fontHeight = DialogUtl.DefaultFontHeight[(int)fontType - 1] * m_Text.fontSize / 20f;

            // Split always returns at least one element, so the block below runs even for empty
            // text.
            string[] strs = m_Text.text.Split('\n');
            float maxWidth = float.MinValue;
            if (strs != null && strs.Length > 0)
            {
                for (int i = 0; i != strs.Length; ++i)
                {
                    float width = StringUtility.GetStringWidth(strs[i], m_Text.fontSize, fontType);
                    if (width > maxWidth) maxWidth = width;
                }

                // Height is line count × line height + border + 8. For example, 3 lines of 20 with
                // a border of 10 give 78.
                m_TextRectTransform.sizeDelta = new Vector2(maxWidth + m_TextBorderWidth, strs.Length * fontHeight + m_TextBorderHeight + 8);
            }

            if (m_TargetRectTransform != null)
            {
                // The target's size adds the text borders a second time, on top of the text rect's
                // size.
                m_TargetRectTransform.sizeDelta = new Vector2(m_TextRectTransform.sizeDelta.x + m_TextBorderWidth, m_TextRectTransform.sizeDelta.y + m_TextBorderHeight);
            }
        }

        void Update()
        {
            // Recomputing every frame picks up any later text change.
            UpdateUI();
        }
    }
}
