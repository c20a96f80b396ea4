/*
 * Decodes one record of seven 32-bit integers from a TDR read buffer: ID, MatchType, Round, Week,
 * Day, Hour and Minute, in that order. The array overload validates the input, wraps it in a
 * TdrReadBuf, delegates to the reader overload and reports consumed bytes. The reader overload
 * clamps the cut version to 1 and reads field by field, returning the first nonzero read result.
 */
using System.IO;
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResFamilyCupCalendar : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResFamilyCupCalendar ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Sets no fields and always reports TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // Assigned after every inner load, including failed ones, so a partial read still
            // reports its consumed length.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or greater than 1 is forced to 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            RetErr = srcBuf.readInt32(ref this.ID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.MatchType);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.Round);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Week, Day, Hour and Minute are kept exactly as stored. This code applies no range
            // check, so a stored Hour of 25 stays 25.
            RetErr = srcBuf.readInt32(ref this.Week);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.Day);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.Hour);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.Minute);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Success here means all seven fields hold values from this record.
            return RetErr;
        }
        public int ID;
        public int MatchType;
        public int Round;
        public int Week;
        public int Day;
        public int Hour;
        public int Minute;
}
}
