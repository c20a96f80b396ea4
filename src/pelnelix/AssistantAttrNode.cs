/*
 * Reads an AttrID and AttrValue pair, two 32-bit ints, from a binary buffer.
 * AssistantAttrEffectConf reads 31 of these in sequence, 28 then 3, from its shared reader, and
 * the byte-array load reads one alone. A failed first read returns before the second is attempted.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class AssistantAttrNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public AssistantAttrNode()
        {
        }


        public int AttrID;
        public int AttrValue;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger
            // than it.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Assigned from the reader even on failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // For example, a cutVer of 0 or 2 is turned into 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            // AttrID is read before AttrValue. Within AssistantAttrEffectConf's loops each entry
            // starts at the reader position the previous entry left, with no other reads between
            // them.
            ret = srcBuf.readInt32(ref AttrID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref AttrValue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
