/*
 * Serializes one family entry of a season betting list to TDR buffers, reads it back, and prints
 * it as text. pack and unpack use a variable layout: the name carries a length prefix, and only
 * the first iMoneyTypeCount money entries are written or read, each through its own pack or
 * unpack. load reads a fixed layout with byte-order conversion turned off, taking the full 48-byte
 * name field and both money slots. The byte[] overloads wrap the caller's array in a buffer object
 * and delegate to the buffer overloads, which hold the field order.
 */
using System;


namespace  net
{
	public class CSFamilyCupSeasonBettingFamily : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullFamilyGID;
		public int iWorldID;
		public byte bCountryID;
		/// <summary>
		/// Holds a zero-terminated name. pack requires the length before the first zero to be below
		/// LENGTH_szFamilyName.
		/// </summary>
		public byte[] szFamilyName;
		/// <summary>
		/// Count of valid entries in astMoneyInfo. pack, unpack and visualize accept 0 to 2 and
		/// return an error for any other value.
		/// </summary>
		public int iMoneyTypeCount;
		public net.CSFamilyCupSeasonBettingMoneyInfo[] astMoneyInfo=null;
		
		public CSFamilyCupSeasonBettingFamily()
		{
			// Both arrays are created here at full size so that unpack and load can read into
			// existing objects instead of allocating on every call.
			szFamilyName = new byte[48];
			astMoneyInfo = new net.CSFamilyCupSeasonBettingMoneyInfo[2];
			for ( int i = 0; i < 2; i++ )
			{
				astMoneyInfo[i] = new net.CSFamilyCupSeasonBettingMoneyInfo();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szFamilyName = 48;
		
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
				// buffer and usedSize are copied back from the write buffer only when packing
				// succeeds.
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a cutVer of 0 or 5 is clamped to 1. With BASEVERSION also 1, the next check
			// passes, and the clamped value is passed to each nested pack.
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

			iRet = destBuf.writeInt32(iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = destBuf.writeUInt8(bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The name's length is not known until its bytes are written. Its position is saved
			// and 4 bytes are reserved here, then filled in afterwards.
			Int32 hostszFamilyNameSizeInfoPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			int iBeginPos = destBuf.getUsedSize();

			int hostSourceLen = TdrTypeUtil.cstrlen(szFamilyName);
			// The limit leaves room for the terminator: a 47-byte name passes, and a name of 48 or
			// more bytes fails.
			if((uint)(hostSourceLen) >= LENGTH_szFamilyName)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szFamilyName, hostSourceLen);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The terminator is written separately, so the recorded size includes it.
			iRet = destBuf.writeUInt8(0);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// Example: the name abc gives 3 bytes plus the zero, so 4 is written back into the
			// reserved slot.
			int iSizeInfoLength = destBuf.getUsedSize() - iBeginPos;

			iRet = destBuf.writeUInt32((uint)iSizeInfoLength, hostszFamilyNameSizeInfoPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = destBuf.writeInt32(iMoneyTypeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The count is written before it is range-checked, so when these checks fail, destBuf
			// already holds the count.
			if (0 > iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (2 < iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// astMoneyInfo is public and may have been replaced by a shorter array. pack does not
			// grow it; it returns an error instead.
			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
			}
			// Only the first iMoneyTypeCount entries are written, so the packed size changes with
			// the count.
			for( int i = 0; i < iMoneyTypeCount; i++)
			{
				iRet = astMoneyInfo[i].pack(ref destBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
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

			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readUInt8(ref bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			UInt32 hostszFamilyNameSizeInfo= 0 ;
			iRet = srcBuf.readUInt32(ref hostszFamilyNameSizeInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The length prefix is checked against the bytes left before anything is allocated or
			// copied.
			if (hostszFamilyNameSizeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array is only grown, never shrunk, and never beyond 48 bytes. A prefix above 48
			// is refused.
			if(hostszFamilyNameSizeInfo > szFamilyName.GetLength(0))
			{
			    if(hostszFamilyNameSizeInfo <= LENGTH_szFamilyName)
			    {
				    szFamilyName = new byte[hostszFamilyNameSizeInfo];
	            }
			    else
			    {
				     return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			    }
			}
			// The size includes the terminator, so 0 cannot be valid, and 1 means an empty name.
			if(1 >  hostszFamilyNameSizeInfo)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
			
			iRet = srcBuf.readCString(ref szFamilyName, (int)hostszFamilyNameSizeInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			
			// Two checks tie the prefix to the content: the last byte read must be zero, and it
			// must also be the first zero. Example: prefix 4 with bytes a b c 0 passes, because
			// cstrlen gives 3 and 3 plus 1 is 4. Bytes a b 0 0 fail, because 2 plus 1 is 3.
			if (szFamilyName[hostszFamilyNameSizeInfo-1] != 0)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			else
			{
			    int pszStrlen = TdrTypeUtil.cstrlen(szFamilyName) + 1;
			    if((uint)(pszStrlen) !=    hostszFamilyNameSizeInfo)
			    {
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
			    }

			}

			iRet = srcBuf.readInt32(ref iMoneyTypeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			if (0 > iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (2 < iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Existing entries are reused, and a new array is built only when the current one is
			// too short. Entries past the count keep whatever they held before.
			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
				astMoneyInfo=new net.CSFamilyCupSeasonBettingMoneyInfo[iMoneyTypeCount];
				for (int j = 0; j < iMoneyTypeCount; j++ )
				{
					astMoneyInfo[j] = new net.CSFamilyCupSeasonBettingMoneyInfo();
				}
			}
			for( int i = 0; i < iMoneyTypeCount; i++)
			{
				iRet = astMoneyInfo[i].unpack(ref srcBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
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

			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readUInt8(ref bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// Unlike unpack, load checks no lengths here. The name is read as a whole 48-byte
			// field with no length prefix.
			int pszszFamilyNameLen=48;
			if(szFamilyName.GetLength(0) < pszszFamilyNameLen)
			{
				szFamilyName = new byte[LENGTH_szFamilyName];
			}

			iRet = srcBuf.readCString(ref szFamilyName,pszszFamilyNameLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			iRet = srcBuf.readInt32(ref iMoneyTypeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}
			// iMoneyTypeCount is read but does not limit the loop: both money slots are loaded
			// whatever the count is.
			if (astMoneyInfo.Length < 2)
			{
				astMoneyInfo = new net.CSFamilyCupSeasonBettingMoneyInfo[2];
				for (int j = 0; j < 2; j++ )
				{
					astMoneyInfo[j] = new net.CSFamilyCupSeasonBettingMoneyInfo();
				}
			}
			for( int i = 0; i < 2; i++)
			{
				iRet = astMoneyInfo[i].load(ref srcBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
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

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iWorldID]", "{0:d}", iWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			// bCountryID prints as two hex digits; for example, 10 becomes 0x0a.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[bCountryID]", "0x{0:x2}", bCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printString( ref destBuf, indent, separator,
				 "[szFamilyName]", szFamilyName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iMoneyTypeCount]", "{0:d}", iMoneyTypeCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			// The count is printed first and validated afterwards, so an out-of-range count
			// appears in the text before the error is returned.
			if (0 > iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (2 < iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iMoneyTypeCount; i++) 
			{
			    // Null entries within the count are skipped without an error.
			    if (null != astMoneyInfo[i])
				{
				    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[astMoneyInfo]", i, true);
				    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    }

				    // A negative indent is passed to nested entries unchanged; otherwise each
				    // level adds one, so indent 0 prints entries at indent 1.
				    if (0 > indent)
				    {
				        iRet = astMoneyInfo[i].visualize(ref destBuf, indent, separator);
				    }
				    else
				    {
				        iRet = astMoneyInfo[i].visualize(ref destBuf, indent + 1, separator);
				    }
				    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    }
				}
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) 
		{	
			// The wrapper checks the buffer bounds before building a read buffer.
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
			// This type gives no size info: the call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// whatever srcBuf holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
