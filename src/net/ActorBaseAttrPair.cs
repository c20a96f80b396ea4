/*
 * Serializes a tagged value whose active member is chosen by a numeric selector, with each
 * selector range mapped to one field: 0–24 a 48-byte C string, 25–499 int, 500–550 ulong, 551–700
 * uint, 801–850 tValue, 854–899 dValue, 900–1000 long, 1001–1100 byte and 1101–1200 short.
 * ActorBaseAttrPair reads or writes its short nType first and then passes it as the selector to
 * the matching ActorBaseAttrValue method, so the value holds no selector of its own. Each
 * operation has a byte[] or string overload that builds a TdrWriteBuf, TdrReadBuf or TdrVisualBuf
 * and delegates to the buffer overload. Every step stops at the first non-success TdrError code.
 * pack and unpack put a length prefix on the string, while load reads it as a fixed block.
 */
using System;
using System.Runtime.InteropServices;

namespace net
{
	/// <summary>
	/// [stValue/unknown]
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public class ActorBaseAttrValue
	{
		/// <summary>
		/// Both versions are 1, so the cutVer normalization in pack, unpack and load turns any
		/// input into 1. For example, 0 becomes 1 and 7 becomes 1, which means the BASEVERSION
		/// check that follows never rejects a normalized value.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// [sValue/string/zero-terminated]
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=48), CLSCompliant(false)]
		public byte[] sValue;
		/// <summary>
		/// Matches the SizeConst of sValue. unpack uses it as the largest length prefix it accepts,
		/// and load uses it as the size when it has to reallocate sValue.
		/// </summary>
		public static readonly uint LENGTH_sValue = 48;
		/// <summary>
		/// [iValue/int/]
		/// </summary>
		[CLSCompliant(false)]
		public int iValue;
		/// <summary>
		/// [ullValue/uint64/]
		/// </summary>
		[CLSCompliant(false)]
		public ulong ullValue;
		/// <summary>
		/// [uiValue/uint/]
		/// </summary>
		[CLSCompliant(false)]
		public uint uiValue;
		/// <summary>
		/// [tValue/TDATETIME/TdrDateTime]
		/// </summary>
		[CLSCompliant(false)]
		public ulong tValue;
		/// <summary>
		/// [dValue/TDATE/TdrDate]
		/// </summary>
		[CLSCompliant(false)]
		public uint dValue;
		/// <summary>
		/// [llValue/longlong/]
		/// </summary>
		[CLSCompliant(false)]
		public long llValue;
		/// <summary>
		/// [bValue/byte/]
		/// </summary>
		[CLSCompliant(false)]
		public byte bValue;
		/// <summary>
		/// [shValue/short/]
		/// </summary>
		[CLSCompliant(false)]
		public short shValue;

		/// <summary>
		/// Leaves sValue null. construct, unpack and load allocate it when needed, while pack and
		/// visualize return TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if a string selector finds it still
		/// null.
		/// </summary>
		public ActorBaseAttrValue()
		{
		}

		/// <summary>
		/// As shown, this returns null for every selector, so each caller that checks its result
		/// falls through to its own range dispatch.
		/// </summary>
		public tsf4g_csharp_interface select(long selector)
		{
			return null;
		}

		/// <summary>
		/// Resets only the field that the selector picks. The string case allocates 48 bytes only
		/// when sValue is null and keeps any existing contents. A selector that matches no range
		/// (negative, 701–800, 851–853 or above 1200) changes nothing and still returns
		/// TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface inter = select(selector);
			if(null != inter) return inter.construct();

			if (0 <= selector && selector <= 24)
			{
				if (null == this.sValue)
				{
					this.sValue = new byte[48];
				}

			}
			else if (25 <= selector && selector <= 499)
			{
				this.iValue = 0;
			}
			else if (500 <= selector && selector <= 550)
			{
				this.ullValue = 0;
			}
			else if (551 <= selector && selector <= 700)
			{
				this.uiValue = 0;
			}
			else if (801 <= selector && selector <= 850)
			{
				this.tValue = 0;
			}
			else if (854 <= selector && selector <= 899)
			{
				this.dValue = 0;
			}
			else if (900 <= selector && selector <= 1000)
			{
				this.llValue = 0;
			}
			else if (1001 <= selector && selector <= 1100)
			{
				this.bValue = 0;
			}
			else if (1101 <= selector && selector <= 1200)
			{
				this.shValue = 0;
			}

			return iRet;
		}

		/// <summary>
		/// Precondition: buffer must be non-null, because GetLength is called on it with no null
		/// check. On success, buffer is replaced with destBuf.getBeginPtr() and usedSize is set. On
		/// any error, neither of them is assigned.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(selector, ref destBuf, cutVer);
			{
				if (TdrError.ErrorType.TDR_NO_ERROR == errCode)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}

			return errCode;
		}

		/// <summary>
		/// Numeric members are written at a fixed width: int32 4 bytes, ulong 8, uint 4, tValue 8,
		/// dValue 4, long 8, byte 1 and short 2. A selector outside every range writes nothing and
		/// returns TDR_NO_ERROR, so the caller's type byte is followed by no payload.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// String layout: a 4-byte length count, then the characters, then one NUL byte. The
			// count covers the characters and the NUL but not itself.
			if (0 <= selector && selector <= 24)
			{
				if (null == this.sValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}

				// The 4-byte slot is reserved before the length is known and is back-patched at
				// iCountOffset after the string is written. iSizeValue marks where the string
				// bytes begin.
				int iCountOffset = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iSizeValue = destBuf.getUsedSize();

				int iStrLen = TdrTypeUtil.cstrlen(this.sValue);

				// At most 47 characters are allowed, so that together with the terminator the text
				// fits the 48-byte field that unpack accepts.
				if (iStrLen >= 48)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
   	
				iRet = destBuf.writeCString(this.sValue, iStrLen);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// Worked example: for "abc", cstrlen gives 3, 3 bytes plus the NUL are written,
				// iCountUsed is 4, and 4 is stored in the reserved slot. The total payload is 4 +
				// 4 = 8 bytes.
				int iCountUsed = destBuf.getUsedSize() - iSizeValue;
				iRet = destBuf.writeUInt32((uint)iCountUsed, iCountOffset);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (25 <= selector && selector <= 499)
			{
				iRet = destBuf.writeInt32(this.iValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (500 <= selector && selector <= 550)
			{
				iRet = destBuf.writeUInt64(this.ullValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (551 <= selector && selector <= 700)
			{
				iRet = destBuf.writeUInt32(this.uiValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (801 <= selector && selector <= 850)
			{
				iRet = destBuf.writeUInt64((ulong)(this.tValue));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (854 <= selector && selector <= 899)
			{
				iRet = destBuf.writeUInt32((uint)(this.dValue));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (900 <= selector && selector <= 1000)
			{
				iRet = destBuf.writeInt64(this.llValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1001 <= selector && selector <= 1100)
			{
				iRet = destBuf.writeUInt8(this.bValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1101 <= selector && selector <= 1200)
			{
				iRet = destBuf.writeInt16(this.shValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// usedSize is assigned even when unpacking fails, so it reports how far the reader got
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		/// <summary>
		/// Mirrors pack's per-selector layout and widths, so both sides must use the same selector
		/// for the bytes to line up.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 <= selector && selector <= 24)
			{
				if (null == this.sValue)
				{
					this.sValue = new byte[48];
				}

				// Reads the length prefix that pack back-patched. The prefix counts the string
				// bytes including the terminator.
				uint iSizeValue = 0;
				iRet = srcBuf.readUInt32(ref iSizeValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// Rejects a count larger than the bytes left in srcBuf before anything is copied.
				if ((int)iSizeValue > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// If the count exceeds the current array, the array is replaced by one of exactly
				// that many bytes, as long as the count is at most 48. A count above 48 is
				// rejected. When sValue was allocated here it already has 48 bytes, so
				// reallocation happens only if it was previously set to a shorter array.
				if ((int)iSizeValue > this.sValue.GetLength(0))
				{
					if ((int)iSizeValue <= LENGTH_sValue)
					{
						this.sValue = new byte[(int)iSizeValue];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}	

				}

				// A zero count is rejected because even an empty string carries its NUL byte.
				if (1 > iSizeValue)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref this.sValue, (int)iSizeValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The last counted byte must be NUL, and the C length plus one must equal the
				// count, so an embedded NUL is refused. For example, count 4 with "abc\0" passes,
				// while count 5 with "ab\0c\0" gives 2 + 1 = 3, which is not 5, and returns
				// TDR_ERR_STR_LEN_CONFLICT.
				if (0 != this.sValue[iSizeValue - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int iLengthValue = TdrTypeUtil.cstrlen(this.sValue) + 1;
				if (iSizeValue != (uint)(iLengthValue))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

			}
			else if (25 <= selector && selector <= 499)
			{
				iRet = srcBuf.readInt32(ref this.iValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (500 <= selector && selector <= 550)
			{
				iRet = srcBuf.readUInt64(ref this.ullValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (551 <= selector && selector <= 700)
			{
				iRet = srcBuf.readUInt32(ref this.uiValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (801 <= selector && selector <= 850)
			{
				iRet = srcBuf.readUInt64(ref this.tValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (854 <= selector && selector <= 899)
			{
				iRet = srcBuf.readUInt32(ref this.dValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (900 <= selector && selector <= 1000)
			{
				iRet = srcBuf.readInt64(ref this.llValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1001 <= selector && selector <= 1100)
			{
				iRet = srcBuf.readUInt8(ref this.bValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1101 <= selector && selector <= 1200)
			{
				iRet = srcBuf.readInt16(ref this.shValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// Same buffer checks as the unpack wrapper. usedSize is set whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, 
			uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		/// <summary>
		/// disableEndian is called before the version check, so srcBuf stays switched even when
		/// load returns early. Numeric members are read at the same widths as unpack.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface inter = select(selector);
			if(null != inter) return inter.load(ref srcBuf, cutVer);

			if (0 <= selector && selector <= 24)
			{
				if (null == this.sValue)
				{
					this.sValue = new byte[48];
				}

				// Unlike unpack, this reads a fixed 48-byte block with no length prefix and no
				// terminator check. If sValue is shorter than 48 bytes, it is first grown to
				// LENGTH_sValue.
				int iSizeValue = 48;

				if (this.sValue.GetLength(0) < iSizeValue)
				{
					this.sValue = new byte[LENGTH_sValue];
				}

				iRet = srcBuf.readCString(ref this.sValue, iSizeValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (25 <= selector && selector <= 499)
			{
				iRet = srcBuf.readInt32(ref this.iValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (500 <= selector && selector <= 550)
			{
				iRet = srcBuf.readUInt64(ref this.ullValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (551 <= selector && selector <= 700)
			{
				iRet = srcBuf.readUInt32(ref this.uiValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (801 <= selector && selector <= 850)
			{
				iRet = srcBuf.readUInt64(ref this.tValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (854 <= selector && selector <= 899)
			{
				iRet = srcBuf.readUInt32(ref this.dValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (900 <= selector && selector <= 1000)
			{
				iRet = srcBuf.readInt64(ref this.llValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1001 <= selector && selector <= 1100)
			{
				iRet = srcBuf.readUInt8(ref this.bValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1101 <= selector && selector <= 1200)
			{
				iRet = srcBuf.readInt16(ref this.shValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// buffer receives the text built so far even when visualize returns an error.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType errCode = visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return errCode;
		}

		/// <summary>
		/// Prints one labeled entry for the selected member. tValue and dValue go through the
		/// TdrDateTime and TdrDate printers, and the other numerics go through printVariable with
		/// "{0:d}". A selector that matches no range prints nothing.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, 
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface inter = select(selector);
			if(null != inter) return inter.visualize(ref destBuf, indent, separator);

			if (0 <= selector && selector <= 24)
			{
				if (null == this.sValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}

				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[sValue]", 
					this.sValue);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (25 <= selector && selector <= 499)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", 
					new Object[]{ this.iValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (500 <= selector && selector <= 550)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullValue]", "{0:d}", 
					new Object[]{ this.ullValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (551 <= selector && selector <= 700)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uiValue]", "{0:d}", 
					new Object[]{ this.uiValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (801 <= selector && selector <= 850)
			{
				iRet = TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tValue]", 
					(ulong)(this.tValue));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (854 <= selector && selector <= 899)
			{
				iRet = TdrBufUtil.printTdrDate(ref destBuf, indent, separator, "[dValue]", 
					(uint)(this.dValue));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (900 <= selector && selector <= 1000)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llValue]", "{0:d}", 
					new Object[]{ this.llValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1001 <= selector && selector <= 1100)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValue]", "{0:d}", 
					new Object[]{ this.bValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (1101 <= selector && selector <= 1200)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shValue]", "{0:d}", 
					new Object[]{ this.shValue});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

	}

	/// <summary>
	/// [ActorBaseAttrPair/struct/target]
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public class ActorBaseAttrPair: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so every cutVer passed to pack, unpack or load is normalized to 1
		/// before it is forwarded to stValue.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// [nType/short/]
		/// </summary>
		[CLSCompliant(false)]
		public short nType;
		/// <summary>
		/// [stValue/union/ActorBaseAttrValue]
		/// </summary>
		[CLSCompliant(false)]
		public ActorBaseAttrValue stValue;

		/// <summary>
		/// stValue must be non-null, because pack, unpack, load and visualize call it without a
		/// null check.
		/// </summary>
		public ActorBaseAttrPair()
		{
			this.stValue = new ActorBaseAttrValue();
		}

		/// <summary>
		/// Returns success without touching nType or stValue, and does not call stValue.construct.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Unlike the ActorBaseAttrValue wrappers, this one checks for a null buffer. buffer and
		/// usedSize are updated only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(ref destBuf, cutVer);
			{
				if (TdrError.ErrorType.TDR_NO_ERROR == errCode)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}

			return errCode;
		}

		/// <summary>
		/// Wire format: a 2-byte nType followed by the union member that nType selects. For
		/// example, nType 30 selects iValue and gives 2 + 4 = 6 bytes, while nType 5 with "abc"
		/// gives 2 + 4 + 4 = 10 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = destBuf.writeInt16(this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Because nType is a short, selectors only span -32768 to 32767. Negative types match
			// no range and write no payload.
			long selector = (long)(this.nType);
			iRet = this.stValue.pack(selector, ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		/// <summary>
		/// nType is assigned before the union is read, so a failure in stValue still leaves the new
		/// nType in place.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readInt16(ref this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			long selector = (long)(this.nType);
			iRet = this.stValue.unpack(selector, ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		/// <summary>
		/// Reads nType and the union in the load format. disableEndian is called before the version
		/// check and before stValue.load calls it again.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readInt16(ref this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			long selector = (long)(this.nType);
			iRet = this.stValue.load(selector, ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return errCode;
		}

		/// <summary>
		/// Prints nType, then a header entry for stValue, then the union. The union is printed one
		/// indent deeper unless indent is negative, in which case indent is passed through
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", 
				new Object[]{ this.nType});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			long selector = (long)(this.nType);
			if (0 > indent)
			{
				iRet = this.stValue.visualize(selector, ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stValue.visualize(selector, ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the buffer, then delegates to the TdrReadBuf overload, which always fails.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);

			return errCode;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
