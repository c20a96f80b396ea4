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
            // The call does nothing when there is no UI service.
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_RechargeUI);
            }
        }

        /// <summary>
        /// Buys that much gold through the pay service; a paid purchase is told to the server.
        /// </summary>
        public void OnClickPay(int iCount)
        {
            IPaySys paySys = GameKernel.Get<IPaySys>(EServiceType.PaySys);
            if (paySys != null)
            {
                // iCount is captured, so the server is told the same amount that was paid.
                // Failures are ignored.
                paySys.Pay((int)iMSDKAdapter.PayUp.MCOST_XINGDOU, iCount, false, (bPaySucc, iPayType, iFailCode) =>
                {
                    if (bPaySucc)
                    {
                        GameKernel.Get<PandoraSys>(EServiceType.PandoraSys).NotifyPayOperation(iCount);
                    }
                });
            }
        }

        public void OnClickClose()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // Destroys the screen rather than hiding it. Show loads it again.
                uiSys.DestroyUI(UIID.UIID_RechargeUI);
            }
        }
    }
}
