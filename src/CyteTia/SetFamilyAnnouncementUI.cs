/*
 * Edits the family announcement. SetText fills the input field, and confirming sends the text
 * unless its encoded form is too long, then closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class SetFamilyAnnouncementUI : MonoBehaviour
    {
        public UnityEngine.UI.InputField FamilyAnnouncementInputField;

        void OnDestroy()
        {
            FamilyAnnouncementInputField = null;
        }

        public void SetText(string note)
        {
            FamilyAnnouncementInputField.text = note;
        }

        public void OnClickEnsureFamilyAnnouncementBtn()
        {
            if (FamilyAnnouncementInputField != null)
            {
                string announcement = FamilyAnnouncementInputField.text;
                byte[] info = StringUtility.StringToUTF8Bytes(announcement);
                // The limit applies to the byte array's length, not the character count. 301 bytes
                // pass, while 302 or more show a message and leave the panel open for editing.
                if (info.Length > 301)
                {
                    IUISys sys_ui = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (sys_ui != null) sys_ui.NotifyMessage(ENMMessageBoxType.OK, "家族公告過長，請重新輸入！");
                    return;
                }
                FamilyMsgSender.RequestSetFamilyAnnouncement(FamilyAnnouncementInputField.text);
                OnClickCloseSetFamilyAnnouncementUI();
            }
        }

        public void OnClickCloseSetFamilyAnnouncementUI()
        {
			IUISys sys_ui = GameKernel.Get(EServiceType.UISys) as IUISys;
			if(sys_ui!=null) sys_ui.DestroyUI(UIID.UIID_SetFamilyAnnouncementUI);
        }
    }
}
