using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Entry screen of the heroes' history dungeon (UIID_YingXiongShiHuaUI).
    /// </summary>
    public class YingXiongShiHuaEnterUI : MonoBehaviour
    {
        public static void OpenUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_YingXiongShiHuaUI);
            }
        }
    }
}
