/*
 * Caps an InputField by a weighted count from StringUtility.CalculateUTF8ChineseCharNum instead of
 * the field's own character limit. OnEnable hooks the validator only when m_MaxChineseLength is
 * positive, and OnDisable unhooks it under the same condition.
 */
using UnityEngine.UI;

namespace CyteTia
{
    public class InputLength : UnityEngine.MonoBehaviour
    {
        public int m_MaxChineseLength = 0;
        public InputField m_inputField;

        public InputLength()
        {
        }

        void OnEnable()
        {
            if (m_MaxChineseLength <= 0)
            {
                return;
            }
            if (m_inputField == null)
            {
                m_inputField = this.gameObject.GetComponent<InputField>();
            }

            if (m_inputField == null)
            {
                return;
            }

            m_inputField.characterLimit = 0;            //这个设置为0表示不限制文本框字符的数量，有多少算多少
            m_inputField.onValidateInput += ValidateInput;
        }

        void OnDisable()
        {
            if (m_inputField == null || m_MaxChineseLength <= 0)
            {
                return;
            }
            m_inputField.onValidateInput -= ValidateInput;
        }

        /// <summary>
        /// Returning '\0' makes the InputField drop the typed character. Spaces are always dropped.
        /// Otherwise the text with the new character appended is measured, and the character is
        /// refused when twice the first count plus the second exceeds twice the maximum; for
        /// example, a maximum of 6 allows 12, so counts of 5 and 3 (weight 13) are refused.
        /// </summary>
        public char ValidateInput(string text, int charIndex, char addedChar)
        {
            if (addedChar == ' ')
            {
                return '\0';
            }

            int chineseCharCount, chineseWordCount;

            string allText = text + addedChar.ToString();

            StringUtility.CalculateUTF8ChineseCharNum(allText, out chineseCharCount, out chineseWordCount);

            if (chineseCharCount*2 + chineseWordCount > m_MaxChineseLength*2)
            {
                addedChar = '\0';
            }
            return addedChar;
        }
    }
}
