/*
 * Reads a map scale record from a binary buffer as eleven 32-bit ints in one fixed order. The
 * record holds a map ID, a first point as world X1/Y1 with map X1/Y1, a second point in the same
 * shape, then szMapPath and iSpeWidth. The byte-array load checks the array and size, builds a
 * TdrReadBuf and returns how much it consumed. The reader load does the eleven reads and stops on
 * the first error code. Nothing here converts between the world and map values, which are only
 * stored.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class ClientBigMapScaleInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public ClientBigMapScaleInfo()
        {
        }


        /// <summary>
        /// Every field is an int, declared in the order load reads it.
        /// </summary>
        public int iMapID;
        public int iWorldPosX1;
        public int iWorldPosY1;
        public int iMapPosX1;
        public int iMapPosY1;
        public int iWorldPosX2;
        public int iWorldPosY2;
        public int iMapPosX2;
        public int iMapPosY2;
        public int szMapPath;
        public int iSpeWidth;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Validation happens before the reader is built, so a bad buffer leaves all fields
            // unchanged.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Reported from the reader even when the load stopped early on an error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Both 0 and any value above CURRVERSION collapse to CURRVERSION, which is 1 here.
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
			
            
            // The first point is read as world X1, world Y1, map X1, map Y1. The second point
            // below repeats that order with its 2 fields, so all four values of one point come
            // before any of the next.
            ret = srcBuf.readInt32(ref iWorldPosX1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iWorldPosY1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iMapPosX1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iMapPosY1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // A failed read in the first point returns before any of these second-point values is
            // touched.
            ret = srcBuf.readInt32(ref iWorldPosX2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iWorldPosY2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iMapPosX2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iMapPosY2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // szMapPath is read with readInt32 like every other field in this record.
            ret = srcBuf.readInt32(ref szMapPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // iSpeWidth is the final read, and its code becomes the result.
            ret = srcBuf.readInt32(ref iSpeWidth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
