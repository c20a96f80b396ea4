/*
 * Drives a nickname edit dialog. Start hooks ValidateInput onto the input field so each typed
 * character is checked against a weighted length budget, and OnDestroy unhooks it. SetUid should
 * be called first to choose whose nickname changes. OnClickOk then either shows a game text for an
 * empty name or sends the uid and text to JieYiSystem. The dialog stays open after sending, and
 * OnClose removes it through the UI system.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class JieyiModifyNickName : MonoBehaviour
    {
        public InputField m_NickName;
        private ulong m_Uid;
        /// <summary>
        /// Budget in weighted units; see ValidateInput.
        /// </summary>
        public int m_InputNickBytes = 8;
        void Start()
        {
            BindInputValidate(true);
        }

        void OnDestroy()
        {
            BindInputValidate(false);
            m_NickName = null;
        }

        void BindInputValidate(bool isBind)
        {
            if(isBind)
            {
                // Removing before adding keeps a repeated bind from registering the handler twice.
                m_NickName.onValidateInput -= ValidateInput;
                m_NickName.onValidateInput += ValidateInput;
            }
            else
            {
                m_NickName.onValidateInput -= ValidateInput;
            }
        }

        /// <summary>
        /// Returning '\0' tells Unity's InputField to drop the character, and spaces are always
        /// dropped. Otherwise the helper's first count is weighted twice and its second once. With
        /// the default budget of 8, three of the first kind plus two of the second give 3*2+2 = 8
        /// and pass, and any further character is refused.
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
            if(stringLength * 2 + numberLength > m_InputNickBytes)
            {
                addedChar = '\0';
            }
                   
            return addedChar;

        }

        public void SetUid(ulong uid)
        {
            // Stays 0 if never set, and OnClickOk then sends 0.
            m_Uid = uid;
        }

        public void OnClickOk()
        {
            if(m_NickName == null)
            {
                return;
            }

            var gameTextMgr = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if(gameTextMgr == null)
            {
                return;
            }

            if(m_NickName.text == string.Empty)
            {
                gameTextMgr.ShowGameText(ENMGameTextID.TEXT_UI_JIEYI_01);
                return;
            }

            Framework.Singleton<JieYiSystem>.Instance.SendChangeJieYiNickMsg(m_Uid, m_NickName.text);
        }

        public void OnClose()
        {
            var uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if(uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_JieYiModifyNick);
            }
        }

        public void OnClickClearRename()
        {
            m_NickName.text = string.Empty;
        }
    }
}
