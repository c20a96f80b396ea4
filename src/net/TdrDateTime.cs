/*
 * Packs a date and a time into one 64-bit value, the date in the low 32 bits and the time in the
 * high 32 bits. The ulong constructor and parse split a value this way, toDateTime joins the parts
 * back, and isValid requires both parts to be valid. parse stops if the date fails, leaving the
 * time unchanged.
 */
namespace net
{
    public class TdrDateTime
    {
        public TdrDateTime()
        {
            this.tdrDate = new TdrDate();
            this.tdrTime = new TdrTime();
        }

        public TdrDateTime(ulong datetime)
        {
            this.tdrDate = new TdrDate(((uint) datetime) & uint.MaxValue);
            this.tdrTime = new TdrTime((uint) ((datetime >> 0x20) & ((ulong) 0xffffffffL)));
        }

        public TdrError.ErrorType parse(ulong datetime)
        {
            TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            uint datetime2 = ((uint) datetime) & uint.MaxValue;
            uint num2 = (uint) ((datetime >> 0x20) & ((ulong) 0xffffffffL));
            tdr_NO_ERROR = this.tdrDate.parse(datetime2);
            if (tdr_NO_ERROR == TdrError.ErrorType.TDR_NO_ERROR)
            {
                tdr_NO_ERROR = this.tdrTime.parse(num2);
            }
            return tdr_NO_ERROR;
        }

        public void toDateTime(out ulong datetime)
        {
            uint num;
            uint num2;
            this.tdrDate.toDate(out num);
            this.tdrTime.toTime(out num2);
            // Example: date 0x00000001 and time 0x00000002 give 0x0000000200000001.
            datetime = num | (((ulong) num2) << 0x20);
        }

        public bool isValid()
        {
            return (this.tdrDate.isValid() && this.tdrTime.isValid());
        }


        public TdrDate tdrDate;
        public TdrTime tdrTime;
    }
}
