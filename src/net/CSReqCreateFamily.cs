/*
 * Converts a request holding a zero-terminated name and a one-byte level to and from bytes, in two
 * layouts. pack and unpack use a compact form: a 4-byte length prefix, then the name bytes
 * including their terminator, then the level. load reads a fixed form instead: a full 48-byte name
 * field and then the level, after calling disableEndian on the reader. The byte[] overloads check
 * the caller's array, wrap it in a reader or writer, and delegate to the buffer overloads.
 * visualize renders the fields as text.
 */
using System;

using scg = global::System.Collections.Generic;
namespace net
{
    public class CSReqCreateFamily : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szFamilyName = 48;

        /// <summary>
        /// Name bytes; the text ends at the first zero byte. The constructor makes the array 48
        /// long. unpack may swap in an array of exactly the received length, and load swaps in a
        /// 48-byte array only when the current one is shorter.
        /// </summary>
        public byte[] szFamilyName;
        public byte bLevel;

        public CSReqCreateFamily()
        {
			szFamilyName = new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size past the end of the array. buffer and usedSize
        /// are updated only when packing succeeds; on any error the caller's values are left as
        /// they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both version constants are 1, so a cutVer of 0 or 5 becomes 1 and the version-1
            // layout is what gets written.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The prefix position is saved and 4 bytes are reserved for it, because its value is
            // only known once the name has been written.
            int refUsedSize = destBuf.getUsedSize();
            nRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			int usedSizeOnStart = destBuf.getUsedSize();

            int cstrLen;
            cstrLen = TdrTypeUtil.cstrlen(szFamilyName);
            // The terminator must fit inside the 48-byte limit, so at most 47 bytes are allowed
            // before the first zero.
            if (cstrLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            nRet = destBuf.writeCString(szFamilyName, cstrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // writeCString is given only cstrLen bytes, which stop before the zero, so the
            // terminator is written separately.
            nRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// For the name abc, cstrLen is 3 and four bytes follow the reservation, so 4 is
			// written into the saved slot. An empty name gives 1.
			int refSize = destBuf.getUsedSize() - usedSizeOnStart;
            nRet = destBuf.writeUInt32((UInt32)refSize, refUsedSize);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The level comes after the variable-length name, so abc with any level packs to 4 + 4
            // + 1 = 9 bytes.
            nRet = destBuf.writeUInt8(bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, this assigns usedSize even when decoding fails, so it shows where the
            // reader stopped.
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            UInt32 stUnpack_Len = 0;
            nRet = srcBuf.readUInt32(ref stUnpack_Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The declared length has to fit in the remaining input before anything is resized or
            // read.
            if (stUnpack_Len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

			// A length above the current array size grows the array to exactly that length, up to
			// 48; any longer length refuses the message. A shorter length reuses the array as it
			// is.
			if (stUnpack_Len > szFamilyName.GetLength(0))
			{
                if (stUnpack_Len <= LENGTH_szFamilyName)
                {
				szFamilyName = new byte[stUnpack_Len];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
			}

			if (1 > stUnpack_Len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            nRet = srcBuf.readCString(ref szFamilyName, (int)stUnpack_Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            if (szFamilyName[stUnpack_Len - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero has to be the last received byte, so the prefix equals the text
            // length plus one. Prefix 4 with bytes a, b, 0, 0 gives cstrlen 2, and 2 + 1 = 3
            // differs from 4, so the message is rejected as a conflict.
            int __tmp_unpack_Len = TdrTypeUtil.cstrlen(szFamilyName) + 1;
			if (stUnpack_Len != __tmp_unpack_Len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			nRet = srcBuf.readUInt8(ref bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        /// <summary>
        /// Reads the fixed layout: no prefix, always 48 name bytes, then the level, 49 bytes in
        /// all. Its byte offsets therefore differ from those unpack expects.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			Int32 iLen = 0;

            iLen = 48;
            if (szFamilyName.GetLength(0) < iLen)
            {
                szFamilyName = new byte[LENGTH_szFamilyName];
            }
            nRet = srcBuf.readCString(ref szFamilyName, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			nRet = srcBuf.readUInt8(ref bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf tmpBuf = new TdrVisualBuf();

            TdrError.ErrorType nRet = visualize(ref tmpBuf, indent, separator);
            buffer = tmpBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the name as a string and then the level in decimal, stopping at the first
            // printer error.
            nRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "{0:d}", bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                    return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// An empty array or a size past its end gives an invalid-buffer error. Anything else gets
        /// the overload below, which always reports that size information is not set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class CSReqCreateFamily : IPackable, IUnpackable, tsf4g_csharp_interface
	
} // namespace net
