/*
 * Holds one value of a tagged union. A selector passed in from outside picks the active member: 0
 * is a 64-bit unsigned value, 1 is a NUL-terminated byte string of at most 72 bytes, 2 is a byte,
 * 3 is a nested BriefRoleDB, 4 is a signed 32-bit value and 5 is an unsigned 32-bit value. The
 * union never stores its own selector, so construct, pack, unpack, load and visualize must each be
 * given the selector the owning record keeps beside the body. For selector 3, pack and unpack call
 * brValue directly, and the other methods reach it through select. Scalar and string members are
 * handled inline. A selector outside 0-5 reads, writes and prints nothing, and the call still
 * returns no error.
 */
using System;
namespace net {
public class RankValueBodyDB {
	public ulong ullValue;
	public byte[] szValue;
	public byte bValue;
	public BriefRoleDB brValue;
	public int iValue;
	public uint dwValue;
	/// <summary>
	/// Each cut version a caller passes in is clamped into BASEVERSION..CURRVERSION: 0 or anything
	/// above 4 becomes 4, and anything below 1 fails with TDR_ERR_CUTVER_TOO_SMALL.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 4;
	/// <summary>
	/// Member 5 exists only from version 4 on. At a lower cut version it is neither written nor
	/// read, and both readers set dwValue to 0 instead.
	/// </summary>
	public static readonly uint VERSION_dwValue = 4;
	/// <summary>
	/// Capacity of szValue in bytes, terminator included, so the longest string pack accepts is 71
	/// characters.
	/// </summary>
	public static readonly uint LENGTH_szValue = 72;
	
	/// <summary>
	/// Returns the nested member for selector 3, creating it on first use so callers can hand work
	/// to it without a null check. Every other selector gives null, which tells the caller to
	/// handle the member inline.
	/// </summary>
	public tsf4g_csharp_interface select(long selector) {
		if(selector == 3)
		{
			if (null == brValue)
				brValue = new BriefRoleDB();
			return brValue;
		}
		else
			return null;	
	}

	/// <summary>
	/// Resets only the member chosen by selector. Scalars go to zero, and selector 3 is handed to
	/// BriefRoleDB.construct. szValue is allocated at 72 bytes if missing, but an existing array is
	/// kept with its contents.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface cs_union = select(selector);
		if(cs_union != null)
			return cs_union.construct();
		
		if(selector == 0)
			ullValue = 0;
		else if(selector == 1)
		{
			if (szValue == null)
				szValue = new byte[72];
		}
		else if(selector == 2)
			bValue = 0;
		else if(selector == 4)
			iValue = 0;
		else if(selector == 5)
			dwValue = 0;
		return iRet;
		
	}

