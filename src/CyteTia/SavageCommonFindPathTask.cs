/*
 * Base for savage activities that differ only in the pathfinding button ID supplied by
 * GetFindPathID. The open status and the done count come from the activity system's status info
 * for m_ActivityID, and the limit comes from the activity's config. Invoking looks up the savage
 * pathfinding config for the subclass's ID and pathfinds to its X/Z position on its map in the
 * player's own country.
 */
namespace CyteTia
{
    using pelnelix;
    using CyteTia.Framework;

    public abstract class SavageCommonFindPathTask : IActivity
    {
        protected SavageCommonFindPathTask()
        {
        }

        /// <summary>
        /// Missing status info, or a status of 0, gives "not open". An open activity whose done
        /// count equals the config limit gives "completed": with a limit of 3, three done returns
        /// "已完成" and two return empty. Without config the limit stays 0, so an open activity with
        /// zero done already reads as completed.
        /// </summary>
        public override string GetCondition()
        {
            bool isOpen = false;
            int configLimit = 0;
            IActivitySystem system = (IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem);
            if (system != null)
            {
                ActivitystatusInfo info;
                if (system.GetActivitystatusInfo(base.m_ActivityID, out info))
                {
                    isOpen = info.Status != 0;
                }
                ActivityItemData activityData = system.GetActivityDataByID((uint) base.m_ActivityID);
                if ((activityData != null) && (activityData.m_Cfg != null))
                {
                    configLimit = (int) activityData.m_Cfg.LimitTimes;
                }
            }
            if (isOpen)
            {
                if (this.GetLimitTimes() == configLimit)
                {
                    return "已完成";
                }
                return string.Empty;
            }
            return "未開啓";
        }

        protected abstract uint GetFindPathID();
        /// <summary>
        /// The count is the LimitTimes from the status info. It is 0 when the service or the status
        /// info is missing.
        /// </summary>
        public override int GetLimitTimes()
        {
            int limitTimes = 0;
            IActivitySystem system = (IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem);
            if (system != null)
            {
                ActivitystatusInfo info;
                if (system.GetActivitystatusInfo(base.m_ActivityID, out info))
                {
                    limitTimes = (int) info.LimitTimes;
                }
            }
            return limitTimes;
        }

        public override void Invole()
        {
            IAutoFindPathSys system = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (system != null)
            {
                ISavageAssaultSys system2 = (ISavageAssaultSys) GameKernel.Get(EServiceType.SavageAssault);
                if (system2 != null)
                {
                    SavageAutoFindPathConf savageAutoFindPathByBtnId = system2.GetSavageAutoFindPathByBtnId(this.GetFindPathID());
                    if (savageAutoFindPathByBtnId != null)
                    {
                        // PositionZ is passed as the second coordinate, and the path runs in the
                        // player's own country.
                        system.AutoFindPath((int) savageAutoFindPathByBtnId.PositionX, (int) savageAutoFindPathByBtnId.PositionZ, (int) savageAutoFindPathByBtnId.Mapid, eCountryType.SelfCountry, null, null, null, 0f, 0f, 0f);
                    }
                }
            }
        }
    }
}
