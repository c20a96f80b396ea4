/*
 * Activity entry for the world boss. Invole loads the epic boss UI, and once it has loaded, the
 * callback asks the boss system to refresh boss info. NeedCloseActivityUI returns true, so the
 * activity UI closes on entry.
 */
using pelnelix;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
  public class WorldBossTask : IActivity
  {
      public override void Invole()
      {
          IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
          if (uiSys != null)
          {
              uiSys.ReqLoadUI(UIID.UIID_EPIC_BOSS,
                  new UILoadOKDelegate(_OnUIBossInfoControllerLoaded), null);
          }
      }

      /// <summary>
      /// 进入时直接关闭活动UI,点击各个子活动再显示活动UI
      /// </summary>
      public override bool NeedCloseActivityUI()
      {
          return true;
      }

      protected void _OnUIBossInfoControllerLoaded(object para, GameObject go)
      {
          // The refresh is skipped when the loaded object comes back null.
          if (go != null)
          {
              IEpicBossSys sys = (EpicBossSys)GameKernel.Get(EServiceType.EpicBossSys);
              if (sys != null)
              {
                  sys.ReqRefreshBossInfo();
              }
          }
      }

      public override int GetLimitTimes()
      {
          return 0;
      }
  }
}
