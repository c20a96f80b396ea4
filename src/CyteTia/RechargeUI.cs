using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Recharge screen (UIID_RechargeUI).
    /// </summary>
    public class RechargeUI : MonoBehaviour
    {
        public static void Show()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_RechargeUI);
            }
        }
    }
}
