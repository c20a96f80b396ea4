using System.Text;
using net;

namespace CyteTia
{
    /// <summary>
    /// Display texts: money amounts and currency names, quality and color names, Chinese
    /// numerals, rich-text color tags, times and vertical text.
    /// </summary>
    public static class TextUtility
    {
        /// <summary>
        /// Indexed by a single digit 0 to 9. Index 0 also serves as the 零 inserted between nonzero
        /// digits.
        /// </summary>
        private static readonly string[] s_ChineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        /// <summary>
        /// Indexed by grade minus one, so only grades 1 to 4 have a name.
        /// </summary>
        private static readonly string[] s_QualityNames = { "普通", "加強", "精良", "極品" };

        public static string GetSilverStr(long silver)
        {
            return silver.ToString();
        }

        public static string GetFamilyFundString(long fund)
        {
            return fund.ToString();
        }

        public static string GetPriceNumStr(EnmMoneyType moneyType, int count)
        {
            return count.ToString();
        }

        /// <summary>
        /// The amount, followed by the currency name when needBracket is set.
        /// </summary>
        public static string GetPriceStr(EnmMoneyType moneyType, int count, bool needBracket = true)
        {
            // The currency name follows the amount with no separator, as "100銀子". An unknown money
            // type adds nothing.
            return needBracket ? GetPriceNumStr(moneyType, count) + GetCurrencyTypeStr(moneyType) : GetPriceNumStr(moneyType, count);
        }

        public static string GetMoneyStr(byte moneyType, int count, bool bWithCurrency)
        {
            // Any byte is accepted. A value outside EnmMoneyType gives the amount alone.
            return GetPriceStr((EnmMoneyType)moneyType, count, bWithCurrency);
        }

