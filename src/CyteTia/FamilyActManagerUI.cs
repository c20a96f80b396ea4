/*
 * Runs the family activity manager panel. Start subscribes UpdateUI to the family activity
 * manager's info-response event and then requests fresh activity info. Each response makes every
 * FamilyActUIBase under GridTrans redraw itself. OnDestroy removes the same handler. A static
 * lookup finds the live panel through the UI system, and ClosePanel destroys it by the same UI ID.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class FamilyActManagerUI : MonoBehaviour
    {
        [SerializeField]
        private Transform GridTrans = null;

        public FamilyActManagerUI()
        {
        }

        void Start()
        {
            IFamilySys sys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (sys != null)
            {
                FamilyActManager mgr = sys.familyActMgr;
                if (mgr != null)
                {
                    // The handler is attached before the request is sent. If the family system or
                    // its manager is missing, the request still goes out but this panel is never
                    // refreshed by the reply.
                    mgr.onResFamilyActInfo += UpdateUI;
                }
            }
            
            FamilyActMsgSender.RequestFamilyActInfo();
        }

        void OnDestroy()
        {
            IFamilySys sys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (sys != null)
            {
                FamilyActManager mgr = sys.familyActMgr;
                if (mgr != null)
                {
                    // This removes the handler added in Start. Without it, the manager would keep
                    // a delegate to this destroyed panel and keep calling UpdateUI on it.
                    mgr.onResFamilyActInfo -= UpdateUI;
                }
            }

            GridTrans = null;
        }

        public static FamilyActManagerUI GetFamilyActManagerUI()
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject obj = uiSys.GetUI(UIID.UIID_FamilyActManagerUI);
                if (obj != null)
                {
                    // The result is null when the UI system, the panel object or the component is
                    // absent, so callers must check it.
                    return obj.GetComponent<FamilyActManagerUI>();
                }
            }
            return null;
        }

        public void UpdateUI()
        {
            if (GridTrans != null)
            {
                // This collects FamilyActUIBase components on GridTrans and all of its children.
                // This overload skips inactive objects, so hidden entries are not redrawn.
                FamilyActUIBase[] actUI = GridTrans.GetComponentsInChildren<FamilyActUIBase>();
                for (int i = 0, count = actUI.Length; i < count; ++i)
                {
                    FamilyActUIBase item = actUI[i];

                    item.UpdateUI();
                }
            }
        }

        public void ClosePanel()
        {
            IUISys sys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_FamilyActManagerUI, false);
            }
        }
    }
}
