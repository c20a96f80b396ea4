/*
 * Reads one record, an unsigned byte followed by eleven floats, from a TDR read buffer into public
 * fields. The byte-array load checks the arguments, wraps the array in a TdrReadBuf and hands it
 * to the reader-based load, then reports how much was consumed. The reader-based load settles the
 * cut version and reads each field in a fixed order. It stops at the first failing read, so the
 * stream layout is exactly the sequence of read calls.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
public class DroidFontWidth : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public DroidFontWidth ()
    {
    }
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so after the clamping in load, 1 is the only cut
        /// version that can reach the field reads.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves every field as it is and returns TDR_NO_ERROR, so it does not clear values set by
        /// an earlier load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array or a size larger than the array is rejected before any
            // reader is built, and usedSize is not written on this path.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is set whether or not the inner load succeeded, so after a failure it shows
            // how far reading got before the failing field.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader-based load calls disableEndian on the reader before its first read.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION: 0 becomes 1, 5
            // becomes 1, and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // With both constants at 1, cutVer is always 1 at this point, so this branch cannot
            // return while the constants are unchanged.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // bASCII is read as a single unsigned byte, so it holds 0 to 255. If this read fails,
            // no field changes.
            RetErr = srcBuf.readUInt8(ref this.bASCII);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Each float is read only if every earlier read succeeded. For example, a failure at
            // f25Width leaves bASCII through f24Width holding new values and f25Width through
            // f30Width holding their old ones.
            RetErr = srcBuf.readFloat(ref this.f20Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f21Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f22Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f23Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f24Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f25Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f26Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f27Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f28Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f29Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readFloat(ref this.f30Width);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // This point is reached only after all twelve reads have returned no error.
            return RetErr;
        }
        public byte bASCII;
        public float f20Width;
        public float f21Width;
        public float f22Width;
        public float f23Width;
        public float f24Width;
        public float f25Width;
        public float f26Width;
        public float f27Width;
        public float f28Width;
        public float f29Width;
        public float f30Width;
}
}
