/*
 * Carries a betting request that names one family and one money type, and moves it through TDR
 * buffers. pack and unpack write and read the two fields in order, with no counts or lengths. load
 * reads the same two fields with byte-order conversion turned off, and visualize prints each field
 * as decimal text. The byte[] overloads wrap the caller's array and delegate to the buffer
 * overloads.
 */
namespace  net
{
	public class CSReqFamilyCupSeasonBetting : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The field order here is the wire order: pack, unpack and load each handle ullFamilyGID
		/// first, then iMoneyType.
		/// </summary>
		public ulong ullFamilyGID;
		public int iMoneyType;
		
		/// <summary>
		/// Both fields are value types, so their default zeros need no setup here.
		/// </summary>
		public CSReqFamilyCupSeasonBetting()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated from the write buffer only on success.
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a cutVer of 0 or 3 is clamped to 1, which the following BASEVERSION check
			// accepts. The rest of the method does not read cutVer.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = destBuf.writeUInt64(ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// iMoneyType is written as it is; no range is checked here.
			iRet = destBuf.writeInt32(iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
			// usedSize is set whatever unpack returns.
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = srcBuf.readUInt64(ref ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// 关闭网络序转换
			srcBuf.disableEndian();
			 // load differs from unpack only in turning off byte-order conversion first; the
			 // fields read and the checks made are the same.
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = srcBuf.readUInt64(ref ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			return iRet;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			 TdrVisualBuf destBuf = new TdrVisualBuf();
			 TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			 buffer = destBuf.getVisualBuf();
			 return iRet;
		}
		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Both values print in decimal format.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iMoneyType]", "{0:d}", iMoneyType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) 
		{	
			// The bounds are checked before the array is wrapped, and the buffer overload then
			// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
		{	
			// This type gives no size info, whatever srcBuf holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
