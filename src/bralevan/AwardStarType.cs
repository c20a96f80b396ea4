/*
 * Reads a pair of int fields, szAwardName then iAwardStarLevel, from a binary buffer. A record can
 * be read on its own through the byte-array load or as an element inside ActivityConf through the
 * TdrReadBuf load. The byte-array overload validates the array, builds a reader and hands back the
 * consumed size. The reader overload does the actual field reads in a fixed order.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class AwardStarType : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public AwardStarType()
        {
        }


        public int szAwardName;
        public int iAwardStarLevel;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        /// <summary>
        /// Leaves both fields untouched and only reports TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Set from the reader whether or not the load succeeded.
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

			
            
            // szAwardName is read before iAwardStarLevel, and swapping these two reads would swap
            // the values each field takes from a record.
            ret = srcBuf.readInt32(ref szAwardName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iAwardStarLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
