/*
 * Adds a schedule check to the Elephant family activity. Init sets its ID before the base setup
 * runs. Three methods read that ID's configuration from the family service and its bin string
 * table: the weekly open-day text, whether the current time is in the configured time range, and
 * whether today is an open day. Each returns null or false when the service, the configuration or
 * the string table is missing.
 */
using System;
using System.Text.RegularExpressions;
using net;
using bralevan;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 家族每日活动之群象
    /// </summary>
    public class FamilyElephantAct : FamilyActBase
    {
        public FamilyElephantAct()
            : base()
        {
        }

        public override void Init()
        {
            m_eActID = enmFamilyActID.Elephant;

            base.Init();
        }

        public override void ClearData()
        {
            base.ClearData();
        }
        
        /// <summary>
        /// Returns the raw weekly text from the string table, with no parsing or validation, or
        /// null when any lookup fails.
        /// </summary>
        public string GetOpenDayString()
        {
            IFamilySys family = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (family != null)
            {
                var activityConfig = family.GetFamilyActConfByID(m_eActID);
                var binStr = family.familyActBinStringTable;
                if (activityConfig != null && binStr != null)
                {
                    return binStr.GetStringByID(activityConfig.szWeeklyCanOpenTime);
                }
            }
            return null;
        }

        /// <summary>
        /// 是否在开启时间域内
        /// </summary>
        public bool IfInOpenTime()
        {
            IFamilySys family = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (family != null)
            {
                var ConfigStar = family.GetFamilyActConfByID(m_eActID);
                var binStr = family.familyActBinStringTable;
                // The regex only checks the text: a mismatch logs an error but the range test
                // still runs. An empty string returns false. The pattern accepts only digits, ':'
                // and '-'.
                if (ConfigStar != null && binStr != null)
                {
                    string time = binStr.GetStringByID(ConfigStar.szCanOpenTime);
                    string pattern = @"^([0-9:-]+)$";//用于判断time是否存在不可读数据
                    Match m = Regex.Match(time, pattern);
                    if (!m.Success)
                    {
                        Debug.Error("家族可開時間配置里有無法識別的字符！！！！（只能有數字 0-9 英文字符 '-'和':'）");
                    }
                    if (!string.IsNullOrEmpty(time))
                    {
                        return SysUtl.InTimeRange(time);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 是否处于开启的日期范围内
        /// </summary>
        public bool IfInOpenDay()
        {
            IFamilySys family = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (family != null)
            {
                var ConfigStar = family.GetFamilyActConfByID(m_eActID);
                var binStr = family.familyActBinStringTable;
                // Same flow for days. A mismatch with the digits 1 to 7 and commas only logs an
                // error. Split passes each piece to SysUtl.InWeekDays; for example, "1,3,5"
                // becomes {"1","3","5"}.
                if (ConfigStar != null && binStr != null)
                {
                    string StrOpenDay = binStr.GetStringByID(ConfigStar.szWeeklyCanOpenTime);
                    string pattern = @"^([1-7,]+)$";//用于判断time是否存在不可读数据
                    Match m = Regex.Match(StrOpenDay, pattern);
                    if (!m.Success)
                    {
                        Debug.Error("家族每周開啓時間配置里有無法識別的字符！！！！（只能有數字 1-7 英文字符 '");
                    }
                    if (!string.IsNullOrEmpty(StrOpenDay))
                    {
                        string[] day = StrOpenDay.Split(new char[] { ',' });
                        return SysUtl.InWeekDays(day);
                    }
                }
            }
            return false;
        }
    }
}
