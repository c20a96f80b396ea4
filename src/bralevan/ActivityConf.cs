/*
 * Reads one activity record from a binary buffer into public fields, in a fixed field order that
 * includes three nested AwardStarType records, three nested AwardValueType records and three int
 * award items. Callers use either load overload. The byte-array overload checks the buffer, wraps
 * it in a TdrReadBuf, delegates to the reader overload and then reports the consumed size. The
 * nested records are read from that same reader, so they advance one shared read position. The
 * constructor must run first, because load fills the arrays it allocates and never creates them.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class ActivityConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public ActivityConf()
        {
            // Each element is allocated here because load calls astAwardStar[i].load on all three
            // and never creates them. The same holds for astAwardValue below, and aiAwardItem is
            // filled in place by index.
            astAwardStar = new AwardStarType[3];
			for (int i = 0; i < 3; ++i)
			{
			    astAwardStar[i] = new AwardStarType();
			}
            astAwardValue = new AwardValueType[3];
			for (int i = 0; i < 3; ++i)
			{
			    astAwardValue[i] = new AwardValueType();
			}
            aiAwardItem = new int[3];
        }


        /// <summary>
        /// Declared in the same order that load reads them, but the read order in load, not this
        /// list, is what fixes the binary layout.
        /// </summary>
        public int iActivityID;
        public byte bActivityType;
        public int iTaskID;
        public int szActivityName;
        public int iShowLevel;
        public int szImageResourcesPath;
        public AwardStarType[] astAwardStar;
        public int szActivityGoal;
        public AwardValueType[] astAwardValue;
        public int[] aiAwardItem;
        public int iActivityDifficultyLevel;
        public int szActivityDesc;
        public int szPortraitResourcesPath;
        public int iFeatureValue;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Leaves every field as it is and only reports TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, so the reader is
            // never built over fewer bytes than size claims.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // usedSize takes whatever srcBuf.getUsedSize reports, whether ret is an error or not.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamps the requested version: 0 or anything above CURRVERSION becomes CURRVERSION,
            // so with CURRVERSION 1 a cutVer of 0 or 7 is read as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
            
            // Each read fills its field by ref and returns a code. The first code other than
            // TDR_NO_ERROR is returned at once, so fields read before the failure keep their new
            // values and later ones keep their old ones.
            ret = srcBuf.readInt32(ref iActivityID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readUInt8(ref bActivityType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iTaskID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szActivityName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iShowLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szImageResourcesPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			

            {
                for (int i = 0; i < 3; ++i)
                {
					// The nested record continues from the same srcBuf and gets the already
					// clamped cutVer. A failure in any of the three stops the whole load.
					ret = astAwardStar[i].load(ref srcBuf , cutVer );
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                        return ret;
                }
            }
            
            
            ret = srcBuf.readInt32(ref szActivityGoal);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			

            {
                for (int i = 0; i < 3; ++i)
                {
					ret = astAwardValue[i].load(ref srcBuf , cutVer );
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                        return ret;
                }
            }

			
			
            {
                for (int i = 0; i < 3; ++i)
                {
					// Reads straight into the array slot by ref, so aiAwardItem must hold at least
					// 3 elements, which the constructor provides.
					ret = srcBuf.readInt32(ref aiAwardItem[i]);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
						return ret;
                }

            }
			
            
            ret = srcBuf.readInt32(ref iActivityDifficultyLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szActivityDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref szPortraitResourcesPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            
            ret = srcBuf.readInt32(ref iFeatureValue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
			
            // Here ret is the code from the iFeatureValue read, which the check above has shown to
            // be TDR_NO_ERROR.
            return ret;
        }
    }
}
