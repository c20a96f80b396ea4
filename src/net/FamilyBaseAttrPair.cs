/*
 * Serialises a tagged value to and from byte buffers. FamilyBaseAttrPair writes or reads a
 * one-byte tag bType first, widens it to a long selector, and hands that selector to the matching
 * FamilyBaseAttrValue method. FamilyBaseAttrValue chooses one field by selector range: 1–20 a
 * byte, 21–40 a 16-bit int, 41–60 a 32-bit int, 61–80 an unsigned 32-bit int, 81–100 an unsigned
 * 64-bit int, and 101–120 a zero-terminated byte string. Selectors outside 1–120, including 0,
 * read and write nothing and still return TDR_NO_ERROR. The byte-array overloads wrap the array in
 * a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads.
 */
using System;
namespace net
{
		/// <summary>
		/// Holds every possible field, but only the one picked by the caller's selector is touched.
		/// The range bounds are repeated in construct, pack, unpack, load and visualize, so
		/// changing a range means changing it in all five.
		/// </summary>
		public  class FamilyBaseAttrValue
	{
		public FamilyBaseAttrValue()
		{
		}
		
		
		/// <summary>
		/// Every entry point clamps cutVer to CURRVERSION when it is 0 or above CURRVERSION, and
		/// rejects it below BASEVERSION. With both set to 1, any cutVer ends up as 1 and none is
		/// rejected.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public 		byte	 bValue;
		public 		short	 wValue;
		public 		int	 iValue;
		public 		uint	 uiValue;
		public 		ulong	 ullValue;
		public 		byte[] 	 szValue;
		/// <summary>
		/// This is the capacity including the terminator, so pack accepts at most 300 string bytes.
		/// </summary>
		public static readonly uint LENGTH_szValue = (uint)301;
		
		/// <summary>
		/// Returns null for every selector, so construct, load and visualize always fall through to
		/// their own per-field branches.
		/// </summary>
		public tsf4g_csharp_interface select(long selector)
		{
			return null;
		}
		
