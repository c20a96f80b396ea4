/*
 * Shows an exception log and its content in one text field, split by a CRLF line break, and closes
 * itself by asking the UI system to destroy this UI's ID.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;


namespace CyteTia
{
    public class ExceptionShowUI : UnityEngine.MonoBehaviour
    {
        public Text contentText;

        void OnDestroy()
        {
            contentText = null;
        }

        public void SetContent(string ExcepLog, string ExcepContent)
        {
            contentText.text = ExcepLog + "\r\n" + ExcepContent;
        }

        public void OnClickCloseBtn()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_ExceptionShowUI, false);
            }
        }
    }

}
