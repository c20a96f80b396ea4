/*
 * A confirmation dialog that sends the treasury assign request on OK and destroys itself on OK or
 * cancel.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyTreasuryDivisionUI : MonoBehaviour
    {
        public void OnClickOK()
        {
            // The request is sent before the dialog is destroyed.
            FamilyMsgSender.RequestAssignFamilyTreasury();
            Close();
        }

        void Close()
        {
            IUISys ui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (ui != null)
            {
                ui.DestroyUI(UIID.UIID_FamilyTreasuryDivisionUI); 
            }
        }


        public void OnClickCancel()
        {
            Close();
        }
    }

}
