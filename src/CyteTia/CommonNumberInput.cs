/*
 * This is a numeric stepper bounded by 0 and a maximum, which is stored as the text of
 * m_MaxValueText and parsed back on each use. Add, Sub and Max only write m_InputField.text.
 * OnChangeValue clamps the value to the maximum, writes the field again, and enables or greys the
 * add and sub buttons. The current value is read from m_ValueText.
 */
namespace CyteTia
{
    using UnityEngine;
    using UnityEngine.UI;

    public class CommonNumberInput : MonoBehaviour
    {
        public UnityEngine.UI.Text m_MaxValueText;
        public UnityEngine.UI.Text m_ValueText;
        public UnityEngine.UI.InputField m_InputField;
        public UnityEngine.UI.Button m_ButtonAdd;
        public UnityEngine.UI.Button m_ButtonSub;

        public int GetCurValue()
        {
            int result = 0;
            // Unparsable or empty text yields 0, since TryParse sets the output to 0 on failure.
            int.TryParse(this.m_ValueText.text, out result);
            return result;
        }

        public int GetMaxValue()
        {
            int result = 0;
            int.TryParse(this.m_MaxValueText.text, out result);
            return result;
        }

        public void OnChangeValue(string val)
        {
            int result = 0;
            int.TryParse(val, out result);
            int maxValue = this.GetMaxValue();
            // Values at or above the maximum are clamped to it. For example, with a maximum of 10,
            // input "25" becomes "10", which disables and greys Add while Sub stays enabled.
            if (result >= maxValue)
            {
                result = maxValue;
            }
            this.m_InputField.text = result.ToString();
            bool canSub = result > 0;
            bool canAdd = result < maxValue;
            this.m_ButtonSub.enabled = canSub;
            Selectable subSelectable = this.m_ButtonSub;
            subSelectable.interactable = canSub;
            this.m_ButtonAdd.enabled = canAdd;
            Selectable addSelectable = this.m_ButtonAdd;
            addSelectable.interactable = canAdd;
            UI_Utl.SetButtonGrey(this.m_ButtonAdd.gameObject, !canAdd, null);
            UI_Utl.SetButtonGrey(this.m_ButtonSub.gameObject, !canSub, null);
        }

        public void OnClickAdd()
        {
            int curValue = this.GetCurValue();
            int maxValue = this.GetMaxValue();
            if (curValue >= maxValue)
            {
                curValue = maxValue;
            }
            else
            {
                curValue++;
            }
            this.m_InputField.text = curValue.ToString();
        }

        public void OnClickMax()
        {
            this.m_InputField.text = this.m_MaxValueText.text;
        }

        public void OnClickSub()
        {
            int curValue = this.GetCurValue();
            int minValue = 0;
            if (curValue <= minValue)
            {
                curValue = minValue;
            }
            else
            {
                curValue--;
            }
            this.m_InputField.text = curValue.ToString();
        }

        public void SetMaxValue(int iValue)
        {
            this.m_MaxValueText.text = iValue.ToString();
            // Re-runs OnChangeValue with the current value so the clamp and button states follow
            // the new maximum.
            this.OnChangeValue(this.m_ValueText.text);
        }

        private void Start()
        {
            // Starts at 0, which with a positive maximum disables Sub and enables Add.
            this.OnChangeValue("0");
        }
    }
}
