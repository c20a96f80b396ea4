// Part of the UnityEngine stand-in (uGUI): Text, which keeps its string and settings; sizes are estimated from the font size.
using System;
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        [SerializeField] private string m_Text = string.Empty;
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] private HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
        [SerializeField] private VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; } }

        /// <summary>Width of the longest line: a wide (non-ASCII) character counts as fontSize, others as half of it.</summary>
        public virtual float preferredWidth
        {
            get
            {
                float max = 0f;
                foreach (string line in Lines()) max = Mathf.Max(max, Width(line));
                return max;
            }
        }

        public virtual float preferredHeight { get { return LineCount() * m_FontSize; } }

        /// <summary>
        /// A new generator on each read, holding only lineCount; Unity returns one cached generator
        /// filled by text generation.
        /// </summary>
        public TextGenerator cachedTextGenerator { get { return new TextGenerator { lineCount = LineCount() }; } }

        private string[] Lines()
        {
            return m_Text.Length == 0 ? new string[0] : Regex.Replace(m_Text, "</?(b|i|size|color|material|quad)(=[^>]*)?>", "").Split('\n');
        }

        private float Width(string line)
        {
            float w = 0f;
            foreach (char c in line) w += c > 0x7f ? m_FontSize : m_FontSize * 0.5f;
            return w;
        }

        /// <summary>Lines after wrapping at the RectTransform's width when the text wraps.</summary>
        private int LineCount()
        {
            RectTransform rt = rectTransform;
            float box = m_HorizontalOverflow == HorizontalWrapMode.Wrap && rt != null ? rt.rect.width : 0f;
            int n = 0;
            foreach (string line in Lines())
            {
                float w = Width(line);
                n += box > 0f && w > box ? Mathf.CeilToInt(w / box) : 1;
            }
            return n;
        }
    }
}
