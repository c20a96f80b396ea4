using System;

namespace net
{
    /// <summary>
    /// A TDR date held in 32 bits: the year in the low 16 bits, then the month, then the day in
    /// the high byte.
    /// </summary>
    public class TdrDate
    {
        public short nYear;
        public byte bMon;
        public byte bDay;

        public TdrDate()
        {
        }

        public TdrDate(uint date)
        {
            parse(date);
        }

        public TdrError.ErrorType parse(uint date)
        {
            nYear = (short)(date & 0xFFFF);
            bMon = (byte)((date >> 16) & 0xFF);
            bDay = (byte)((date >> 24) & 0xFF);
            return isValid() ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_INVALID_TDRDATE_VALUE;
        }

        public void toDate(out uint date)
        {
            date = (uint)(ushort)nYear | ((uint)bMon << 16) | ((uint)bDay << 24);
        }

        public bool isValid()
        {
            return nYear >= 1 && nYear <= 9999 && bMon >= 1 && bMon <= 12 && bDay >= 1 && bDay <= DateTime.DaysInMonth(nYear, bMon);
        }
    }
}
