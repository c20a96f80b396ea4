/*
 * Base MonoBehaviour for ride sub-panels. BigInit stores the owning RideUI in root and then calls
 * the virtual Init, so root is already set when Init runs. Subclasses override the empty update,
 * focus and show/hide hooks.
 */
using UnityEngine;

namespace CyteTia
{
    class RideSubPanel : MonoBehaviour
    {
        protected RideUI root = null;

        public bool isDirty = false;

        public RideSubPanel()
        {

        }

        public void BigInit(RideUI ru)
        {
            root = ru;
            Init();
        }

        private void OnDestroy()
        {
            root = null;
        }

        public virtual void Init()
        {

        }

        public virtual void UpdateSubPanel(RideInfo selectedRideInfo)
        {

        }

        public virtual void OnForceFocousSubpanel(int reason, params object[] paras)
        {

        }

        public virtual void ToggleShowHide(bool isshow, RideInfo info)
        {

        }
    }
}
