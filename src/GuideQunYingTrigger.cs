/*
 * Points a guide at the Image that the Lua function GetGuideGameObject on QunYingUI returns; any
 * other result leaves no target.
 */
using UnityEngine;

public class GuideQunYingTrigger : NewGuideTrigger
{
    public CyteTia.LuaBehaviour QunYingUI;


    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
        if (info == null || QunYingUI == null)
        {
            return;
        }
        GoClickTarget = null;


        UnityEngine.UI.Image DollarBtnImage = QunYingUI.InvokeLuaFuncWithReturn("GetGuideGameObject") as UnityEngine.UI.Image;

        if (DollarBtnImage != null)
        {
            GoClickTarget = DollarBtnImage.gameObject;
        }


        
    }
}
