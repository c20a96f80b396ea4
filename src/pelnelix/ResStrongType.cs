/*
 * Decodes one record of eight 32-bit integers from a TDR read buffer into public fields. The array
 * overload checks its arguments, builds a TdrReadBuf, delegates to the reader overload and reports
 * how much was read. The reader overload clamps the cut version to 1 and reads the fields in
 * declaration order, returning the first nonzero read result.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResStrongType : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResStrongType ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty or undersized input is rejected before any reader exists.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // Reports the consumed size even when a field read failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both version constants are 1, so any cutVer ends up as 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // iBigType and iSmallType are the first two fields. ResStrongValue records also begin
            // with fields of these two names.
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
            
            // SmallTypeName is read with readInt32, so it holds an integer, not a string.
            RetErr = srcBuf.readInt32(ref this.SmallTypeName);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iOpenLevel);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szIcon);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szIconTips);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iUINative comes between szIconTips and szHelpURL in the stream, and the read order
            // must match.
            RetErr = srcBuf.readInt32(ref this.iUINative);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHelpURL);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Success means all eight fields now come from this record.
            return RetErr;
        }
        public int iBigType;
        public int iSmallType;
        public int SmallTypeName;
        public int iOpenLevel;
        public int szIcon;
        public int szIconTips;
        public int iUINative;
        public int szHelpURL;
}
}
