/*
 * Serializes one official's record: a one-byte ID, a 64-bit role ID, a role-name C string, a
 * 32-bit time and a family-name C string, in that order. pack writes each string as a 4-byte
 * length, then the string bytes and a terminating zero, and fills in the length only after the
 * string is written. unpack reads that length, checks it against the remaining input and the
 * 48-byte limit, and verifies that the terminator sits exactly at the end. load instead reads each
 * name as a fixed 48-byte field with no length prefix. The byte-array overloads wrap the array and
 * delegate, and every step returns the first error it meets.
 */
using System;

namespace net
{
	// CountryOfficialInfo
	public class CountryOfficialInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both name arrays start at LENGTH_szRoleName and LENGTH_szFamilyName bytes, the size load
		/// reads and the upper bound unpack accepts.
		/// </summary>
		public CountryOfficialInfo()
		{
			szRoleName = new byte[48];
			szFamilyName = new byte[48];
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// On success the array and usedSize are replaced with the writer's state. On failure
		/// neither is touched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8( bOfficialID );
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt64( ullRoleID );
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        // The length is not known until the string is written, so 4 bytes are reserved here
	        // and the count is written back at iRoleNameHostPos afterwards.
	        int iRoleNameHostPos = destBuf.getUsedSize();
	        iRet = destBuf.reserve(4);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        int iRoleNameBeginPos = destBuf.getUsedSize();

			// A length of 48 or more leaves no room for the terminator within the 48-byte limit
			// and is rejected before anything is written.
			int iRoleNameStrLen = TdrTypeUtil.cstrlen( szRoleName );
			if( iRoleNameStrLen>=48 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}

			iRet = destBuf.writeCString(szRoleName, iRoleNameStrLen);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminating zero is written explicitly and is counted in the length prefix.
			iRet = destBuf.writeUInt8(0);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        // Count is the number of bytes written since the reserved slot. For example, a 3-byte
	        // name gives 3 + 1 = 4, and 4 goes into the prefix.
	        Int32 iRoleNameCount = destBuf.getUsedSize() - iRoleNameBeginPos;
	        iRet = destBuf.writeUInt32((UInt32)iRoleNameCount, iRoleNameHostPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32( dwOfficialTime );
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        // The family name uses the same reserve, write, terminate and back-fill sequence as
	        // the role name.
	        int iFamilyNameHostPos = destBuf.getUsedSize();
	        iRet = destBuf.reserve(4);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        int iFamilyNameBeginPos = destBuf.getUsedSize();

			int iFamilyNameStrLen = TdrTypeUtil.cstrlen( szFamilyName );
			if( iFamilyNameStrLen>=48 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}

			iRet = destBuf.writeCString(szFamilyName, iFamilyNameStrLen);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        Int32 iFamilyNameCount = destBuf.getUsedSize() - iFamilyNameBeginPos;
	        iRet = destBuf.writeUInt32((UInt32)iFamilyNameCount, iFamilyNameHostPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// usedSize is set even when decoding fails.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        // The prefix counts the string bytes plus the terminator, as pack wrote it.
	        UInt32 iRoleNameCount = (UInt32)0;
			iRet = srcBuf.readUInt32(ref iRoleNameCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

			// A prefix larger than the unread input is refused before any allocation or copy.
			if( (int)iRoleNameCount > srcBuf.getLeftSize()) 
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			}
			// A count above the current array length is allowed only up to 48, and only then is a
			// new array of exactly that count allocated. A larger existing array is kept.
			if( (int)iRoleNameCount > szRoleName.GetLength(0) ) 
			{
				if( (int)iRoleNameCount <= LENGTH_szRoleName ) 
				{
					szRoleName = new byte[(int)iRoleNameCount];
				}
				else 
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A count of 0 is refused because even an empty string needs its terminator byte.
			if( 1 > iRoleNameCount )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			int iRoleNameStrLen = 0;
			iRet = srcBuf.readCString(ref szRoleName, (int)iRoleNameCount);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte covered by the count must be the terminator.
			if( 0 != szRoleName[iRoleNameCount - 1] )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

		    // The first zero must also be that last byte. For example, count 4 with bytes a, 0, b,
		    // 0 gives cstrlen 1, so 1 + 1 = 2 differs from 4 and decoding fails.
		    iRoleNameStrLen = TdrTypeUtil.cstrlen( szRoleName ) + 1;
		    if( iRoleNameCount != iRoleNameStrLen )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }

			iRet = srcBuf.readUInt32(ref dwOfficialTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	        // The family name goes through the same prefix, bound, terminator and length-match
	        // checks as the role name.
	        UInt32 iFamilyNameCount = (UInt32)0;
			iRet = srcBuf.readUInt32(ref iFamilyNameCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

			if( (int)iFamilyNameCount > srcBuf.getLeftSize()) 
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			}
			if( (int)iFamilyNameCount > szFamilyName.GetLength(0) ) 
			{
				if( (int)iFamilyNameCount <= LENGTH_szFamilyName ) 
				{
					szFamilyName = new byte[(int)iFamilyNameCount];
				}
				else 
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if( 1 > iFamilyNameCount )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			int iFamilyNameStrLen = 0;
			iRet = srcBuf.readCString(ref szFamilyName, (int)iFamilyNameCount);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if( 0 != szFamilyName[iFamilyNameCount - 1] )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

		    iFamilyNameStrLen = TdrTypeUtil.cstrlen( szFamilyName ) + 1;
		    if( iFamilyNameCount != iFamilyNameStrLen )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        /// <summary>
        /// Reads the fixed-layout form: no length prefixes and no terminator checks, with each name
        /// taking exactly 48 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The name field is always 48 bytes whatever its content. An array shorter than that
			// is replaced with a 48-byte one so the whole field fits.
			int iRoleNameSize = 48;
			if( szRoleName.GetLength(0) < iRoleNameSize ) 
			{
				szRoleName = new byte[LENGTH_szRoleName];
			}
			iRet = srcBuf.readCString(ref szRoleName, iRoleNameSize);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwOfficialTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The family name is likewise read as a full 48-byte field.
			int iFamilyNameSize = 48;
			if( szFamilyName.GetLength(0) < iFamilyNameSize ) 
			{
				szFamilyName = new byte[LENGTH_szFamilyName];
			}
			iRet = srcBuf.readCString(ref szFamilyName, iFamilyNameSize);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Fields print in serialization order: bOfficialID as two hex digits, the role ID and time
		/// in decimal, and both names through printString.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfficialID]", "0x{0:x2}", bOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOfficialTime]", "{0:d}", dwOfficialTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}
		/// <summary>
		/// The inner overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never
		/// set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;        
		}
		/// <summary>
		/// These 48-byte limits are the largest array unpack will allocate and the field size load
		/// reads.
		/// </summary>
		public static readonly UInt32 LENGTH_szRoleName = 48;
		public static readonly UInt32 LENGTH_szFamilyName = 48;
		public byte bOfficialID;
		public UInt64 ullRoleID;
		/// <summary>
		/// Holds zero-terminated bytes. pack sends only the bytes before the terminator, plus one
		/// zero.
		/// </summary>
		public byte[] szRoleName;
		/// <summary>
		/// Written and read as a plain 32-bit value between the two names.
		/// </summary>
		public UInt32 dwOfficialTime;
		public byte[] szFamilyName;
	}
}
