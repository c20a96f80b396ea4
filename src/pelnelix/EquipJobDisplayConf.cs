/*
 * Decodes one record of ten 32-bit signed integers from a TDR read buffer into public fields, in a
 * fixed order. Callers with raw bytes use the array overload. It validates the array, builds a
 * TdrReadBuf from the array and size, runs the reader overload and then reports the consumed
 * length. Callers that already hold a reader can call the reader overload directly. A nonzero
 * result from any read ends decoding at once.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class EquipJobDisplayConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public EquipJobDisplayConf ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so values from a previous load survive.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or zero-length array, or when
            // size exceeds the array length. A size smaller than the array is accepted.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // Written even when decoding failed, so callers can see the reader's position at the
            // point of failure.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or any value above 1 is clamped to 1, which leaves the following
            // BASEVERSION check unable to fire.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The reads must stay in this order. Moving or inserting one would shift every later
            // field in the byte layout.
            RetErr = srcBuf.readInt32(ref this.iEquipJobID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // szEquipJobDesc is read with readInt32 like its neighbours, so it holds a 32-bit
            // integer, not text.
            RetErr = srcBuf.readInt32(ref this.szEquipJobDesc);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iWeaponID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iMaleClothID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iFemaleClothID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // The three skill ids come in index order 1, 2, 3. A failure at iSkillID2 leaves
            // iSkillID1 updated and iSkillID2 onward unchanged.
            RetErr = srcBuf.readInt32(ref this.iSkillID1);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iSkillID2);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iSkillID3);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iWeaponDescTextID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.iWeaponFeatureTextID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // Reached only when all ten integers have been read.
            return RetErr;
        }
        public int iEquipJobID;
        public int szEquipJobDesc;
        public int iWeaponID;
        public int iMaleClothID;
        public int iFemaleClothID;
        public int iSkillID1;
        public int iSkillID2;
        public int iSkillID3;
        public int iWeaponDescTextID;
        public int iWeaponFeatureTextID;
}
}
