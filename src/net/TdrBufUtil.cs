using System.Text;

namespace net
{
    /// <summary>
    /// Printing helpers of the visualize methods: each line is indented four spaces per level
    /// (none when indent is negative), holds "name: value" and ends with the separator.
    /// </summary>
    public class TdrBufUtil
    {
        /// <summary>
        /// A string on the wire is at least its closing zero.
        /// </summary>
        public const int cstrMinLen = 1;

        private static TdrError.ErrorType printName(ref TdrVisualBuf destBuf, int indent, string variable)
        {
            // An indent of 2 gives 8 leading spaces. Zero or a negative indent gives none.
            return destBuf.sprintf("{0}{1}", new string(' ', indent > 0 ? indent * 4 : 0), variable);
        }

        private static TdrError.ErrorType printName(ref TdrVisualBuf destBuf, int indent, string variable, int arrIdx)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable);
            // The index follows the name directly: "item" with index 3 prints "item[3]".
            return ret != TdrError.ErrorType.TDR_NO_ERROR ? ret : destBuf.sprintf("[{0:d}]", arrIdx);
        }

        private static TdrError.ErrorType printValue(ref TdrVisualBuf destBuf, char separator, string format, object[] args)
        {
            // The output is ": ", then the value, then the separator. It stops at the first
            // failing sprintf and returns that error, leaving a partial line in the buffer.
            TdrError.ErrorType ret = destBuf.sprintf(": ");
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                ret = destBuf.sprintf(format, args);
            }
            return ret != TdrError.ErrorType.TDR_NO_ERROR ? ret : destBuf.sprintf("{0}", separator);
        }

        /// <summary>
        /// The heading line of a nested record; the separator is left off when withSep is false.
        /// </summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf destBuf, int indent, char separator, string variable, bool withSep)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable);
            // With withSep false the line stays open, so the caller can go on writing on it.
            return (ret != TdrError.ErrorType.TDR_NO_ERROR || !withSep) ? ret : destBuf.sprintf("{0}", separator);
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf destBuf, int indent, char separator, string variable, int arrIdx, bool withSep)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable, arrIdx);
            return (ret != TdrError.ErrorType.TDR_NO_ERROR || !withSep) ? ret : destBuf.sprintf("{0}", separator);
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf destBuf, int indent, char separator, string variable, string format, params object[] args)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable);
            return ret != TdrError.ErrorType.TDR_NO_ERROR ? ret : printValue(ref destBuf, separator, format, args);
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf destBuf, int indent, char separator, string variable, int arrIdx, string format, params object[] args)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable, arrIdx);
            return ret != TdrError.ErrorType.TDR_NO_ERROR ? ret : printValue(ref destBuf, separator, format, args);
        }

        /// <summary>
        /// Starts an array line "name[count]: "; the caller prints the items and the separator.
        /// </summary>
        public static TdrError.ErrorType printArray(ref TdrVisualBuf destBuf, int indent, char separator, string variable, long count)
        {
            TdrError.ErrorType ret = printName(ref destBuf, indent, variable);
            // A count of 5 prints "name[5]: ". The items and the closing separator are the
            // caller's job.
            return ret != TdrError.ErrorType.TDR_NO_ERROR ? ret : destBuf.sprintf("[{0:d}]: ", count);
        }

        public static TdrError.ErrorType printString(ref TdrVisualBuf destBuf, int indent, char separator, string variable, byte[] bstr)
        {
            return printVariable(ref destBuf, indent, separator, variable, "{0}", cstr(bstr));
        }

        public static TdrError.ErrorType printString(ref TdrVisualBuf destBuf, int indent, char separator, string variable, int arrIdx, byte[] bstr)
        {
            return printVariable(ref destBuf, indent, separator, variable, arrIdx, "{0}", cstr(bstr));
        }

        private static string cstr(byte[] bstr)
        {
            // Only the leading TdrTypeUtil.cstrlen(bstr) bytes are decoded as UTF-8. A null array
            // prints as empty text.
            return null == bstr ? "" : Encoding.UTF8.GetString(bstr, 0, TdrTypeUtil.cstrlen(bstr));
        }

        public static TdrError.ErrorType printTdrDate(ref TdrVisualBuf destBuf, int indent, char separator, string variable, uint date)
        {
            TdrDate tdrDate = new TdrDate(date);
            // The d4 and d2 formats zero-pad, so year 7, month 3, day 9 prints "0007-03-09".
            return printVariable(ref destBuf, indent, separator, variable, "{0:d4}-{1:d2}-{2:d2}", tdrDate.nYear, tdrDate.bMon, tdrDate.bDay);
        }

        public static TdrError.ErrorType printTdrTime(ref TdrVisualBuf destBuf, int indent, char separator, string variable, uint time)
        {
            TdrTime tdrTime = new TdrTime(time);
            // Each part is padded to two digits: 9, 5, 0 prints "09:05:00".
            return printVariable(ref destBuf, indent, separator, variable, "{0:d2}:{1:d2}:{2:d2}", tdrTime.nHour, tdrTime.bMin, tdrTime.bSec);
        }

        public static TdrError.ErrorType printTdrDateTime(ref TdrVisualBuf destBuf, int indent, char separator, string variable, ulong datetime)
        {
            TdrDateTime tdrDateTime = new TdrDateTime(datetime);
            TdrDate d = tdrDateTime.tdrDate;
            TdrTime t = tdrDateTime.tdrTime;
            // The date and time parts are printed on one line, separated by a single space.
            return printVariable(ref destBuf, indent, separator, variable, "{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}", d.nYear, d.bMon, d.bDay, t.nHour, t.bMin, t.bSec);
        }

        /// <summary>
        /// An IPv4 address as the wire holds it, first octet in the low byte.
        /// </summary>
        public static TdrError.ErrorType printTdrIP(ref TdrVisualBuf destBuf, int indent, char separator, string variable, uint ip)
        {
            return printVariable(ref destBuf, indent, separator, variable, "{0}.{1}.{2}.{3}", ip & 0xFF, (ip >> 8) & 0xFF, (ip >> 16) & 0xFF, ip >> 24);
        }
    }
}
