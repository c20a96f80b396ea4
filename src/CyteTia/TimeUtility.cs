/*
 * Converts between second counts from the Unix epoch and DateTime values, and formats durations
 * and clock times as display strings. Stamps are measured against the epoch held in
 * OriginStampTime using the current UTC clock, and they are converted back to local time for
 * display. The duration formatters split a float count of seconds into days, hours, minutes and
 * seconds by integer division; each one decides which parts to show and how to pad them. The
 * server-time helper feeds the game server's second count through the same conversion.
 */
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class TimeUtility
    {
        public static class DisplayDateLevel
        {
            // Lengths for ParseTickToLongDateString: 3 is year, month and day.
            public const int Day = 3;
        }

        /// <summary>
        /// Epoch ticks parsed without a time zone; the stamp methods subtract this from
        /// DateTime.UtcNow.Ticks, so their results count UTC time since the epoch.
        /// </summary>
        public static long OriginStampTime = DateTime.Parse("1970-01-01 00:00:00").Ticks;
        //返回时间戳
        public static uint GetStampTime()
        {
            // Integer division drops the fraction of the current second.
            long ticks = DateTime.UtcNow.Ticks - OriginStampTime;
            long seconds = ticks / TimeSpan.TicksPerSecond;
            return (uint)seconds;
        }

        /// <summary>
        /// Returns only the millisecond part of the current second, 0 to 999, not a full
        /// millisecond stamp: with 1,234,567 ms elapsed, seconds is 1234 and the result is 567.
        /// </summary>
        public static uint GetStampTimeMs()
        {
            long ticks = DateTime.UtcNow.Ticks - OriginStampTime;
            long seconds = ticks / TimeSpan.TicksPerSecond;
            long milliseconds = ticks / (TimeSpan.TicksPerMillisecond);
            return (uint)(milliseconds - seconds * 1000);
        }

        /// <summary>
        /// Ticks are first cut to whole milliseconds, so 12,345.9 ms gives 12.345 seconds.
        /// </summary>
        public static double GetDoubleStampTime()
        {
            long ticks = DateTime.UtcNow.Ticks - OriginStampTime;
            ticks /= TimeSpan.TicksPerMillisecond;
            double seconds = ticks / 1000.0;
            return seconds;
        }

        //UTC时间戳转LocalDateTime
        public static DateTime UtcTimeStampToLocalDateTime(int iTimeStamp)
        {
            // The epoch is marked as UTC, so ToLocalTime shifts the result by the machine's time
            // zone.
            DateTime timeStampDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return timeStampDateTime.AddSeconds(iTimeStamp).ToLocalTime();
        }

        // 获取形如：时：分：秒 的时间格式字符串
        public static string GetLeftTimeString( float fLeftTime)
        {                              
            // The (int) cast applies to fLeftTime before the division, so fractions are dropped.
            // Hours are neither padded nor capped, while minutes and seconds are padded: 3725.7
            // gives 1:02:05 and 90000 gives 25:00:00.
            int hour = (int)fLeftTime / 3600;
            int min = (int)(fLeftTime - hour * 3600) / 60;
            int second = (int)(fLeftTime - hour * 3600 - min * 60);

            string strHo = hour.ToString();
            string strMin = min < 10 ? "0" + min.ToString() : min.ToString();
            string strSec = second < 10 ? "0" + second.ToString() : second.ToString();

            return string.Format("{0}:{1}:{2}", strHo, strMin, strSec);
        }

        public static string GetLeftTimeStringMinute(float fLeftTime)
        {
            // Hours are rounded up whenever anything is left past whole hours, so 90000 seconds
            // stays at 1 day 1 hour while 90001 gives 1 day 2 hours; minutes and seconds are not
            // shown.
            int day = (int)fLeftTime / 86400;
            int hour = (int)(fLeftTime - day * 86400) / 3600;
            if (fLeftTime > day * 86400 + 3600 * hour)
            {
                hour++;
            }

            string strDay = day.ToString();
            string strHo = hour.ToString();

            return string.Format("剩餘{0}天{1}小時", strDay, strHo);
        }

        public static string GetLeftTimeStringDay(float fTimeSce)
        {
            // Days appear only when nonzero, and the padded h:m:s part appears only when any of
            // its fields is nonzero. So 90061 gives 1天01:01:01, exactly 86400 gives just 1天, and 0
            // gives an empty string.
            int day = (int)fTimeSce / 86400;
            int hour = (int)(fTimeSce - day * 86400) / 3600;
            int min = (int)(fTimeSce - day * 86400 - hour * 3600) / 60;
            int sec = (int)(fTimeSce - day * 86400 - hour * 3600 - min * 60);
            string strRtn = string.Empty;
            if (day > 0)
            {
                strRtn += string.Format("{0}天", day.ToString());
            }
            string strHo = hour < 10 ? "0" + hour.ToString() : hour.ToString();
            string strMin = min < 10 ? "0" + min.ToString() : min.ToString();
            string strSec = sec < 10 ? "0" + sec.ToString() : sec.ToString();
            if (hour > 0 || min > 0 || sec > 0)
            {
                strRtn += string.Format("{0}:{1}:{2}", strHo.ToString(), strMin.ToString(), strSec.ToString());
            }
            return strRtn;
        }

        public static string GetLeftTimeStringMin(float fTimeSce)
        {
            // Days, hours and minutes are each added only when nonzero, and seconds are dropped,
            // so 3900 gives 1小時5分.
            int day = (int)fTimeSce / 86400;
            int hour = (int)(fTimeSce - day * 86400) / 3600;
            string strRtn = string.Empty;
            if (day > 0)
            {
                strRtn += string.Format("{0}天", day.ToString());
            }
            if (hour > 0)
            {
                strRtn += string.Format("{0}小時", hour.ToString());
            }
            int min = (int)(fTimeSce - day * 86400 - hour * 3600) / 60;
            if (min > 0)
            {
                strRtn += string.Format("{0}分", min.ToString());
            }
            // When nothing was added, a positive remainder under a minute shows the
            // within-a-minute text, and zero or a negative value shows the expired text; -30 lands
            // here because every field truncates to 0.
            if (string.IsNullOrEmpty(strRtn))
            {
                if (fTimeSce > 0)
                {
                    strRtn = "1分鐘內";
                }
                else
                {
                    strRtn = "已失效";
                }
            }
            return strRtn;
        }

        public static string ParseTickToLongDateString(int iTick, int length=4)
        {
            DateTime localDateTime = UtcTimeStampToLocalDateTime(iTick);
            // Fields are read from the DateTime itself, with the hour on the 24-hour clock,
            // regardless of the culture's short date and time formats.
            string showText = string.Empty;
            // Only lengths 3 and 4 are handled, and any other length returns an empty string;
            // DisplayDateLevel.Day names the 3 case.
            switch (length)
            {
                // 年月日
                case 3:
                    showText = string.Format("{0}年{1}月{2}日", localDateTime.Year, localDateTime.Month, localDateTime.Day);
                    break;
                // 年月日时
                case 4:
                    showText = string.Format("{0}年{1}月{2}日{3}時", localDateTime.Year, localDateTime.Month, localDateTime.Day, localDateTime.Hour);
                    break;
            }
            return showText;
        }

        public static string GetTimeString(int iHour, int iMin)
        {
            // Minutes past 59 carry into the hour and hours wrap at 24, so (23, 75) gives 00:15;
            // both fields are padded to two digits.
            int min = iMin % 60;
            int hour = (iHour + iMin / 60) % 24;
            
            string strM = min >= 10 ? min.ToString() : "0" + min.ToString();
            string strH = hour >= 10 ? hour.ToString() : "0" + hour.ToString();

            return strH.ToString() + ":" + strM.ToString();
        }

        /// <summary>
        /// 秒数 转化为时间
        /// </summary>
        /// <param name="iLeftSeconds"></param>
        /// <returns></returns>
        public static string GetTimeStringBySeconds(int iLeftSeconds)
        {
            // The argument is treated as total seconds and shown as minutes and seconds. For
            // example, 125 seconds gives "02:05".
            return string.Format("{0:D2}:{1:D2}", iLeftSeconds / 60, iLeftSeconds % 60);
        }

        /// <summary>
        /// 根据Utc时间秒获取转换DateTime类型
        /// </summary>
        /// <param name="timeStampSeconds">秒时间</param>
        /// <returns></returns>
        public static DateTime GetDateTime(int timeStampSeconds)
        {
            // Multiplying by the long TicksPerSecond widens the int first, so large second counts
            // do not overflow in the product.
            long datetimeTick = timeStampSeconds * TimeSpan.TicksPerSecond + OriginStampTime;
            // This DateTime has unspecified kind, which ToLocalTime treats as UTC, so the result
            // matches UtcTimeStampToLocalDateTime for the same seconds.
            var serverDateTime = new DateTime(datetimeTick);
            return serverDateTime.ToLocalTime();
        }

        /// <summary>
        /// 获取从GameSvr服务器时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetServerCurrentDateTime()
        {
            // The server's second count for the GameSvr connection is narrowed to int and passed
            // through GetDateTime, so the returned value is in the local time zone.
            int time = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            return GetDateTime(time);
        }
    }
}
