/*
 * Collects shared constants and static helpers for destiny display: type and quality ranges, type
 * and quality names, quality colours, a remaining-time formatter and an effect path. Every lookup
 * checks its range before indexing with value − 1 and returns an empty string or white when the
 * check fails. The upper bound on real quality is not a constant; it is fetched from a Lua
 * function each time it is read.
 */
using UnityEngine;

namespace CyteTia
{
    public class DestinyCommDef : MonoBehaviour
    {
        public static byte DESTINY_MIN_TYPE = 1;
        public static byte DESTINY_MAX_TYPE = 5;

        public static byte DESTINY_MAX_ORDER = 10;
        public static byte DESTINY_MIN_ORDER = 1;

        public static byte DESTINY_MIN_QUALITY = 1;
        public static byte DESTINY_MAX_QUALITY = 5;

        public static byte DESTINY_REAL_MIN_QUALITY = 1;

        /// <summary>
        /// Invokes the Lua function on every read and casts its double result to byte.
        /// </summary>
        public static byte DESTIN_REAL_MAX_QUALITY
        {
            get
            {
                byte real_max_quality = (byte)LuaScriptMgr.Instance.InvokeFunc<double, string, string>(
                                  "YlmCallSysFunc",
                                  false,
                                  "UIMiscSystem",
                                  "GetDestinyRealMaxQuality"
                                  );
                return real_max_quality;
            }

        }

        /// <summary>
        /// Holds four names while DESTINY_MAX_TYPE is 5, which is why the lookups also check
        /// destinyNames.Length &gt;= type; type 5 therefore yields an empty string.
        /// </summary>
        public static string[] destinyNames = { "青龍", "白虎", "朱雀", "玄武" };

        private static string[] effectPostfix = { "white", "blue", "yellow", "green", "purple" };
        private static string[] destinyQualityName = { "白", "藍", "黃", "綠", "紫" };

        public static Color[] destinyQualityColor = new Color[] { Color.white, new Color(0, 168f / 255f, 1f), new Color(1f, 222f / 255f, 0), new Color(0, 1f, 18f / 255f), new Color(168f / 255f, 0, 1) };

        public static Color MAX_DESTINY_COLOR = new Color(168f / 255f, 0, 1);

        //重置天命 toggle normal状态下的颜色
        public static Color TOGGLE_NORMAL_COLOR = new Color(73f / 255f, 90f / 255, 101f / 255);

        public static int DESTINY_ATTRIBUTE_ADD_COUNT = 10;

        /// <summary>
        /// For type 2, bigQuality 3 and subQuality 4 it joins the second name, the third quality
        /// name and "+4", followed by a trailing space.
        /// </summary>
        public static string GetDestinyNameWithQuality(byte type, byte bigQuality, byte subQuality)
        {
            if (DESTINY_MIN_TYPE <= type && DESTINY_MAX_TYPE >= type && destinyNames.Length >= type &&
                DESTINY_MIN_QUALITY <= bigQuality && DESTINY_MAX_QUALITY >= bigQuality)
            {
                return string.Format("{0}·{1}+{2} ", destinyNames[type - 1], destinyQualityName[bigQuality - 1], subQuality);
            }

            return string.Empty;
        }

        public static string GetDestinyName(byte type, byte realQuality)
        {

            // Because && short-circuits, the Lua-backed upper bound is read only when the earlier
            // range checks pass.
            if (DESTINY_MIN_TYPE <= type && DESTINY_MAX_TYPE >= type && destinyNames.Length >= type &&
                DESTINY_REAL_MIN_QUALITY <= realQuality && DESTIN_REAL_MAX_QUALITY >= realQuality)
            {
                return destinyNames[type - 1];

            }
            return string.Empty;
        }

        public static string GetDestinyName(byte type)
        {
            if (DESTINY_MIN_TYPE <= type && DESTINY_MAX_TYPE >= type && destinyNames.Length >= type)
            {
                return destinyNames[type - 1];
            }

            return string.Empty;
        }

        /// <summary>
        /// Qualities 1–5 index destinyQualityColor directly; anything else gives white.
        /// </summary>
        public static Color GetDestinyQualityColor(byte quality)
        {
            if (DESTINY_MIN_QUALITY <= quality && DESTINY_MAX_QUALITY >= quality)
            {
                return destinyQualityColor[quality - 1];
            }

            return Color.white;
        }

        /// <summary>
        /// Takes seconds: 90000 gives 25 hours, shown as 1 day 1 hour; 1800 gives 0 hours, so
        /// minutes = 30 + 1 = 31 and the minute form is used; 0 shows 1 minute.
        /// </summary>
        public static string GetLevelSealLeftTime(int offset)
        {
            int time = offset / 3600;
            int minute = 0;
            if (time <= 0)
            {
                // Adding 1 rounds partial minutes up; an offset of −120 or lower makes this 0 or
                // less, so the day-and-hour form with 0 and 0 is returned instead.
                minute = offset / 60 + 1;
            }
            int day = time / 24;
            int hour = time % 24;
            string timeStr = string.Format("{0}天{1}小時", day, hour);
            if (minute > 0)
            {
                timeStr = string.Format("{0}分鐘", minute);
            }
            return timeStr;
        }

        public static string GetDestinyLightenEffectPath()
        {
            return "Resources/Effect/ui/Hole_Light.prefab";
        }
    }//end of class DestinyCommDef
}//end of namespace CyteTia
