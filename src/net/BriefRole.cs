/*
 * Turns six fields into a binary form through TdrWriteBuf and TdrReadBuf and back, and renders
 * them as text through TdrVisualBuf. Each entry point that takes a byte array checks its
 * arguments, wraps the array in a buffer object and forwards to the overload that takes the
 * buffer. RankValueBody calls those buffer overloads directly to nest this record in its own
 * stream. pack and unpack handle the fields in declaration order, with a 32-bit length before the
 * name, while load reads the name as a fixed 48-byte block with no length. Every writer and reader
 * stops at the first error code and returns it.
 */
using System;

namespace net
{
	public class BriefRole : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public UInt64  ullRoleID;
		/// <summary>
		/// Holds the name bytes followed by a zero. The constructor's 48-byte array fits the
		/// longest name pack accepts: 47 bytes plus the terminator.
		/// </summary>
		public byte[] szRoleName; /* [ref: LENGTH_szRoleName] */
		public UInt32  dwIconID;
		public byte  bStartFromGC;
		public UInt32  dwSnsVipFlag;
		public UInt32  dwXinyueLevel;
		public BriefRole()
		{
			szRoleName = new byte[48];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// unpack checks incoming counts against this bound, and load reallocates to it. pack
		/// checks the literal 48 instead, so the two must change together.
		/// </summary>
		public static readonly uint LENGTH_szRoleName = 48;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array. usedSize and the
			// returned array are only set when packing succeeds.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Both versions are 1, so 0 or any value above 1 becomes 1, and the BASEVERSION check
			// below cannot fail with these constants.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Records where the 4-byte length goes and reserves that space, because the length is
			// only known after the string is written.
			int pos_szRoleName = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int UsedSize_szRoleName= destBuf.getUsedSize();
			int _szRoleName_len = TdrTypeUtil.cstrlen(szRoleName);
			// A length of 48 or more is refused, so that the bytes plus the zero written below fit
			// the 48-byte field unpack allows.
			if (_szRoleName_len >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szRoleName,_szRoleName_len);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The count covers every byte written since the slot: the string bytes and the
			// trailing zero. A 3-byte name gives 4. The count is then written back at the reserved
			// position.
			UInt32 szRoleName_count = (UInt32)(destBuf.getUsedSize() - UsedSize_szRoleName);
			ret = destBuf.writeUInt32(szRoleName_count,pos_szRoleName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwIconID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bStartFromGC);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwSnsVipFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwXinyueLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			UInt32 szRoleName_count = 0;
			ret = srcBuf.readUInt32(ref szRoleName_count);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The count must fit in the remaining input and be at most LENGTH_szRoleName. A count
			// larger than the current array replaces the array with one of exactly count bytes.
			if (szRoleName_count > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (szRoleName_count > szRoleName.GetLength(0))
			{
				if (szRoleName_count <= LENGTH_szRoleName)
				{
					szRoleName = new byte[szRoleName_count];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A count of 0 is refused, because even an empty name carries its terminating zero.
			if (1 > szRoleName_count)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szRoleName, (int)szRoleName_count);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last byte read must be zero, and cstrlen plus one must equal the count, so a
			// count of 4 passes only when cstrlen reports 3.
			if (0 != szRoleName[szRoleName_count-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			Int32 szRoleName_len = TdrTypeUtil.cstrlen(szRoleName) + 1;
			if (szRoleName_count != szRoleName_len) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			ret = srcBuf.readUInt32(ref dwIconID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bStartFromGC);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwSnsVipFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwXinyueLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before any field is read. load then
			// expects the name as a fixed 48-byte block with no length word.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A name array shorter than 48 bytes is replaced so that the fixed 48-byte read fits;
			// a longer one is kept.
			int szRoleName_len = 48;
			if (szRoleName.GetLength(0) < szRoleName_len)
			{
				szRoleName = new byte[LENGTH_szRoleName];
			}
			ret = srcBuf.readCString(ref szRoleName, (int)szRoleName_len);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwIconID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bStartFromGC);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwSnsVipFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwXinyueLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed under its bracketed name. bStartFromGC uses the hex pattern,
			// so 10 shows as 0x0a, and the name goes through printString instead of a format.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIconID]", "{0:d}", dwIconID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartFromGC]", "0x{0:x2}", bStartFromGC);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSnsVipFlag]", "{0:d}", dwSnsVipFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwXinyueLevel]", "{0:d}", dwXinyueLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so the byte-array overload
		/// reports that code whenever its argument check passes.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
