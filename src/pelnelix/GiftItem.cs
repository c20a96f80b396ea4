/*
 * Reads one gift entry made of two 32-bit integers, 8 bytes in order. The byte-array load checks
 * and wraps the array; the buffer load clamps the version, where 0 or anything above 1 becomes 1,
 * then reads.
 */
using tsf4g_tdr_csharp;
namespace pelnelix
{
	public class GiftItem : tsf4g_csharp_interface
	{
		public int ItemID;
		public int ItemNum;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref ItemID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// If this read fails, ItemID has already been updated while ItemNum keeps its old
			// value.
			iRet = srcBuf.readInt32(ref ItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
}
