/*
 * Button handlers for one panel: closing asks the UI service to destroy this panel by its UI ID,
 * and the action button only shows a not-implemented game text.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace CyteTia
{
    public class YSDFUI : MonoBehaviour 
    {
        public void OnClose()
        {
            CyteTia.IUISys uiServie = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            uiServie.DestroyUI(CyteTia.UIID.UIID_YSDFUI, false);
        }

        public void OnButtonPress()
        {
            IGameTextManager gameTextSrv = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // When the text service is not registered, the press does nothing.
            if(null != gameTextSrv)
            {
                gameTextSrv.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }
        
    }
}
