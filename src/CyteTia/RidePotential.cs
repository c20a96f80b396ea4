/*
 * Connects a ride sub-panel to index 4 of the ride system's potential panel. Each update,
 * show/hide toggle and forced focus is forwarded to the IRideSystem service, which is fetched from
 * GameKernel on every call, and the selected RideInfo is passed straight through.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    class RidePotential : RideSubPanel
    {
        public RidePotential()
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
            rideSys.UpdateRidePotentialPannel(4, selectedRideInfo);
        }

        public override void OnForceFocousSubpanel(int reason, params object[] paras)
        {
            // Other focus reasons are ignored, so only RideReinforce opens index 4.
            if (reason == (int)RideUI.ForceFocousReason.RideReinforce)
            {
                IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                rideSys.FocusOpenRidePotentialPannel(4);
            }
        }

        public override void ToggleShowHide(bool isshow, RideInfo info)
        {
            IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            rideSys.SwitchRidePotentialPannel(4, isshow, info);
        }
    }
}
