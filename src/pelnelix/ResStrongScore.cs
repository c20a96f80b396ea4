/*
 * Decodes one record of five 32-bit integers from a TDR read buffer: iLevelID, szDesc, iTextColor,
 * iPercentMin and iPercentMax, in that order. The array overload validates and wraps the input,
 * runs the reader overload and reports consumed size. The reader overload clamps the cut version
 * to 1 and returns at the first failing read.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResStrongScore : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResStrongScore ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR and leaves existing field values in place.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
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
            // Set on both success and failure of the inner load.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or above 1 is clamped to 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            RetErr = srcBuf.readInt32(ref this.iLevelID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // szDesc is read as a 32-bit integer like the other fields.
            RetErr = srcBuf.readInt32(ref this.szDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iTextColor arrives as one 32-bit integer, with no further decoding here.
            RetErr = srcBuf.readInt32(ref this.iTextColor);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iPercentMin and iPercentMax are stored as read. This code does not order or clamp
            // them, so a record with min 80 and max 20 loads unchanged.
            RetErr = srcBuf.readInt32(ref this.iPercentMin);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iPercentMax);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Reached only once all five fields are read.
            return RetErr;
        }
        public int iLevelID;
        public int szDesc;
        public int iTextColor;
        public int iPercentMin;
        public int iPercentMax;
}
}
