/*
 * Decodes one record of two 32-bit integers followed by one unsigned byte from a TDR read buffer
 * into ItemID, ItemCnt and BindStatus. It follows the same path as the other record classes here:
 * validate the array, wrap it, read in fixed order, and report the used size.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class FamilyCupGoodsAwardConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
{
    public FamilyCupGoodsAwardConf ()
    {
    }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return RetErr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty or too-short input is rejected before any field is read.
            if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // Reports the reader's consumed size even if a read below failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType RetErr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // If ItemID fails to read, the method returns before ItemCnt and BindStatus are
            // touched.
            RetErr = srcBuf.readInt32(ref this.ItemID);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            RetErr = srcBuf.readInt32(ref this.ItemCnt);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            // BindStatus is the only single-byte field and comes last in the stream, so its value
            // is limited to 0 to 255.
            RetErr = srcBuf.readUInt8(ref this.BindStatus);
            if (RetErr != 0)
            {
                return RetErr;
            }
            
            return RetErr;
        }
        public int ItemID;
        public int ItemCnt;
        public byte BindStatus;
}
}
