/*
 * Edits two texts, a notice and a contact, each held to its own weighted length budget. The input
 * validators are bound in Start and unbound in OnDestroy. OnClickOk sends both texts to
 * JieYiSystem without checking for empty input, and OnClose removes the dialog through the UI
 * system.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class JieyiModifyNotice : MonoBehaviour
    {
        public InputField m_Notice;
        public InputField m_Contact;

        /// <summary>
        /// Both budgets count the helper's first count twice and its second once; see
        /// ValidateInput.
        /// </summary>
        public int m_InputNoticeBytes = 60;
        public int m_InputContactBytes = 40;

        void Start()
        {
            BindInputValidate(true);
        }

        void OnDestroy()
        {
            BindInputValidate(false);            
            m_Notice = null;
            m_Contact = null;
        }

        public void OnClickOk()
        {
            // Empty strings are sent as they are, and the dialog is not closed here.
            Framework.Singleton<JieYiSystem>.Instance.SendChangeJieYiNoticeMsg(m_Notice.text, m_Contact.text);
        }

        public void OnClose()
        {
            var uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if(uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_JieYiModifyNotice);
            }
        }

        void BindInputValidate(bool isBind)
        {
            if(isBind)
            {
                // Each handler is removed before being added, so binding twice registers it only
                // once.
                m_Notice.onValidateInput -= ValidateInput;
                m_Notice.onValidateInput += ValidateInput;

                m_Contact.onValidateInput -= ValidateInputContract;
                m_Contact.onValidateInput += ValidateInputContract;
            }
            else
            {
                m_Notice.onValidateInput -= ValidateInput;
                m_Contact.onValidateInput -= ValidateInputContract;
            }
        }

        /// <summary>
        /// Returning '\0' rejects the character, and spaces never pass. Under the 60-unit notice
        /// budget, 25 characters of the first kind and 10 of the second make 25*2+10 = 60 and pass;
        /// one more of either kind is refused.
        /// </summary>
        char ValidateInput(string text, int charIndex, char addedChar)
        {
            if(addedChar == ' ')
            {
                return '\0';
            }
            
            int stringLength;
            int numberLength;
            text += addedChar;
            StringUtility.CalculateUTF8ChineseCharNum(text, out stringLength,out numberLength);
            if(stringLength * 2 + numberLength > m_InputNoticeBytes)
            {
                addedChar = '\0';
            }
                   
            return addedChar;
        }

        /// <summary>
        /// Same rule as ValidateInput, but with the 40-unit contact budget; for example, 20
        /// characters of the first kind fill it exactly.
        /// </summary>
        char ValidateInputContract(string text, int charIndex, char addedChar)
        {
            if(addedChar == ' ')
            {
                return '\0';
            }
            
            int stringLength;
            int numberLength;
            text += addedChar;
            StringUtility.CalculateUTF8ChineseCharNum(text, out stringLength,out numberLength);
            if(stringLength * 2 + numberLength > m_InputContactBytes)
            {
                addedChar = '\0';
            }
                   
            return addedChar;
        }
    }

}
