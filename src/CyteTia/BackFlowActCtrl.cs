/*
 * Base component for an activity panel: it holds a public activity type and a BackFlowSys
 * reference looked up in Awake, and subclasses override UpdateBackFlowUI to redraw.
 */
using UnityEngine;

namespace CyteTia
{
    public class BackFlowActCtrl : MonoBehaviour
    {
        public net.EnmBackflowActNo actType;
        public BackFlowSys sysBackFlow;

        public virtual void Awake()
        {
            sysBackFlow = CyteTia.Framework.GameKernel.Get<BackFlowSys>(EServiceType.BackFlowSys);
        }

        public virtual void OnDestroy()
        {
            sysBackFlow = null;
        }

        public void OnEnable()
        {

        }

        public virtual void UpdateBackFlowUI()
        {

        }
    }
}
