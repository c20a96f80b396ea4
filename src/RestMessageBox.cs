/*
 * Confirm asks RestModSys to leave rest mode, when the service exists, then hides the box; cancel
 * only hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class RestMessageBox : MonoBehaviour
{
    public void OnClickBtnSure()
    {
        RestModSys restSys = CyteTia.Framework.GameKernel.Get<RestModSys>(EServiceType.RestModSys);
        if (restSys != null)
        {
            restSys.OnReqExitRestMod();
        }
        gameObject.SetActive(false);
    }

    public void OnClickBtnCancle()
    {
        gameObject.SetActive(false);
    }
}
