/*
 * Converts one record, made of a zero-terminated role name of at most 47 bytes plus two 32-bit
 * item values, to and from TDR buffers, and prints it as text. pack and unpack use a
 * length-prefixed string: a 32-bit byte count that includes the terminator, then the name bytes,
 * then iItemID and iItemCnt. load instead reads the name as a fixed 48-byte field followed by the
 * two integers. The byte[] overloads check the array and call the buffer overloads.
 */
namespace net
{
	public class ClientKingTreasureFetchRec : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// Capacity of szRoleName, including the terminating zero byte.
		/// </summary>
		public static readonly uint LENGTH_szRoleName = 48;
		
		/// <summary>
		/// The constructor allocates 48 bytes. unpack may swap in an array sized exactly to an
		/// incoming length of up to 48, and load restores a 48-byte array if the current one is
		/// shorter.
		/// </summary>
		public byte[] szRoleName;
		public int iItemID;
		public int iItemCnt;
		
		public ClientKingTreasureFetchRec()
		{
			szRoleName = new byte[(int)LENGTH_szRoleName];
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, 
			                              ref int usedSize, uint cutVer )
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Saves the position of the length prefix and reserves four bytes for it, so the real
			// length can be written there after the string.
			int iBeginUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Start of the name bytes; the prefix value is measured from here.
			int iPackageSize = destBuf.getUsedSize();
			
			int iLen = 0;
			iLen = TdrTypeUtil.cstrlen(szRoleName);
			// Only up to 47 name bytes are accepted, which leaves room in the 48-byte capacity for
			// the zero written next.
			if (iLen >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szRoleName, iLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix counts the name bytes plus the terminator. For example, a 3-byte name
			// gives iCurBuf = 4, which is written into the four bytes reserved at iBeginUsedSize.
			int iCurBuf = destBuf.getUsedSize() - iPackageSize;
			
			iRet = destBuf.writeUInt32((uint)iCurBuf, iBeginUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size,
			                                ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The length prefix must fit in the remaining input, be at least 1 and be no more than
			// 48.
			uint iPackageSize = 0;
			iRet = srcBuf.readUInt32(ref iPackageSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (iPackageSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// If the prefix is larger than the current array, the array is reallocated to exactly
			// that length when it is within 48; otherwise the record is refused.
			if (iPackageSize > szRoleName.GetLength(0))
			{
				if (iPackageSize <= LENGTH_szRoleName)
				{
					szRoleName = new byte[(long)iPackageSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (iPackageSize < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szRoleName, (int)iPackageSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The last byte read must be zero, and cstrlen plus one must equal the prefix, which
			// rejects a zero inside the name. For example, prefix 4 with bytes 'a',0,'c',0 gives
			// cstrlen 1, and 2 ≠ 4, so the read fails.
			if (szRoleName[iPackageSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int iLen = TdrTypeUtil.cstrlen(szRoleName)+1;
			if (iPackageSize != iLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size,
			                              ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Fixed field: exactly 48 bytes are read. Unlike unpack, there is no terminator or
			// length check.
			int iCount0=48;
			if (szRoleName.GetLength(0) < iCount0)
			{
				szRoleName = new byte[(long)LENGTH_szRoleName];
			}
			
			iRet = srcBuf.readCString(ref szRoleName, iCount0);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemID);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemCnt);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the name with printString, then the two integers in decimal, stopping at the
			// first error.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if (0 == buffer.GetLength(0) || size>buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
	};
	
}
