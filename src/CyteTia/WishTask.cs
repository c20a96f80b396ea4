/*
 * Activity entry for the statuary wish. GetTimeTips shows a fixed "free now" tip when the statuary
 * system says a wish is free. Otherwise it shows a countdown to the next free wish, read from the
 * StatuaryWish timer. Invole opens the wish UI, and Refresh is subscribed to wish money changes in
 * Start and removed in OnDestroy.
 */
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
  public class WishTask : IActivityAsyn
  {

      private void Start()
      {
            CyteTia.Framework.Singleton<StatuarySys>.Instance.eventWishMoneyChanged += Refresh;
      }
      private void OnDestroy()
      {
            CyteTia.Framework.Singleton<StatuarySys>.Instance.eventWishMoneyChanged -= Refresh;
      }
      public override int GetLimitTimes()
      {
          return 0;
      }

      public override string GetCondition()
      {
           return string.Empty;
      }

       public override TimeTipCfg GetTimeTips()
       {
           var statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
           if (statuarySys == null)
               return TimeTipCfg.Empty;

           bool freeNow = statuarySys.ifFree;

           TimeTipCfg cfg = new TimeTipCfg();
           if (freeNow)
           {
               cfg.iTimeType = TimeTipsType.eTTT_FixedTime;
               cfg.strFixedTime = "當前免費";
               return cfg;
           }
          
           cfg.iTimeType = TimeTipsType.eTTT_TimeCountdown;
           cfg.strCountDownFormat = "下次免費:{0}";

           var tmrMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
           if (tmrMgr != null)
           {
               // If the timer manager is missing, the countdown config keeps its default
               // iTimeValue.
               cfg.iTimeValue = tmrMgr.GetCurrLeftTime(EnmTimerID.StatuaryWish);
           }

           return cfg;
       }

       public override void Invole()
       {
           var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
           if (uiSys != null)
           {
               uiSys.ReqLoadUI(UIID.UIID_StatuaryWishUI, null);
           }
       }
   }

}
