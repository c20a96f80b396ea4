/*
 * Reads a seven-field record of int, uint and byte values from a binary buffer in one fixed order.
 * The byte-array load validates the array and size, wraps them in a TdrReadBuf and reports the
 * consumed size. The reader load performs the reads and returns the first failing read's error,
 * leaving the later fields unchanged.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class ClientBigMapInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public ClientBigMapInfo()
        {
        }


        public int iMapID;
        public int iPosX;
        public int iPosZ;
        public int szNPCName;
        /// <summary>
        /// iIconID is an int here, while ClientBigMapIconResInfo.iIconID is a short read with
        /// readInt16, so the two records take different widths from the buffer for a field of the
        /// same name.
        /// </summary>
        public int iIconID;
        public uint uiNPCID;
        public byte bType;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any read.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Taken from the reader after the load, whatever ret holds.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // For example, a cutVer of 0 becomes 1, and so does a cutVer of 3.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            ret = srcBuf.readInt32(ref iMapID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // iPosX and iPosZ are two separate int32 reads placed back to back. This record reads
            // no third coordinate.
            ret = srcBuf.readInt32(ref iPosX);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iPosZ);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szNPCName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iIconID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // uiNPCID uses readUInt32, so values above int.MaxValue come through without turning
            // negative.
            ret = srcBuf.readUInt32(ref uiNPCID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // bType is the last read, and its code becomes the method's result.
            ret = srcBuf.readUInt8(ref bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
