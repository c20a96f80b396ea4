using System;
using System.Text;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Text helpers: the NUL-terminated UTF-8 byte arrays of the protocol and tables, time and
    /// color formats, and text widths.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// Decodes up to the first NUL byte; a null array gives an empty string.
        /// </summary>
        public static string UTF8BytesToString(ref byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            int len = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, len < 0 ? bytes.Length : len);
        }

        /// <summary>
        /// UTF-8 bytes of str followed by a NUL byte.
        /// </summary>
        public static byte[] StringToUTF8Bytes(string str)
        {
            return Encoding.UTF8.GetBytes((str ?? string.Empty) + "\0");
        }

        /// <summary>
        /// Writes the UTF-8 bytes of str and a NUL into bytes, cut to its length.
        /// </summary>
        public static void StringToUTF8Bytes(string str, ref byte[] bytes)
        {
            byte[] src = StringToUTF8Bytes(str);
            if (bytes == null)
            {
                bytes = src;
                return;
            }
            Array.Clear(bytes, 0, bytes.Length);
            Array.Copy(src, bytes, Math.Min(src.Length, bytes.Length - 1));
        }

        /// <summary>
        /// Counts the CJK characters of str and the other characters.
        /// </summary>
        public static void CalculateUTF8ChineseCharNum(string str, out int chineseCharNum, out int otherCharNum)
        {
            chineseCharNum = 0;
            otherCharNum = 0;
            if (str == null)
            {
                return;
            }
            foreach (char c in str)
            {
                if (IsChineseChar(c))
                {
                    chineseCharNum++;
                }
                else
                {
                    otherCharNum++;
                }
            }
        }

        private static bool IsChineseChar(char c)
        {
            return (c >= 0x4E00 && c <= 0x9FFF) || (c >= 0x3400 && c <= 0x4DBF) || (c >= 0xF900 && c <= 0xFAFF);
        }

        /// <summary>
        /// Seconds as HH:MM:SS.
        /// </summary>
        public static string GetFormatTimeString(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// Seconds as MM:SS.
        /// </summary>
        public static string GetMinuteSecondString(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// Seconds in days, hours and minutes, leading zero units left out; seconds are added when
        /// bShowSecond is set or when less than a minute is left.
        /// </summary>
        public static string GetFormatTimeStringEx(int seconds, bool bShowSecond = true)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            StringBuilder sb = new StringBuilder();
            int day = seconds / 86400;
            int hour = seconds % 86400 / 3600;
            int minute = seconds % 3600 / 60;
            if (day > 0)
            {
                sb.Append(day).Append("天");
            }
            if (day > 0 || hour > 0)
            {
                sb.Append(hour).Append("小時");
            }
            if (day > 0 || hour > 0 || minute > 0)
            {
                sb.Append(minute).Append("分");
            }
            if (bShowSecond || sb.Length == 0)
            {
                sb.Append(seconds % 60).Append("秒");
            }
            return sb.ToString();
        }

        public static ulong GetFormatDayNum(ulong seconds)
        {
            return seconds / 86400;
        }

        public static ulong GetFormatHourNum(ulong seconds)
        {
            return seconds % 86400 / 3600;
        }

        public static ulong GetFormatMinuteNum(ulong seconds)
        {
            return seconds % 3600 / 60;
        }

        /// <summary>
        /// Parses "#RRGGBB" or "#RRGGBBAA" (the # optional); anything else gives white.
        /// </summary>
        public static Color GetColorByString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return Color.white;
            }
            string hex = str.TrimStart('#');
            uint value;
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out value))
            {
                return Color.white;
            }
            if (hex.Length == 6)
            {
                value = (value << 8) | 0xff;
            }
            return new Color((value >> 24) / 255f, ((value >> 16) & 0xff) / 255f, ((value >> 8) & 0xff) / 255f, (value & 0xff) / 255f);
        }

        /// <summary>
        /// Width of one character: a CJK or other wide character takes the font size, a narrow one
        /// half of it. Both game fonts are measured the same way.
        /// </summary>
        public static float GetCharWidth(char c, int fontSize, FontsType type)
        {
            return c < 0x2E80 ? fontSize * 0.5f : fontSize;
        }

        public static float GetStringWidth(string str, int fontSize, FontsType type)
        {
            float width = 0f;
            if (str != null)
            {
                foreach (char c in str)
                {
                    width += GetCharWidth(c, fontSize, type);
                }
            }
            return width;
        }
    }
}
