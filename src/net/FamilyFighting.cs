/*
 * Serializes one family's fighting entry (a 64-bit family ID, a signed player count, a 64-bit
 * total strength and a name stored as C-string bytes) and formats it as readable text. There are
 * two binary layouts. pack and unpack use a length-prefixed layout: a 4-byte byte count is
 * followed by the name bytes and their terminating zero. load reads a fixed layout in which the
 * name always occupies 48 bytes with no prefix. Each byte[] overload checks the caller's buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload, which does the
 * field-by-field work.
 */
using System;
namespace net
{
    public class FamilyFighting : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public FamilyFighting ()
        {
			// The name buffer starts at its full 48-byte capacity. Because of this, unpack and
			// load only allocate a new array if a caller has swapped in a shorter one.
			szName = new byte[(int)LENGTH_szName];
        }

        /// <summary>
        /// Both version bounds are 1. Any cutVer that is 0 or too large is clamped to 1, so every
        /// call below serializes the single current layout.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public ulong ullFamilyID;
        public sbyte iPlayerNum;
        public long iTotalStrength;
        /// <summary>
        /// The 48-byte capacity includes the terminating zero, so a name can hold at most 47
        /// non-zero bytes.
        /// </summary>
        public static readonly uint LENGTH_szName = (uint)(48);
        public byte[] szName;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// The buffer and usedSize are written back only on success. After a failure the caller's
        /// buffer reference and usedSize keep their earlier values, even if some bytes were already
        /// written.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The buffer is reassigned from the write buffer, so the caller ends up with
                // whatever array destBuf holds at the end of the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or of 5 both become 1 here. The same clamping is repeated in unpack
            // and load.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The wire order is ID (8 bytes), player count (1 byte), strength (8 bytes), then the
            // name. unpack must read the fields in exactly this order.
            iRet = destBuf.writeUInt64(ullFamilyID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt8(iPlayerNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt64(iTotalStrength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            // szName
            int iBegin1 = destBuf.getUsedSize();
	        // Four bytes are reserved at offset iBegin1 as a placeholder for the name's byte
	        // count. The count is not known until the string has been written, so it is filled in
	        // afterwards.
	        iRet = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
					return iRet;
			}

            int iBegin2 = destBuf.getUsedSize();
            int iStrLen1 = TdrTypeUtil.cstrlen(szName);
            // A length of 48 or more would leave no room for the terminator within the 48-byte
            // limit. For example, 47 characters plus the zero byte exactly fills the limit.
            if (iStrLen1 >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
		    iRet = destBuf.writeCString(szName, iStrLen1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
            		return iRet;
            }
            // An explicit zero byte is written after the characters. unpack later rejects any name
            // whose last counted byte is not zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iCount1 covers the characters plus the terminator. For the name "abc" it is 3 + 1 =
            // 4, and that value is written into the reserved slot at iBegin1, so the name takes 8
            // bytes on the wire.
            int iCount1 = destBuf.getUsedSize() - iBegin2;
            iRet = destBuf.writeUInt32((uint)iCount1, iBegin1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
            		return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it reports how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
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

            iRet = srcBuf.readUInt64(ref ullFamilyID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt8(ref iPlayerNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt64(ref iTotalStrength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            uint iCount1 = (uint)0;
            iRet = srcBuf.readUInt32(ref iCount1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    		return iRet;
		    }

			// The declared name length must fit in the unread part of the buffer before any name
			// bytes are consumed.
			if (iCount1 > srcBuf.getLeftSize())
			{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
	
			// A count larger than the current array grows it up to the 48-byte limit. A count
			// above 48 is rejected, so the array never exceeds LENGTH_szName.
			if (iCount1 > szName.GetLength(0))
			{
                if (iCount1 <= LENGTH_szName)
                {
                	szName = new byte[iCount1];
		    	}
		    	else
		    	{
		    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		    }

            // A count of zero is rejected because even an empty name needs its one terminator
            // byte.
            if (1 > iCount1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

		    iRet = srcBuf.readCString(ref szName, (int)iCount1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
            		return iRet;
            }
            // The last counted byte must be the terminator written by pack.
            if (szName[(int)iCount1 -1] != 0)
            {
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero byte must fall exactly at the end of the counted bytes. For example,
            // a count of 4 carrying "ab", 0, 0 gives cstrlen 2, and 2 + 1 = 3, which does not
            // equal 4, so the entry is rejected as a conflict.
            int iStrLen1 = TdrTypeUtil.cstrlen(szName) + 1 ;
            if ((uint)iStrLen1 != iCount1)
            {
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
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

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Endian handling is switched off on the caller's read buffer before reading. srcBuf
            // is passed by ref, so the setting remains on that buffer after return.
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

            iRet = srcBuf.readUInt64(ref ullFamilyID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt8(ref iPlayerNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt64(ref iTotalStrength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            // In this layout the name always takes 48 bytes, whatever its actual length. A full
            // entry is therefore 8 + 1 + 8 + 48 = 65 bytes.
            int iCount1 = 48;
            if (szName.GetLength(0) < iCount1)
            {
                szName = new byte[LENGTH_szName];
		    }

		    iRet = srcBuf.readCString(ref szName, iCount1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
            		return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref String buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           	// Each field is printed with its bracketed label. Printing stops at the first failing
           	// print and returns that error code.
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[ullFamilyID]",
				"{0:d}",
				ullFamilyID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	// The player count is printed as two hex digits, so a count of 12 appears as 0x0c.
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iPlayerNum]",
				"0x{0:x2}",
				iPlayerNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iTotalStrength]",
				"{0:d}",
				iTotalStrength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }
 			// The name is printed from the raw bytes through printString rather than through a
 			// format string.
 			iRet = TdrBufUtil.printString(
				ref destBuf,
				indent,
				separator,
				"[szName]",
				szName);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
    		    return iRet;
    		}

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            // The buffer's length is checked against size before it is wrapped, the same check the
            // other byte[] overloads make after their null test.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            // This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, and sizeInfo is
            // left as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
