// Part of the UnityEngine stand-in (uGUI): InputField, which keeps its text, shows it in its Text and raises its events.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] private Text m_TextComponent;
        [SerializeField] private int m_CharacterLimit;
        [SerializeField] private string m_Text = string.Empty;
        [SerializeField] private SubmitEvent m_EndEdit = new SubmitEvent();
        [SerializeField] private OnChangeEvent m_OnValueChange = new OnChangeEvent();

        /// <summary>
        /// Only stored in this stub; Unity calls it for each character typed.
        /// </summary>
        public OnValidateInput onValidateInput { get; set; }

        public SubmitEvent onEndEdit { get { return m_EndEdit; } set { m_EndEdit = value; } }

        public OnChangeEvent onValueChange { get { return m_OnValueChange; } set { m_OnValueChange = value; } }

        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; } }

        public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = Math.Max(0, value); } }

        /// <summary>Cut to characterLimit (0 = none); a change is shown in textComponent and raises onValueChange.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? string.Empty;
                if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit) v = v.Substring(0, m_CharacterLimit);
                if (m_Text == v) return;
                m_Text = v;
                if (m_TextComponent != null) m_TextComponent.text = v;
                m_OnValueChange.Invoke(v);
            }
        }
    }
}
