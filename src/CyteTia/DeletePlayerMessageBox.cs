/*
 * Confirmation dialog that keeps its OK button greyed until the user types an exact phrase. Init
 * fills the texts and that phrase from the EnsureType of the passed parameter. The input listener
 * greys or ungreys the button on every change. OnOK checks the text again before it invokes the
 * stored callback and destroys the dialog through the UI system.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Carries the callback, its argument and the texts shown in the dialog; Init keeps a reference
    /// to it, which OnOK reads.
    /// </summary>
    public class DeletePlayerMessageBoxParam
    {
        public MessageboxCallBack OKcallBack;
        public object OKParam;
        public string PlayerName;
        public string PlayerCountry;
        public string PlayerLevel;
        public EnmEnsureType EnsureType;
    }

    public class DeletePlayerMessageBox : UnityEngine.MonoBehaviour
    {
        public UnityEngine.UI.InputField InputField;//輸入框
        public Text m_PreText;
        public Text m_PlayerName;
        public Text m_Note;
        private DeletePlayerMessageBoxParam m_Param;
        public GameObject m_OKButton;

        /// <summary>
        /// Phrase the input must equal exactly, set by Init; for an EnsureType other than the two
        /// handled cases it is never assigned.
        /// </summary>
        string m_EnsureString;

        public void Init(DeletePlayerMessageBoxParam param)
        {
            m_Param = param;
            switch (param.EnsureType)
            {
                case EnmEnsureType.DeletePlayer:
                    {
                        m_PreText.text = "你確定要刪除";
                        m_PlayerName.text = string.Format("{0}  {1}  {2}  <color=#FEB13F>？</color>",param.PlayerName,param.PlayerCountry,param.PlayerLevel);
                        m_Note.text = "請在框中輸入「確認刪除」來確認刪除角色";
                        m_EnsureString = "確認刪除";
                    }
                    break;
                case EnmEnsureType.TransMaster:
                    {
                        m_PreText.text = "你確定要轉讓族長給";
                        m_PlayerName.text = param.PlayerName + "  " +param.PlayerLevel + "級  <color=#FEB13F>？</color>";
                        m_Note.text = "請在框中輸入「確認轉讓」來確認轉讓族長";
                        m_EnsureString = "確認轉讓";
                    }
                    break;
            }

            UI_Utl.SetButtonGrey(m_OKButton, true, PublicResource.data.CommonGreyMaterial);
        }

        void OnEnable()
        {
            // Subscribed on enable and removed on disable, so the handler is attached once per
            // activation.
            InputField.onValueChange.AddListener(OnInputFieldValueChange);
        }
        void OnDisable()
        {
            InputField.onValueChange.RemoveListener(OnInputFieldValueChange);
        }

        void OnInputFieldValueChange(string value)
        {
            if (value == m_EnsureString)
            {
                UI_Utl.SetButtonGrey(m_OKButton, false, PublicResource.data.CommonGreyMaterial);
            }
            else
            {
                UI_Utl.SetButtonGrey(m_OKButton, true, PublicResource.data.CommonGreyMaterial);
            }
        }

        public void OnOK()
        {
            // Rechecked here so the callback runs only on an exact match, even if the button is
            // clicked while greyed; on a mismatch the dialog stays open.
            if (InputField.text == m_EnsureString)
            {
                if (m_Param != null)
                {
                    if (m_Param.OKcallBack != null)
                    {
                        m_Param.OKcallBack(m_Param.OKParam);
                    }
                }
                OnCancel();
            }
        }

        public void OnCancel()
        {
            IUISys UISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            UISys.DestroyUI(UIID.UIID_DeletePlayerMessageBox);
        }
    }

}//end CyteTia
