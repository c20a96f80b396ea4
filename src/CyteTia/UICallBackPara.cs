/*
 * Carries one UI request: the UI id and layer, plus a callback and argument for load completion
 * and another pair named for the next frame.
 */
using UnityEngine;

namespace CyteTia
{
    /**@brief UICallBackParam*/
    public class UICallBackPara
    {
        public UIID uID;
        public UILoadOKDelegate UILoadOKCallBack;
        public object para;
        
        public UILoadOKDelegate UILoadOKCallBack_NextFrame;
        public object para_NextFrame;
        
        public UILayer uiLayer;
    }

}
