/*
 * Activity entry for the country convoy event. It reads everything from the CountryConvey object
 * held by the activity system. Invole opens the convoy window, GetLimitTimes counts finished runs,
 * and GetTimeTips counts down to the next start. GetCondition picks a status label from the join
 * state, the finish flag, the used count against the table's LimitTimes and whether the countdown
 * has reached zero. A missing service or convoy object yields 0, an empty tip or an empty string.
 */
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class ConveyTask : IActivity
    {
        public ConveyTask() { }

        public override void Invole()
        {
            IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (activitySystem != null)
            {
                CountryConvey countryConvey = activitySystem.GetCountryConvey();
                if (countryConvey != null)
                {
                    countryConvey.TryLoadCountryConveyUI();
                }
            }
        }

        public override int GetLimitTimes()
        {
            int iResult = 0;
            IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (activitySystem != null)
            {
                CountryConvey countryConvey = activitySystem.GetCountryConvey();
                if (countryConvey != null)
                {
                    iResult = countryConvey.GetJoinedActivityNumber();
                    // A run the player is in now counts as joined but not yet finished, so it is
                    // taken off. For example, 3 joined while joining now gives 2. The check on
                    // iResult keeps the value from going below 0.
                    if (countryConvey.IsJoinNow() && iResult > 0)
                    {
                        --iResult;
                    }
                }
            }
            return iResult;
        }

        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg cfg = new TimeTipCfg();
            cfg.iTimeType = TimeTipsType.eTTT_StartTimeCountdown;

            IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (activitySystem != null)
            {
                CountryConvey countryConvey = activitySystem.GetCountryConvey();
                if (countryConvey != null)
                {
                    // The start time is set before the finish check, but a finished event returns
                    // the empty tip instead. With no convoy object, the tip keeps its countdown
                    // type and gets no time value here.
                    cfg.iTimeValue = countryConvey.GetNextStartTime();
                    if (countryConvey.IsFin())
                        return TimeTipCfg.Empty;
                }

            }
            else
            {
                return TimeTipCfg.Empty;
            }

            return cfg;
        }

        public override string GetCondition()
        {
            IDataCenter iDataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (iDataCenter != null)
            {
                ActivityDetail detail = iDataCenter.GetTableData<ActivityDetail>((uint)m_ActivityID) as ActivityDetail;
                if (null == detail)
                {
                    return string.Empty;
                }

                IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
                if (activitySystem != null)
                {
                    CountryConvey countryConvey = activitySystem.GetCountryConvey();
                    if (countryConvey != null)
                    {
                        // Joining now takes priority over every other state and shows a green
                        // rich-text label.
                        if (countryConvey.IsJoinNow())
                        {
                            return "<color=#12FF00>正在進行</color>";
                        }
                        else if (countryConvey.IsFin() && GetLimitTimes() < detail.LimitTimes && ActiveityIsTimeOut())
                        {
                            // The ended label needs all three conditions: the event is finished,
                            // runs used are below the table's limit, and the countdown is at 0. In
                            // every other case the label is empty.
                            return "已結束";
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// True only when the convoy object exists and its integer countdown is exactly 0.
        /// </summary>
        private bool ActiveityIsTimeOut()
        {
            IActivitySystem activitySystem = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (activitySystem != null)
            {
                CountryConvey countryConvey = activitySystem.GetCountryConvey();
                if (countryConvey != null)
                {
                    if (countryConvey.GetIntCountDown() == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
