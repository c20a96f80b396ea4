/*
 * Small dialog that either closes itself or passes a chosen battlefield number to the country
 * war's main-battlefield request.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class MainBattleFiledSetUI : MonoBehaviour 
{

    public void OnBtnCloseDlg()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_MainBattleFiledSetUI);
        }
    }

    public void OnBtnSetMainBattleFiled(int iFiled)
    {
        ICountrySys sys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        if (sys != null)
        {
            // iFiled is passed on unchanged, so its value is set by whatever invokes this handler.
            sys.GetCountryWar().OnReqSetMainBattleFiled(iFiled);
        }
    }

}
