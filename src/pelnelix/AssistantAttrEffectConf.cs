/*
 * Reads a record from a binary buffer made of two int header fields, 28 nested AssistantAttrNode
 * entries, an int StarNum and 3 more AssistantAttrNode entries. The nested entries are read
 * through the same TdrReadBuf passed by ref, so each one picks up where the previous one stopped.
 * The constructor allocates both arrays with all their elements, which load depends on. A failure
 * at any step returns that error, with earlier fields and entries already overwritten.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class AssistantAttrEffectConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public AssistantAttrEffectConf()
        {
            // The sizes 28 and 3 must match the loop counts in load. A shorter array or a null
            // slot would throw there instead of returning an error code.
            AssistantAttrInfo = new AssistantAttrNode[28];
			for (int i = 0; i < 28; ++i)
			{
			    AssistantAttrInfo[i] = new AssistantAttrNode();
			}
            StarAttrInfo = new AssistantAttrNode[3];
			for (int i = 0; i < 3; ++i)
			{
			    StarAttrInfo[i] = new AssistantAttrNode();
			}
        }


        public int AssistantNo;
        public int AssistantStepNo;
        public AssistantAttrNode[] AssistantAttrInfo;
        public int StarNum;
        public AssistantAttrNode[] StarAttrInfo;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size past its end before anything is read.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Set from the reader after the load, whether or not ret is an error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and that clamped value is
            // passed on to every nested entry.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            ret = srcBuf.readInt32(ref AssistantNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref AssistantStepNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			

            {
                // Always reads exactly 28 entries. The count is fixed by the code, not taken from
                // the data.
                for (int i = 0; i < 28; ++i)
                {
					ret = AssistantAttrInfo[i].load(ref srcBuf , cutVer );
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                        return ret;
                }
            }
            
            
            ret = srcBuf.readInt32(ref StarNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			

            {
                // Exactly 3 entries are read here. StarNum, read just above, does not change this
                // count.
                for (int i = 0; i < 3; ++i)
                {
					ret = StarAttrInfo[i].load(ref srcBuf , cutVer );
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                        return ret;
                }
            }

			return ret;
        }
    }
}
