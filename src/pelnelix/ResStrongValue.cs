/*
 * Decodes one record of four 32-bit integers, iBigType, iSmallType, iSubType and iSubValue, from a
 * TDR read buffer. The array overload validates the input, wraps it in a TdrReadBuf, runs the
 * reader overload and reports consumed size. The reader overload clamps the cut version to 1 and
 * reads the four fields in order, stopping at the first failure.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResStrongValue : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResStrongValue ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does nothing to the fields and returns TDR_NO_ERROR.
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
            // Filled in whether the reader overload succeeded or failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above 1 is replaced with 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Reads start with the same two type fields that open ResStrongType records.
            RetErr = srcBuf.readInt32(ref this.iBigType);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iSmallType);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iSubType);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iSubValue is read last, and only if all three earlier reads succeeded.
            RetErr = srcBuf.readInt32(ref this.iSubValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Reached only with all four fields freshly read.
            return RetErr;
        }
        public int iBigType;
        public int iSmallType;
        public int iSubType;
        public int iSubValue;
}
}