        public static string GetCurrencyTypeStr(EnmMoneyType moneyType)
        {
            switch (moneyType)
            {
                case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                    return "銀子";
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                    return "綁銀";
                case EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                    return "金子";
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                    return "綁金";
                case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                    return "武勳";
                case EnmMoneyType.ENM_MONEY_TYPE_KUAFU_ARMMERIT:
                    return "跨服武勳";
                case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:
                    return "家族俸祿";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// One-character color name: 白, 藍, 黃, 綠, 紫; empty for other values.
        /// </summary>
        public static string GetChineseColorString(EnmColorQuality color)
        {
            switch (color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return "白";
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return "藍";
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return "黃";
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return "綠";
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return "紫";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Quality of an equipment: orange items by tier ("三階"), the others by grade 1 to 4
        /// (普通, 加強, 精良, 極品).
        /// </summary>
        public static string GetQualityLongStr(byte color, int quality)
        {
            // Orange items spell the tier digit by digit: quality 3 gives 三階, 10 gives 一零階.
            if (color == (byte)EnmPropsColorType.COLOR_ORANGE)
            {
                return GetChineseNumberSample(quality) + "階";
            }
            // Grades outside 1 to 4 give an empty string.
            return (quality >= 1 && quality <= s_QualityNames.Length) ? s_QualityNames[quality - 1] : string.Empty;
        }

        /// <summary>
        /// Color and grade of an equipment, as "紫色精良".
        /// </summary>
        public static string GetEquipmentString(EnmColorQuality color, EnmItemPrefix prefix)
        {
            int quality = (int)prefix;
            string colorName = GetChineseColorString(color);
            // 色 is added only when a color name was found, so an unknown color with grade 3 gives
            // just 精良.
            return (colorName.Length > 0 ? colorName + "色" : string.Empty)
                + ((quality >= 1 && quality <= s_QualityNames.Length) ? s_QualityNames[quality - 1] : string.Empty);
        }

        /// <summary>
        /// Chinese numeral below ten thousand, as read: 十二, 二十, 一百零五.
        /// </summary>
        public static string GetChineseNum(long num)
        {
            // -12 gives 負十二.
            if (num < 0)
            {
                return "負" + GetChineseNum(-num);
            }
            if (num < 10)
            {
                return s_ChineseDigits[num];
            }
            // From 10 to 19 the leading 一 is dropped: 10 gives 十, 12 gives 十二.
            if (num < 20)
            {
                return "十" + (num % 10 == 0 ? string.Empty : s_ChineseDigits[num % 10]);
            }
            // This check comes after the small cases, so only numbers from 10000 up stay as Arabic
            // digits.
            if (num >= 10000)
            {
                return num.ToString();
            }
            string[] units = { "", "十", "百", "千" };
            StringBuilder sb = new StringBuilder();
            string digits = num.ToString();
            // A run of zeros becomes a single 零, written only when a nonzero digit follows. 105
            // gives 一百零五, 1005 gives 一千零五, and 120 gives 一百二十, with no trailing 零.
            bool pendingZero = false;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[i] - '0';
                // Position counted from the right: in 305 the 3 has unit 2 (百).
                int unit = digits.Length - 1 - i;
                if (d == 0)
                {
                    pendingZero = true;
                    continue;
                }
                if (pendingZero)
                {
                    sb.Append(s_ChineseDigits[0]);
                    pendingZero = false;
                }
                sb.Append(s_ChineseDigits[d]).Append(units[unit]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each digit as its Chinese numeral: 3 gives 三, 10 gives 一零.
        /// </summary>
        public static string GetChineseNumberSample(int num)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in num.ToString())
            {
                // Characters other than digits are kept, so -3 gives -三.
                sb.Append(c >= '0' && c <= '9' ? s_ChineseDigits[c - '0'] : c.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Name of country level 1 to 3 (一等國 to 三等國).
        /// </summary>
        public static string GetCountryLevelStr(byte level)
        {
            // Level 2 gives 二等國. Level 0 would give 零等國.
            return GetChineseNum(level) + "等國";
        }

        public static string GetTextColorStart(ENMCOLOR color)
        {
            switch (color)
            {
                case ENMCOLOR.Green:
                    // Unity rich-text tags with RGBA hex. Close each one with GetTextColorEnd.
                    // Colors not listed fall back to white.
                    return "<color=#00ff00ff>";
                case ENMCOLOR.Blue:
                    return "<color=#0000ffff>";
                case ENMCOLOR.Red:
                    return "<color=#ff0000ff>";
                case ENMCOLOR.Yellow:
                    return "<color=#ffff00ff>";
                default:
                    return "<color=#ffffffff>";
            }
        }

        public static string GetTextColorEnd()
        {
            return "</color>";
        }

        public static string GetTimeString(int seconds)
        {
            return StringUtility.GetFormatTimeString(seconds);
        }

        /// <summary>
        /// "HH:mm" of this hour plus iMin minutes.
        /// </summary>
        public static string GetTimeString(this byte btHour, int iMin)
        {
            return TimeUtility.GetTimeString(btHour, iMin);
        }

        /// <summary>
        /// Weekday numbers 1 to 7 (7 is Sunday) as names joined by "、", e.g. {"3","6"} gives "週三、週六".
        /// </summary>
        public static string GenWeekDaysStr(this string[] days)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string day in days)
            {
                // Each entry must parse as an integer; surrounding spaces are ignored. 7 maps to
                // 日, and 1 to 6 index the digit table.
                int iDay = int.Parse(day.Trim());
                // The separator goes only between names, never before the first one.
                if (sb.Length > 0)
                {
                    sb.Append("、");
                }
                sb.Append("週").Append(iDay == 7 ? "日" : s_ChineseDigits[iDay]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// One character per line, for vertical labels.
        /// </summary>
        public static string ToVerticalText(string text)
        {
            // Null and empty input come back unchanged.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            // n characters plus n - 1 newlines fit in 2n.
            StringBuilder sb = new StringBuilder(text.Length * 2);
            for (int i = 0; i < text.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(text[i]);
            }
            return sb.ToString();
        }
    }
}