		/// <summary>
		/// Resets only the field chosen by the selector; the other fields keep their values. For
		/// the string range it allocates a 301-byte array only when szValue is null and otherwise
		/// leaves the existing contents as they are.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;	
			tsf4g_csharp_interface curRef = select(selector);
			if (null != curRef )
			{
				return curRef.construct();
			}
			// The ranges are disjoint, so at most one of these independent ifs fires.
			if (1 <= selector && 20 >= selector)
			{
				bValue = 0;
			}
			if (21 <= selector && 40 >= selector)
			{
				wValue = 0;
			}
			if (41 <= selector && 60 >= selector)
			{
				iValue = 0;
			}
			if (61 <= selector && 80 >= selector)
			{
				uiValue = 0;
			}
			if (81 <= selector && 100 >= selector)
			{
				ullValue = 0;
			}
			if (101 <= selector && 120 >= selector)
			{
				if (null == szValue)
				{
					szValue = new byte[ (int)LENGTH_szValue];
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Fails on an empty array or a size larger than the array. buffer and usedSize are updated
		/// only on success, so a caller's usedSize stays unchanged after an error.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR == ret))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		   
	
		public TdrError.ErrorType pack(long selector,ref TdrWriteBuf destBuf, uint cutVer)
		{		
			// Same cutVer clamp as the other entry points; it must run before any bytes are
			// written, so a rejected call leaves destBuf untouched.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Numeric fields are written raw at their natural width (1, 2, 4, 4 or 8 bytes), with
			// no length prefix.
			if (1 <= selector && 20 >= selector)
			{
				ret = destBuf.writeUInt8 (bValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (21 <= selector && 40 >= selector)
			{
				ret = destBuf.writeInt16 (wValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (41 <= selector && 60 >= selector)
			{
				ret = destBuf.writeInt32 (iValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (61 <= selector && 80 >= selector)
			{
				ret = destBuf.writeUInt32 (uiValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (81 <= selector && 100 >= selector)
			{
				ret = destBuf.writeUInt64 (ullValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (101 <= selector && 120 >= selector)
			{
				// pack refuses a null string instead of writing an empty one; construct or unpack
				// with a string selector allocates the array first.
				if (null == szValue)
				{
					
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				
				// The string is framed by a 4-byte length slot that is reserved now and filled in
				// once the body is written. For "abc", 3 bytes plus the terminator give 4, so 8
				// bytes reach the wire.
				int iOff = destBuf.getUsedSize();
				ret = destBuf.reserve (  4  );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				int iBegin = destBuf.getUsedSize();
				int iSizeLeft = 0;
				// Measures the string up to its terminator as computed by cstrlen; bytes after it
				// are never written.
				iSizeLeft = TdrTypeUtil.cstrlen(szValue);
				
				// Room must remain for the terminator: a length of 300 passes, while 301 gives
				// TDR_ERR_STR_LEN_TOO_BIG.
				if ((uint)iSizeLeft >= LENGTH_szValue )
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				ret = destBuf.writeCString (szValue,  iSizeLeft );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				// The terminator is written explicitly and counted in the prefix, which unpack
				// relies on when it checks the last byte.
				ret = destBuf.writeUInt8 ( (byte)0);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				int iSizeRight = destBuf.getUsedSize();
				UInt32 ulsz = (UInt32)(iSizeRight - iBegin) ;
				// Writes at offset iOff, so it overwrites the reserved slot rather than appending,
				// and the used size stays at iSizeRight.
				ret = destBuf.writeUInt32 (ulsz,  iOff);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			return ret;
		}		
		
		/// <summary>
		/// Unlike pack, usedSize is set even when unpack fails, showing how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		   
		   
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
		
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Reads mirror pack's widths exactly. A selector that differs from the one used at
			// pack time misreads the stream.
			if (1 <= selector && 20 >= selector)
			{
				ret = srcBuf.readUInt8 (ref bValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (21 <= selector && 40 >= selector)
			{
				ret = srcBuf.readInt16 (ref wValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (41 <= selector && 60 >= selector)
			{
				ret = srcBuf.readInt32 (ref iValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (61 <= selector && 80 >= selector)
			{
				ret = srcBuf.readUInt32 (ref uiValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (81 <= selector && 100 >= selector)
			{
				ret = srcBuf.readUInt64 (ref ullValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (101 <= selector && 120 >= selector)
			{
				// The array is created on demand so that readCString always has a destination.
				if (null == szValue)
				{
					szValue = new byte[ (int)LENGTH_szValue];
				}
				UInt32 iSizeValue = 0;
				// This is the prefix written by pack: body bytes plus terminator.
				ret = srcBuf.readUInt32(ref iSizeValue );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				// Rejects a prefix larger than the unread remainder before any body bytes are
				// taken.
				if ((int)iSizeValue > srcBuf.getLeftSize())
				{
					
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				// The array is replaced only when it is too small and the prefix is at most 301. A
				// larger existing array is reused as it is.
				if ((int)iSizeValue > szValue.GetLength(0))
				{
					if ((uint)iSizeValue <= LENGTH_szValue)
					{
						szValue = new byte[ (int)iSizeValue ];
					}
					else
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				// A zero prefix is rejected because even an empty string carries its terminator.
				if ((uint)iSizeValue < (uint)1)
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				ret = srcBuf.readCString(ref szValue, (int)iSizeValue );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				// The last byte read must be the terminator.
				if (szValue[(int)iSizeValue - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				{
					// No earlier zero is allowed either. For a prefix of 4 with bytes "ab\0\0",
					// cstrlen gives 2, and 2+1=3 differs from 4, so the result is
					// TDR_ERR_STR_LEN_CONFLICT.
					int iCurSize = (int)iSizeValue;
					int nStrlen = TdrTypeUtil.cstrlen( szValue )+1;
					if (iCurSize != nStrlen)
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
			}
			return ret;
		}   
		   		
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Differs from unpack in three ways: it calls disableEndian on the reader first, it
		/// consults select, and it reads the string as a fixed-width field with no length prefix.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface curRef = select(selector);
			if (null != curRef )
			{
				return curRef.load(ref srcBuf, cutVer);
			}
			if (1 <= selector && 20 >= selector)
			{
				ret = srcBuf.readUInt8 (ref bValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (21 <= selector && 40 >= selector)
			{
				ret = srcBuf.readInt16 (ref wValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (41 <= selector && 60 >= selector)
			{
				ret = srcBuf.readInt32 (ref iValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (61 <= selector && 80 >= selector)
			{
				ret = srcBuf.readUInt32 (ref uiValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (81 <= selector && 100 >= selector)
			{
				ret = srcBuf.readUInt64 (ref ullValue );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			}
			else if (101 <= selector && 120 >= selector)
			{
				if (null == szValue)
				{
					szValue = new byte[ (int)LENGTH_szValue];
				}
				{
					// Always asks for the full 301-byte width, regrowing the array to
					// LENGTH_szValue if a shorter one was left by unpack.
					int lenszValue = 301;
					if (szValue.GetLength(0) < lenszValue)
					{
						szValue = new byte[ (int)LENGTH_szValue ];
					}
					ret = srcBuf.readCString(ref szValue, lenszValue );
					if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
					{
						return ret;
					}
					
				}
			}
			return ret;
		}	
		   	   
		public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf(); 
				
			TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		} 
		
		
		/// <summary>
		/// Prints only the field the selector picks. An out-of-range selector prints nothing and
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface curRef = select(selector);
			if (null != curRef )
			{
				return curRef.visualize(ref destBuf, indent, separator );
			}
			if (1 <= selector && 20 >= selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValue]", "{0:d}", bValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			else if (21 <= selector && 40 >= selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wValue]", "{0:d}", wValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			else if (41 <= selector && 60 >= selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", iValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			else if (61 <= selector && 80 >= selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uiValue]", "{0:d}", uiValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			else if (81 <= selector && 100 >= selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullValue]", "{0:d}", ullValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			else if (101 <= selector && 120 >= selector)
			{
				// A null string is reported as an error rather than printed as empty.
				if (null == szValue)
				{
					
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValue]", szValue);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			}
			return ret;
		}

	}

		/// <summary>
		/// Pairs the tag bType with stValue. On the wire the tag comes first, so a reader learns
		/// the selector before the value.
		/// </summary>
		public  class FamilyBaseAttrPair : tsf4g_csharp_interface, IPackable, IUnpackable
	{
		public FamilyBaseAttrPair()
		{
			// stValue is created here and is never null afterwards within this class, so the pair
			// methods call it without a check.
			stValue = new FamilyBaseAttrValue();
		}
		
		
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public 		byte	 bType;
		public 		FamilyBaseAttrValue stValue;
		/// <summary>
		/// Does nothing: neither bType nor stValue is reset, and stValue.construct is not called.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;	
			return ret;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR == ret))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		   
	
		/// <summary>
		/// Writes bType as one byte, then stValue using bType as the selector. A bType of 7, for
		/// example, is followed by the single byte bValue.
		/// </summary>
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{		
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
			ret = destBuf.writeUInt8 (bType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			// The byte widens to 0–255, but only 1–120 selects a field, so tags 0 and 121–255 pack
			// the tag alone.
			long selector = (int)bType;
			ret = stValue.pack (selector, ref destBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}		
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		   
		   
		/// <summary>
		/// bType is overwritten by the read before it is used as the selector, so the stream, not
		/// the prior field value, decides which member of stValue is filled.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
		
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
ret = srcBuf.readUInt8 (ref bType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			long selector = (int)bType;
			ret = stValue.unpack (selector, ref srcBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}   
		   		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Mirrors unpack but delegates to stValue.load, so the string member is read at fixed
		/// width rather than length-prefixed.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
ret = srcBuf.readUInt8 (ref bType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			long selector = (int)bType;
			ret = stValue.load (selector, ref srcBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}	
		   	   
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf(); 
				
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		} 
		
		
		/// <summary>
		/// Prints the tag, then a header line for stValue, then the chosen member.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", bType);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			long selector = (int)bType;
			// A non-negative indent is deepened by one for the nested value, while a negative
			// indent is passed through unchanged.
			if (0 > indent)
			{
				ret = stValue.visualize( selector, ref destBuf, indent, separator );
			}
			else
			{
				ret = stValue.visualize( selector, ref destBuf, indent+1, separator );
			}
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			return ret;
		} 
		   
		
		/// <summary>
		/// After the buffer checks it delegates to the overload below, which never computes a size.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf  srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
		

	};

}
