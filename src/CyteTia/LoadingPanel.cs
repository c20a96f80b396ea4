/*
 * Lets other code ask the next loading panel to remove itself: a static flag, checked when the
 * panel starts, destroys it through the UI system and then resets.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class LoadingPanel : MonoBehaviour
    {

        public static bool m_Destroy = false;

        // Use this for initialization
        void Start()
        {
            if (m_Destroy)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_LoadingPanel, false);
                }
                m_Destroy = false;
            }
        }

    }
}
