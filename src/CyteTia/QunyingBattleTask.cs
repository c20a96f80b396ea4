/*
 * Activity entry that opens the Qunying battle UI under a fixed label. Its time tips show the
 * begin and end times taken from the Qunying system's activity status as a fixed range. When no
 * status is available, it falls back to the base tips.
 */
using System;
using System.Text;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleTask : IActivity
    {
        public override void Invole()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_QunyingBattleUI);
            }
        }
        public override string GetInvoleText()
        {
            return "群英戰場";
        }

        public override TimeTipCfg GetTimeTips()
        {
            IQunyingSys sys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys);
            // The Qunying system service must exist, because its status is read without checking
            // the service.
            net.CSNotifyQunYingActStatus actStatus = sys.GetQunyingActStatus();


            if (actStatus != null)
            {
                TimeTipCfg tipCfg = new TimeTipCfg();
                tipCfg.iTimeType = TimeTipsType.eTTT_FixedTime;

                // The begin and end timestamps are converted to DateTime and joined as hours and
                // minutes, so a 20:00 begin and a 20:30 end give "20:00~20:30".
                DateTime beginDt = TimeUtility.GetDateTime((int)actStatus.tBiginTime);
                DateTime endDt = TimeUtility.GetDateTime((int)actStatus.tEndTime);
                StringBuilder sb = new StringBuilder();
                sb.Append(beginDt.ToString("HH:mm")).Append("~").Append(endDt.ToString("HH:mm"));
                tipCfg.strFixedTime = sb.ToString();
                return tipCfg;
            }
            return base.GetTimeTips();
        }
    }


}
