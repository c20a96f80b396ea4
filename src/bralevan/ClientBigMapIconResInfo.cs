/*
 * Reads an icon record, a short iIconID followed by an int szIconResPath, from a binary buffer.
 * The byte-array load checks its inputs and wraps them in a TdrReadBuf. The reader load does the
 * ordered field reads and stops at the first error code.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class ClientBigMapIconResInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public ClientBigMapIconResInfo()
        {
        }


        /// <summary>
        /// Declared as short and read with readInt16 in load, so widening it needs a matching
        /// change to that call.
        /// </summary>
        public short iIconID;
        public int szIconResPath;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and any size larger than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Assigned from the reader even when ret reports a failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            // iIconID comes first as a 16-bit read. On any error code the method returns it
            // without reading szIconResPath.
            ret = srcBuf.readInt16(ref iIconID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szIconResPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
