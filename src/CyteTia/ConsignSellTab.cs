/*
 * Switches a consignment view to this tab's state when the tab's toggle turns on, and records the
 * tab in a static shared by every instance.
 */
using UnityEngine;

namespace CyteTia
{
    public class ConsignSellTab : MonoBehaviour
    {
        public static EN_ConsignSell CurSellTabID { get; set; }

        public ConsignmentSelectItemView m_consignsell;

        public EN_ConsignSell SellTabID;

        void OnDestroy()
        {
            m_consignsell = null;
        }


        public void OnToggleValueChange(bool isOn)
        {
            // Turning off is ignored, so only the newly selected tab acts.
            if (isOn)
            {
                CurSellTabID = SellTabID;
                if (m_consignsell != null)
                {
                    m_consignsell.ChangeState(SellTabID);
                }
            }
        }
    }
}
