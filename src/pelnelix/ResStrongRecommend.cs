/*
 * Decodes one record of thirty-one 32-bit integers from a TDR read buffer. The fields are iID, the
 * pair iMinLevel and iMaxLevel, then fourteen pairs, each a Value integer followed by a Desc
 * integer. The array overload validates and wraps the bytes, runs the reader overload and reports
 * consumed size. The reader overload clamps the cut version to 1, then reads every field in
 * declaration order and returns the first nonzero read result. Because each pair is read back to
 * back, the order of the read calls defines the record layout.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ResStrongRecommend : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public ResStrongRecommend ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does not reset any of the thirty-one fields and always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, yields
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any reading.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // With thirty-one sequential reads, a failure partway still sets usedSize to the
            // reader's position at that point.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above 1 becomes 1, so the BASEVERSION check that follows never
            // returns with these constants.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // iID is the first of thirty-one reads, and each later read runs only if every earlier
            // one returned no error.
            RetErr = srcBuf.readInt32(ref this.iID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // iMinLevel is read before iMaxLevel. This code does not check that min is at most
            // max, so a stored 50 and 40 are kept as read.
            RetErr = srcBuf.readInt32(ref this.iMinLevel);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iMaxLevel);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // From here on, fields come in Value-then-Desc pairs. Keeping each Desc read directly
            // after its Value read keeps the pairs aligned with the stream.
            RetErr = srcBuf.readInt32(ref this.iHeroPZValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHeroPZDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iHeroCLValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHeroCLDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // A failure in this pair, for example at szStoneXQDesc, leaves iID through
            // iStoneXQValue updated and every later field unchanged.
            RetErr = srcBuf.readInt32(ref this.iStoneXQValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szStoneXQDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iMingJianValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szMingJianDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iJLAttrValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szJLAttrDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iTianMingValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szTianMingDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // The Binshu pair is the last pair read before the five pairs whose names begin with
            // Horse.
            RetErr = srcBuf.readInt32(ref this.iBinshuValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szBinshuDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // The Horse pairs follow in this order: PZ, CL, Bare, LH, Skill.
            RetErr = srcBuf.readInt32(ref this.iHorsePZValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHorsePZDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iHorseCLValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHorseCLDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iHorseBareValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHorseBareDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iHorseLHValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHorseLHDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iHorseSkillValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szHorseSkillDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // The last two pairs use the names exactly as declared: iFjPZValue with szFJPZDesc,
            // and iFjJSValue with szFJSZDesc.
            RetErr = srcBuf.readInt32(ref this.iFjPZValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szFJPZDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iFjJSValue);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.szFJSZDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Returned only after all thirty-one fields have been overwritten from the stream.
            return RetErr;
        }
        /// <summary>
        /// Every field is a plain int, including the sz-prefixed ones, because each is filled by
        /// readInt32.
        /// </summary>
        public int iID;
        public int iMinLevel;
        public int iMaxLevel;
        public int iHeroPZValue;
        public int szHeroPZDesc;
        public int iHeroCLValue;
        public int szHeroCLDesc;
        public int iStoneXQValue;
        public int szStoneXQDesc;
        public int iMingJianValue;
        public int szMingJianDesc;
        public int iJLAttrValue;
        public int szJLAttrDesc;
        public int iTianMingValue;
        public int szTianMingDesc;
        public int iBinshuValue;
        public int szBinshuDesc;
        public int iHorsePZValue;
        public int szHorsePZDesc;
        public int iHorseCLValue;
        public int szHorseCLDesc;
        public int iHorseBareValue;
        public int szHorseBareDesc;
        public int iHorseLHValue;
        public int szHorseLHDesc;
        public int iHorseSkillValue;
        public int szHorseSkillDesc;
        public int iFjPZValue;
        public int szFJPZDesc;
        public int iFjJSValue;
        public int szFJSZDesc;
}
}
