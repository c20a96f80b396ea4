/*
 * Presents the GuajiMap object held by the activity system as an activity entry. Start caches the
 * map in m_GuaJiAct and subscribes Refresh to the map's left-time and enter-map events.
 * RequestData looks the map up again and asks it for its multi-exp time. The remaining methods
 * read the map's state to build a countdown, a completion count and an in-progress label.
 * OnDestroy detaches the same two handlers from whatever object m_GuaJiAct holds at that moment.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class GuaJiTask : IActivityAsyn
    {
        /// <summary>
        /// Set by Start and again by each RequestData call. GetTimeTips reads it directly, so it
        /// must be non-null before tips are requested.
        /// </summary>
        GuajiMap m_GuaJiAct;
        private void Start()
        {
            IActivitySystem actSys = CyteTia.Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);
            m_GuaJiAct = actSys.GetGuajiMap();
            if (m_GuaJiAct != null)
            {
                // The left time carried by this event is not stored here. The handler only
                // triggers a refresh.
                m_GuaJiAct.onGetGuaJiLeftTime += _OnGetLeftTime;
                // Entering the map fires a refresh, so GetTimeTips switches from the
                // remaining-time display to the countdown display.
                m_GuaJiAct.eventOnEnterGuaJiMap += base.Refresh;
            }
        }

        private void OnDestroy()
        {
            if( m_GuaJiAct != null )
            {
                m_GuaJiAct.onGetGuaJiLeftTime -= _OnGetLeftTime;
                m_GuaJiAct.eventOnEnterGuaJiMap -= base.Refresh;
            }
        }

        /// <summary>
        /// iLeftTime is ignored. The current value is read again from leftSeconds when tips are
        /// built.
        /// </summary>
        private void _OnGetLeftTime(int iLeftTime)
        {
            Refresh();
        }

        public override void RequestData()
        {
            IActivitySystem actSys = CyteTia.Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);
            m_GuaJiAct = actSys.GetGuajiMap();
            if (m_GuaJiAct != null)
            {
                m_GuaJiAct.RequestGetGuaJiMultiExpTime();
            }
        }

        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg tipCfg = new TimeTipCfg();

            // Inside the map the value runs as a live countdown. Outside it, the value is shown as
            // the remaining time only.
            if (m_GuaJiAct.inGuaJiMap)
            {
                tipCfg.iTimeType = TimeTipsType.eTTT_LeftTimeCountdown;
            }
            else
            {
                tipCfg.iTimeType = TimeTipsType.eTTT_LeftTime;
            }

            tipCfg.iTimeValue = m_GuaJiAct.leftSeconds;

            return tipCfg;
        }

        public override void Invole()
        {
            //取消所有寻路
            IAutoFindPathSys autoFindPath = CyteTia.Framework.GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            // Any pathfinding still running is cancelled before the player is asked whether to go
            // to the map.
            autoFindPath.CancelAll();

            IGameTextManager textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            // Custom string slot 1 is filled with the name of scene 15 before NotifyMessage, so
            // the value is in place when the message text is built.
            textMgr.SetCustomStringData(1, Scene.GetSceneNameByID(15));

            //提示前往副本
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

            // Choosing OK runs GuajiMap.EnterGuajiMapOKCallback. Choosing cancel has no callback.
            uiSys.NotifyMessage( ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_IF_GOTO_MAP , true , GuajiMap.EnterGuajiMapOKCallback, null);
        }

        /// <summary>
        /// Returns 1 once ifFinishAct is true. It returns 0 otherwise, including when the activity
        /// system or the map is missing.
        /// </summary>
        public override int GetLimitTimes()
        {
            IActivitySystem actSys = CyteTia.Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);

            if (actSys != null)
            {
                GuajiMap map = actSys.GetGuajiMap();

                if (map != null)
                {
                    if (!map.ifFinishAct)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }				
            }
            return 0;
        }

        public override string GetCondition()
        {
            IActivitySystem actSys = CyteTia.Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);

            if (actSys != null)
            {
                GuajiMap map = actSys.GetGuajiMap();

                // Shows the green "in progress" label only while the player is inside the map. In
                // every other case the condition is empty.
                if (map != null && map.inGuaJiMap)
                {
                    return "<color=#12FF00>正在進行</color>";
                }
            }

            return  string.Empty;
        }
    }
}
