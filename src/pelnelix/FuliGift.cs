/*
 * Reads a gift bundle: a 32-bit gift ID followed by eight GiftItem records, each parsed in turn
 * from the same TdrReadBuf with the same clamped version. A failure stops at that item and returns
 * its error.
 */
using tsf4g_tdr_csharp;
namespace pelnelix
{
	public class FuliGift : tsf4g_csharp_interface
	{
		public FuliGift()
		{
			// All eight slots are filled here because load calls into each element and never
			// creates one.
			GiftContent= new GiftItem[8];
			for( int i1 = 0; i1 < 8; ++i1) {
				GiftContent[i1] = new GiftItem();
			}
		}
		public int GiftID;
		public GiftItem[] GiftContent;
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
			
			iRet = srcBuf.readInt32(ref GiftID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is fixed at 8, so a record is 4 + 8 × 8 = 68 bytes; items after a failing
			// one keep their previous values.
			for( int i1 = 0; i1 < 8; ++i1 )
			{

				iRet = GiftContent[i1].load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

	
	}
}
