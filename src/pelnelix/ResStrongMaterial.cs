/*
 * Decodes one record from a TDR read buffer: an unsigned-byte iID followed by seven 32-bit
 * integers, in a fixed order, into public fields. The array overload checks its arguments, wraps
 * them in a TdrReadBuf, runs the reader overload and reports used size. The reader overload clamps
 * the cut version and stops at the first failing read.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResStrongMaterial : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResStrongMaterial ()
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
            // Rejects a null or empty array, or a size beyond its length, without building a
            // reader.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                // cutVer 0 or anything above 1 becomes 1.
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // iID is a single unsigned byte (0 to 255) ahead of the 32-bit fields. Reading it with
            // readInt32 instead would shift every later field.
            RetErr = srcBuf.readUInt8(ref this.iID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // szName, szItemIcon, szIconTips, szDesc and szHelpURL are all read with readInt32, so
            // they hold integers, not strings.
            RetErr = srcBuf.readInt32(ref this.szName);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iOpenLevel);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szItemIcon);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szIconTips);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iActSelectType sits between szDesc and szHelpURL in the stream, and that order must
            // match the data.
            RetErr = srcBuf.readInt32(ref this.iActSelectType);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHelpURL);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Reached only after all eight reads succeed.
            return RetErr;
        }
        public byte iID;
        public int szName;
        public int iOpenLevel;
        public int szItemIcon;
        public int szIconTips;
        public int szDesc;
        public int iActSelectType;
        public int szHelpURL;
}
}
