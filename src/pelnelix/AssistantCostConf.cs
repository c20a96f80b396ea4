/*
 * Reads a six-int cost record from a binary buffer in a fixed order, with no nested records or
 * arrays. The byte-array load checks the inputs, reads through a new TdrReadBuf and reports the
 * consumed size. The reader load does the reads and returns the first error it meets. Its first
 * two fields, AssistantNo and AssistantStepNo, are read in the same order as in
 * AssistantAttrEffectConf.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class AssistantCostConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// All six fields stay at 0 until load fills them.
        /// </summary>
        public AssistantCostConf()
        {
        }


        public int AssistantNo;
        public int AssistantStepNo;
        public int CostPoint;
        public int LimitLevel;
        public int MoneyType;
        public int MoneyCount;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Leaves the fields as they are and only reports TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A size larger than the array, or a null or empty array, fails before any read.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Reflects the reader's used size even when ret is an error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION is read as CURRVERSION, which is 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            // AssistantNo and then AssistantStepNo open the record, in the same order as in
            // AssistantAttrEffectConf.
            ret = srcBuf.readInt32(ref AssistantNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref AssistantStepNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref CostPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref LimitLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            // MoneyType is read before MoneyCount. If either read fails, MoneyCount keeps its
            // earlier value.
            ret = srcBuf.readInt32(ref MoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref MoneyCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            return ret;
        }
    }
}
