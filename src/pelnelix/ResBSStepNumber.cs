/*
 * Decodes a two-integer record, iChapterID then iStepCount, from a TDR read buffer. The byte-array
 * load validates and wraps its input. The reader-based load normalizes the cut version and then
 * reads both fields in order.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResBSStepNumber : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResBSStepNumber ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success and leaves both fields untouched.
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
            // usedSize reflects the reader's position whether the load succeeded or not.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer of 0 or above 1 becomes 1, the only value both version bounds allow.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            RetErr = srcBuf.readInt32(ref this.iChapterID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iStepCount is read only after iChapterID succeeds. A failure here leaves iChapterID
            // already overwritten with the new value.
            RetErr = srcBuf.readInt32(ref this.iStepCount);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            return RetErr;
        }
        public int iChapterID;
        public int iStepCount;
}
}
