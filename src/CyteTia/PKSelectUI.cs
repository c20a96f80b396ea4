/*
 * Chooses a PK mode: picking one sends a switch request for it to the PK relation manager and
 * closes this window.
 */
using UnityEngine;
using CyteTia;
using net;
using CyteTia.Framework;



namespace CyteTia
{
    public class PKSelectUI : MonoBehaviour
    {
        public void OnClose()
        {
            ((IUISys)GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_SelectPKModeUI, false);
        }

        public void OnSelectMode(int i)
        {
            IPKRelationMgr pkMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
            // The button's int is cast straight to ENMPKModel, so it must equal the enum value.
            pkMgr.SendReqSwitchPKMode((ENMPKModel)i);
            OnClose();
        }
    }
}
