/*
 * Activity entry that opens the assistant choosing window and shows a red point while a free
 * choice exists. It also reports when the next free gold single draw becomes available.
 */
using UnityEngine;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class ChooseAssistantTask : IActivity
    {

        public ChooseAssistantTask()
        {

        }

        public override bool bNeedShowRedPoint
        {
            get
            {
                return Singleton<AssistantSys>.Instance.ExistFreeChooseAssistant();
            }
        }
        public override void Invole()
        {
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (null != uisys)
            {
                uisys.ReqLoadUI(UIID.UIID_ChooseAssistant);
            }
        }

        public override TimeTipCfg GetTimeTips()
        {
            ChooseAssistantConf conf = Singleton<AssistantSys>.Instance.GetChooseAssistConf(pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_ONE_TIME);
            TimeTipCfg tips = new TimeTipCfg();

            // When no config is found, the tip is returned with none of its fields set here.
            if (conf != null)
            {
                // While free draws are left, the tip is fixed text. Otherwise it counts down to
                // the next midnight of the server time.
                if (conf.iLeftFreeeCnt > 0)
                {
                    tips.iTimeType = TimeTipsType.eTTT_FixedTime;
                    tips.strFixedTime = "當前免費";
                }
                else
                {
                    DateTime t = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond());
                    tips.iTimeType = TimeTipsType.eTTT_TimeCountdown;
                    tips.strCountDownFormat = "下次免費:{0}";
                    // Seconds left until midnight. At 22:30:15 this is 86400 - 79200 - 1800 - 15 =
                    // 5385.
                    tips.iTimeValue = 86400 - t.Hour * 3600 - t.Minute * 60 - t.Second;
                }
            }

            return tips;
        }

        public override bool NeedCloseActivityUI()
        {
            return true;
        }
    }
}
