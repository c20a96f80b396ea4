/*
 * Links one main tab toggle to the consignment UI. When the toggle turns on, it writes its status
 * into the shared IConsignmentSys and then calls the ConsignmentUI handler for that tab. Turning
 * it off does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class ConsignmentMainTabToggle : MonoBehaviour
    {
        public EN_ConsignmentStatus status;
        public ConsignmentUI consignmentUI;

        void OnDestroy()
        {
            consignmentUI = null;
        }

        public void OnToggleValueChange(bool isOn)
        {
            if (consignmentUI == null)
            {
                return;
            }

            if (isOn)
            {
                IConsignmentSys sys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
                if (sys != null)
                {
                    // The status is stored before the UI handler runs, so any code that reads
                    // ConsignmentStatus during that handler sees the new tab.
                    sys.ConsignmentStatus = status;
                }

                switch (status)
                {
                    case EN_ConsignmentStatus.EN_ConsignmentStatus_Buy:
                        consignmentUI.OnBuyToggle(isOn);
                        break;
                    case EN_ConsignmentStatus.EN_ConsignmentStatus_Sell:
                        consignmentUI.OnConsignToggle(isOn);
                        break;
                    case EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver:
                        consignmentUI.OnSellAsSilverToggle(isOn);
                        break;
                    // Other statuses, such as the sold list, only update the shared status.
                    default:
                        break;
                }
            }
        }

    }

}
