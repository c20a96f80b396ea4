/*
 * Holds one value out of six kinds without storing which kind it holds. Every method takes an
 * Int64 selector from the caller and acts only on the member it picks: 0 to 5 map to ullValue,
 * szValue, bValue, brValue, iValue and dwValue. For selector 3, brValue is created on demand and
 * the work is delegated to BriefRole. Nothing in the bytes records the selector, so a reader must
 * pass the one the writer used. A selector outside 0 to 5 reads, writes and prints nothing, and
 * returns TDR_NO_ERROR.
 */
using System;

namespace net
{
	public class RankValueBody
	{
		public UInt64 ullValue;
		/// <summary>
		/// Stays null until a selector-1 call allocates it. Its 72 bytes fit the longest string
		/// pack accepts: 71 bytes plus the zero.
		/// </summary>
		public byte[] szValue; /* [ref: LENGTH_szValue] */
		public byte bValue;
		/// <summary>
		/// Stays null until select(3) or unpack with selector 3 creates it. pack with selector 3
		/// fails while it is still null.
		/// </summary>
		public BriefRole brValue;
		public Int32 iValue;
		public UInt32 dwValue;
		/// <summary>
		/// Allocates nothing, unlike BriefRole, so szValue and brValue start null.
		/// </summary>
		public RankValueBody()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szValue = 72;
		/// <summary>
		/// Only selector 3 maps to a member with its own pack, load and visualize methods. This
		/// call creates brValue if needed, so the reference returned for 3 is never null.
		/// </summary>
		public tsf4g_csharp_interface select(Int64 selector)
		{
			if (3L == selector)
			{
				if (null == brValue)
				{
					brValue = new BriefRole();
				}
				return brValue;
			}
			return null;
		}
		/// <summary>
		/// Delegates to BriefRole.construct for 3. Otherwise it zeroes the chosen number; for 1 it
		/// allocates szValue only when it is null and leaves existing bytes as they are.
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface selectValue = select(selector);
			if (null != selectValue)
			{
				return selectValue.construct();
			}
			if (0 == selector)
			{
				ullValue = 0;
			}
			else if (1 == selector)
			{
				if (null == szValue)
				{
					szValue = new byte[72];
				}
			}
			else if (2 == selector)
			{
				bValue = 0;
			}
			else if (4 == selector)
			{
				iValue = 0;
			}
			else if (5 == selector)
			{
				dwValue = 0;
			}

			return ret;
		}
		/// <summary>
		/// Rejects an empty array, or a size past its end, before wrapping it. usedSize and the
		/// returned array are only set on success.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Both versions are 1, so cutVer always ends as 1 here and is passed on as 1 to
			// brValue.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == selector)
			{
				ret = destBuf.writeUInt64(ullValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				if (null == szValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				
				// Uses the same length-prefixed layout as BriefRole's name: a reserved 4-byte
				// slot, the bytes, a zero, then the count written back into the slot. So 71 bytes
				// gives a count of 72, and a string of 72 or more is refused.
				int pos_szValue = destBuf.getUsedSize();
				ret = destBuf.reserve(sizeof(UInt32));
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				int UsedSize_szValue= destBuf.getUsedSize();
				int _szValue_len = TdrTypeUtil.cstrlen(szValue);
				if (_szValue_len >= 72)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szValue,_szValue_len);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				ret = destBuf.writeUInt8(0);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				UInt32 szValue_count = (UInt32)(destBuf.getUsedSize() - UsedSize_szValue);
				ret = destBuf.writeUInt32(szValue_count,pos_szValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				ret = destBuf.writeUInt8(bValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == brValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// BriefRole's fields follow inline, with no tag or length of their own.
				ret = brValue.pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				ret = destBuf.writeInt32(iValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				ret = destBuf.writeUInt32(dwValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
		public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
			// usedSize is set whether or not the read succeeds.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == selector)
			{
				ret = srcBuf.readUInt64(ref ullValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				if (null == szValue)
				{
					szValue = new byte[72];
				}
				
				UInt32 szValue_count = 0;
				ret = srcBuf.readUInt32(ref szValue_count);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				// The count must fit in the remaining input and be at most 72. An array shorter
				// than the count is replaced by one of exactly count bytes.
				if (szValue_count > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if (szValue_count > szValue.GetLength(0))
				{
					if (szValue_count <= LENGTH_szValue)
					{
						szValue = new byte[szValue_count];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				// A count of 0 is refused, since the terminator alone takes one byte. After the
				// read, the zero must be the last byte and cstrlen plus one must equal the count.
				if (1 > szValue_count)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				ret = srcBuf.readCString(ref szValue, (int)szValue_count);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (0 != szValue[szValue_count-1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				Int32 szValue_len = TdrTypeUtil.cstrlen(szValue) + 1;
				if (szValue_count != szValue_len) 
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			else if (2 == selector)
			{
				ret = srcBuf.readUInt8(ref bValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				// Creates brValue before unpacking so the nested fields have an instance to fill;
				// an existing one is filled in place.
				if (null == brValue)
				{
					brValue = new BriefRole();
				}
				ret = brValue.unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				ret = srcBuf.readInt32(ref iValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				ret = srcBuf.readUInt32(ref dwValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
		public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the buffer before anything else, including the selector-3
			// path handed to brValue.load.
			srcBuf.disableEndian();
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// For 3, select creates brValue if needed, and load is delegated with the normalized
			// cutVer. BriefRole.load also calls disableEndian on the same buffer.
			tsf4g_csharp_interface selectValue = select(selector);
			if (null != selectValue)
			{
				return selectValue.load(ref srcBuf, cutVer);
			}
			else if (0 == selector)
			{
				ret = srcBuf.readUInt64(ref ullValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				if (null == szValue)
				{
					szValue = new byte[72];
				}
				// Reads the string as a fixed 72-byte block with no length word, unlike unpack. A
				// shorter array is replaced first so the read fits.
				int szValue_len = 72;
				if (szValue.GetLength(0) < szValue_len)
				{
					szValue = new byte[LENGTH_szValue];
				}
				ret = srcBuf.readCString(ref szValue, (int)szValue_len);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				ret = srcBuf.readUInt8(ref bValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				ret = srcBuf.readInt32(ref iValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				ret = srcBuf.readUInt32(ref dwValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
		public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// For selector 3, BriefRole's fields print at the same indent as the other cases, with
			// no header line of their own.
			tsf4g_csharp_interface selectValue = select(selector);
			if (null != selectValue)
			{
				return selectValue.visualize(ref destBuf, indent, separator);
			}
			else if (0 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullValue]", "{0:d}", ullValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// A selector-1 print returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when szValue was
				// never allocated, instead of printing anything.
				if (null == szValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValue]", szValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValue]", "0x{0:x2}", bValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", iValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwValue]", "{0:d}", dwValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}
}
