/*
 * Activity view for TaoNi that adds a refresh-cost label and a refresh action to the shared base
 * view. GetFamilyTaoNiUI finds the instance under the loaded activity-manager UI, or returns null
 * when that UI or the component is absent. InitUI fills the base fields and then shows the
 * activity's normalRefreshCost. The refresh button asks the TaoNi activity object to request a new
 * quality.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class FamilyTaoNiUI : FamilyActUIBase
    {
        [SerializeField]
        Text RefreshCostText;

        public static FamilyTaoNiUI GetFamilyTaoNiUI()
        {
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null != uisys)
            {
                GameObject go = uisys.GetUI(UIID.UIID_FamilyActManagerUI);
                if (null != go)
                {
                    return go.GetComponentInChildren<FamilyTaoNiUI>();
                }
            }

            return null;
        }

        protected override void InitUI()
        {
            base.InitUI();

            if (null != RefreshCostText)
            {
                IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                if (null != familysys)
                {
                    FamilyTaoNiAct act = familysys.GetFamilyActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                    if (null != act)
                    {
                        // Set only during InitUI, which the base calls from Start. Later changes
                        // to normalRefreshCost do not update this label.
                        RefreshCostText.text = TextUtility.GetFamilyFundString(act.normalRefreshCost);
                    }
                }
            }
        }

        public void OnClickRefreshButton()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyTaoNiAct act = familysys.GetFamilyActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                if (null != act)
                {
                    act.RequestRefreshTaoNiActQuality();
                }
            }
        }
    }
}
