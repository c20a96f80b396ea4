namespace net
{
    /// <summary>
    /// A TDR time of day held in 32 bits: the hour in the low 16 bits, then the minute, then the
    /// second in the high byte.
    /// </summary>
    public class TdrTime
    {
        public short nHour;
        public byte bMin;
        public byte bSec;

        public TdrTime()
        {
        }

        public TdrTime(uint time)
        {
            parse(time);
        }

        public TdrError.ErrorType parse(uint time)
        {
            nHour = (short)(time & 0xFFFF);
            bMin = (byte)((time >> 16) & 0xFF);
            bSec = (byte)((time >> 24) & 0xFF);
            return isValid() ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_INVALID_TDRTIME_VALUE;
        }

        public void toTime(out uint time)
        {
            time = (uint)(ushort)nHour | ((uint)bMin << 16) | ((uint)bSec << 24);
        }

        public bool isValid()
        {
            return nHour >= 0 && nHour <= 23 && bMin <= 59 && bSec <= 59;
        }
    }
}
