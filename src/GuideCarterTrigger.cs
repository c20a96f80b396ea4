/*
 * Points a guide at the transport item CarterScript gives for the configured target country, doing
 * nothing without guide info or a panel.
 */
using UnityEngine;

public class GuideCarterTrigger : NewGuideTrigger
{
    public CyteTia.CarterUI CarterScript;
    public CyteTia.EnumTransTargetCountry countryType;




    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
        if (info == null || CarterScript == null)
        {
            return;
        }
        GoClickTarget = null;
        GoClickTarget = CarterScript.GetOneTransItem(countryType);
    }
}
