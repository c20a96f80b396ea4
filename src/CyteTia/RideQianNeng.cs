/*
 * Connects a ride sub-panel to index 5 of the ride system's potential panel. Each update,
 * show/hide toggle and forced focus is forwarded to the IRideSystem service, which is fetched from
 * GameKernel on every call, and the selected RideInfo is passed straight through.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    class RideQianNeng : RideSubPanel
    {
        public RideQianNeng()
            : base()
        {
        }


        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        public override void UpdateSubPanel(RideInfo selectedRideInfo)
        {
            IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            rideSys.UpdateRidePotentialPannel(5, selectedRideInfo);
        }

        public override void OnForceFocousSubpanel(int reason, params object[] paras)
        {
            // Other focus reasons are ignored, so only RideQianNeng opens index 5.
            if (reason == (int)RideUI.ForceFocousReason.RideQianNeng)
            {
                IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                rideSys.FocusOpenRidePotentialPannel(5);
            }
        }

        public override void ToggleShowHide(bool isshow, RideInfo info)
        {
            IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            rideSys.SwitchRidePotentialPannel(5, isshow, info);
        }
    }
}
