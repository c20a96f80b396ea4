using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Root of the mall screen (UIID_ShopCenterUI): the shop center and the consignment market.
    /// </summary>
    public class ShopCenterMainUI : MonoBehaviour
    {
        public ConsignmentUI consignmentUI;

        public static ShopCenterMainUI GetShopCenterMainUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject go = uiSys != null ? uiSys.GetUI(UIID.UIID_ShopCenterUI) : null;
            return go != null ? go.GetComponentInChildren<ShopCenterMainUI>(true) : null;
        }
    }
}
