/*
 * Runs the QunYingHui activity. A click asks to enter the QunYingHui map. The count is 1 once the
 * player has finished the family activity QunYing, and 0 otherwise. The time tip is the fixed-time
 * text that FamilyActItemUI gives for that activity.
 */
using UnityEngine;
using CyteTia.Framework;
using Debug = CyteTia.Debug;
/// <summary>
/// 群英會
/// </summary>
namespace CyteTia
{
    public class DrinkTask : IActivity
    {

        void OnDestroy()
        {
        }

        public override void Invole()
        {
            QunYingHui.ClickReqEnterQunYingHuiMap();
        }

        public override int GetLimitTimes()
        {
            IFamilySys iFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != iFamilySys)
            {
                FamilyActBase actItemBase = iFamilySys.GetFamilyActByID(enmFamilyActID.QunYing);
                if (null != actItemBase && actItemBase.selfFinish)
                    return 1;
            }

            return 0;
        }
        
        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg ret_cfg = new TimeTipCfg();
            ret_cfg.iTimeType = TimeTipsType.eTTT_FixedTime;
            ret_cfg.strFixedTime = FamilyActItemUI.GetActTime(enmFamilyActID.QunYing);
            return ret_cfg;
        }
    }
}
