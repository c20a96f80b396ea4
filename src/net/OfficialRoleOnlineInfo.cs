/*
 * Holds a role name in a 48-byte string buffer plus a one-byte bOnline value, and converts them to
 * and from bytes. pack writes the name behind a four-byte length prefix that it fills in after the
 * string is written, followed by bOnline. unpack reads that prefix and checks it against the
 * available bytes and the terminator before reading bOnline. load has no prefix and reads a fixed
 * 48-byte name field and then the byte. The list classes call these overloads once per record.
 */
namespace net
{
	public class OfficialRoleOnlineInfo : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public OfficialRoleOnlineInfo ()
		{
			// Sized to LENGTH_szRoleName, which also caps the string length accepted by pack and
			// unpack.
			szRoleName = new byte[48]; 
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szRoleName; 
		public static readonly uint LENGTH_szRoleName = 48;
		public byte bOnline; 

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = pack(ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Records where the four-byte length slot starts, reserves it, and then records where
			// the string begins. This lets the length be written back once the string's size is
			// known.
			int iNetUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iHostUsedSize = destBuf.getUsedSize();
			
			// The name must end before the last byte: cstrlen may report at most 47, which leaves
			// room for the terminator written after it.
			int iCountSzRoleName = TdrTypeUtil.cstrlen(szRoleName);
			if (iCountSzRoleName >= LENGTH_szRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szRoleName, iCountSzRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The zero terminator is written explicitly rather than copied from szRoleName, so the
			// encoded string ends in a zero byte.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Writes the string size, terminator included, back into the slot at iNetUsedSize. For
			// a name that cstrlen reports as 3, the value is 3 + 1 = 4.
			uint iRealUsedSize = (uint)(destBuf.getUsedSize() - iHostUsedSize);
			iRet = destBuf.writeUInt32(iRealUsedSize, iNetUsedSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bOnline);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint iCountszRoleName = 0;
			iRet = srcBuf.readUInt32(ref iCountszRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The prefix is compared with the unread bytes before anything is allocated, so an
			// oversized prefix fails with TDR_ERR_SHORT_BUF_FOR_READ.
			if (iCountszRoleName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A prefix larger than the current array grows it, but only up to 48; for example, a
			// prefix of 60 returns TDR_ERR_STR_LEN_TOO_BIG.
			if (iCountszRoleName > szRoleName.GetLength(0))
			{
				if (iCountszRoleName <= LENGTH_szRoleName)
				{
					szRoleName = new byte[iCountszRoleName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A prefix of 0 is rejected, because even an empty name is encoded as one zero byte.
			if (1 > iCountszRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRoleName, (int)iCountszRoleName);            
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Ties the prefix to the data. The last byte read must be zero, and cstrlen plus one
			// must equal the prefix. So a prefix of 4 passes only when byte 3 is zero and cstrlen
			// returns 3.
			if (szRoleName[iCountszRoleName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
			int iRealUsedSizeszRoleName = TdrTypeUtil.cstrlen(szRoleName);
            iRealUsedSizeszRoleName += 1;
            if (iCountszRoleName != (uint)iRealUsedSizeszRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
			
			iRet = srcBuf.readUInt8(ref bOnline);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// With no length prefix, load always reads a 48-byte field, first growing szRoleName
			// to 48 if it is shorter, and it does not check the terminator.
			int iCountszRoleName = 48;
			if (szRoleName.GetLength(0) < iCountszRoleName)
			{
				szRoleName = new byte[LENGTH_szRoleName];
			}
			iRet = srcBuf.readCString(ref szRoleName, iCountszRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bOnline);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			return iRet;
		}

		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The whole szRoleName array is passed to printString, and bOnline is then printed as
			// a decimal number.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnline]", "{0:d}", bOnline);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
			// reading srcBuf.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