	/// <summary>
	/// An empty buffer, or a size larger than the buffer, is rejected before wrapping. buffer and
	/// usedSize are updated only on success, so after a failure usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// For example, cutVer 0 or 7 both become 4, so dwValue is written; cutVer 3 stays 3, so
		// member 5 writes nothing.
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(selector == 0)
		{
			iRet = destBuf.writeUInt64(ullValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 1)
		{
			// A null string is an error here, not an empty string.
			if (null == szValue)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			//save the pos of buffer
			int lengthInfoPos_szValue = destBuf.getUsedSize();
			//reserve the space for lengthinfo
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The layout is a 4-byte length, then the characters, then one 0 byte. The length
			// counts only the bytes after the prefix, measured from this position. The slot is
			// reserved first and filled in at the end because the size is known only after
			// writing.
			int iBeginPosInfo_szValue = destBuf.getUsedSize();

			//pack the string value
			int strLen = TdrTypeUtil.cstrlen(szValue);
			// A string of 72 or more characters would leave no room for the terminator inside the
			// 72-byte capacity.
			if (strLen >= 72)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szValue, strLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szValue_USE_SIZE = destBuf.getUsedSize() - iBeginPosInfo_szValue;
			// Example: "abc" writes 3 bytes plus the 0, so 4 is written back into the reserved
			// slot, for 8 bytes in total.
			iRet = destBuf.writeUInt32((System.UInt32)szValue_USE_SIZE, lengthInfoPos_szValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 2)
		{
			iRet = destBuf.writeUInt8(bValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 3)
		{
			if (null == brValue)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The nested record packs itself into the same buffer with the already clamped cut
			// version.
			iRet = brValue.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 4)
		{
			iRet = destBuf.writeInt32(iValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 5 )
		{
			if(VERSION_dwValue <= cutVer)
			{
				iRet = destBuf.writeUInt32(dwValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
		return iRet;
	}

	/// <summary>
	/// Unlike pack, this sets usedSize even when reading fails, showing how far the reader got.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(selector == 0)
		{
			iRet = srcBuf.readUInt64(ref ullValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 1)
		{
			if (szValue == null)
			{
				szValue = new byte[72];
			}
			uint szValue_USE_SIZE = 0;
			iRet = srcBuf.readUInt32(ref szValue_USE_SIZE);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The declared length is checked against the bytes still left before any array is
			// touched, so a damaged prefix cannot make the read run past the end.
			if (szValue_USE_SIZE > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// An array shorter than the declared length is replaced by one of exactly that size,
			// up to the 72-byte limit. A longer array is reused, so bytes past the new string keep
			// their old contents.
			if (szValue_USE_SIZE > szValue.GetLength(0)) 
			{
				if ( szValue_USE_SIZE <= LENGTH_szValue)
				{
					szValue = new byte[szValue_USE_SIZE];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero length is rejected because even an empty string carries its terminator.
			if (1 > szValue_USE_SIZE) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szValue, (int)szValue_USE_SIZE);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Two checks follow: the last byte read must be 0, and the first 0 must be that last
			// byte. For example, length 4 with bytes a,b,c,0 passes because cstrlen gives 3 and 3
			// + 1 = 4. Bytes a,0,c,0 fail because cstrlen gives 1.
			if (szValue[szValue_USE_SIZE - 1] != 0) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen = TdrTypeUtil.cstrlen(szValue) + 1;
			if (szValue_USE_SIZE != iStrLen) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}
		else if(selector == 2)
		{
			iRet = srcBuf.readUInt8(ref bValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 3)
		{
			if (null == brValue)
			{
				// Created on demand, so a body whose selector has just become 3 still has an
				// object to read into.
				brValue = new BriefRoleDB();
			}
			iRet = brValue.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 4)
		{
			iRet = srcBuf.readInt32(ref iValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 5 )
		{
			// Below cut version 4 nothing is read, and dwValue is cleared so an earlier value does
			// not survive.
			if(VERSION_dwValue <= cutVer)
			{
				iRet = srcBuf.readUInt32(ref dwValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else 
				dwValue = 0;
		}
		return iRet;
	}

	
	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load reads a fixed-width layout, unlike unpack. disableEndian is called on the reader
		// first, which unpack never does, and strings carry no length prefix.
		srcBuf.disableEndian();
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Selector 3 is handed to BriefRoleDB.load. Every other selector falls through to the
		// reads below.
		tsf4g_csharp_interface cs_union = select(selector);
		if(cs_union != null)
			return cs_union.load(ref srcBuf, cutVer);
		
		if(selector == 0)
		{
			iRet = srcBuf.readUInt64(ref ullValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 1)
		{
			if (szValue == null)
			{
				szValue = new byte[72];
			}
			// The string always takes all 72 bytes in this layout, whatever its text length, and
			// no terminator or length check follows. An array shorter than 72 is replaced first so
			// the read fits.
			int iStrLen = 72;
			if (szValue.GetLength(0) < iStrLen)
			{
				szValue = new byte[LENGTH_szValue];
			}
			iRet = srcBuf.readCString(ref szValue, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 2)
		{
			iRet = srcBuf.readUInt8(ref bValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 4)
		{
			iRet = srcBuf.readInt32(ref iValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(selector == 5 )
		{
			if(VERSION_dwValue <= cutVer)
			{
				iRet = srcBuf.readUInt32(ref dwValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else 
				dwValue = 0;
		}
		return iRet;
	}

	public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints only the selected member. The byte is shown as two hex digits and the other numbers
	/// in decimal, the nested record prints itself, and a null string is an error.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		tsf4g_csharp_interface cs_visual_union = select( selector);
		if(cs_visual_union != null)
		{
			return cs_visual_union.visualize(ref destBuf, indent, separator);
		}

		if( selector == 0)
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullValue]", "{0:d}", ullValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		else if( selector == 1)
		{
			if (null == szValue) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValue]", szValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		else if( selector == 2)
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValue]", "0x{0:x2}" ,bValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		else if( selector == 4)
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", iValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		else if( selector == 5)
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwValue]", "{0:d}", dwValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		return iRet;
	}

}
}
