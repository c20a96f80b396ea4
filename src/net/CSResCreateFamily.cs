/*
 * Converts a response made of a 32-bit result, a 64-bit identifier and a zero-terminated name to
 * and from bytes. pack writes the two integers in order, then a 4-byte length prefix, then the
 * name with its terminator. unpack reads the same sequence and checks the prefix against the name
 * it decodes. load reads a fixed layout after disableEndian: the two integers, then a full 48-byte
 * name field, 60 bytes in all. The byte[] overloads check the caller's array and delegate to the
 * buffer overloads.
 */
using System;

using scg = global::System.Collections.Generic;
namespace net
{
    public class CSResCreateFamily : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szFamilyName = 48;

        /// <summary>
        /// Fields are written and read in declaration order. For a name of length n, pack produces
        /// 4 + 8 + 4 + n + 1 bytes, so the name ab gives 19.
        /// </summary>
        public Int32 iResult;
        public UInt64 ullFamilyGID;
        /// <summary>
        /// The 48 bytes set by the constructor act as the cap. unpack will not accept a longer name
        /// field, and pack needs the first zero to fall within the first 48 bytes.
        /// </summary>
        public byte[] szFamilyName;

        public CSResCreateFamily()
        {
			szFamilyName = new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // The caller's buffer is replaced with the writer's start, and usedSize is set, only
            // on success. A failed pack leaves both unchanged.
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

            // cutVer is clamped to the one supported version, so 0, 1 and any larger value all
            // become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The integers go first, at offsets 0 and 4 from where this message starts, ahead of
            // the variable-length name.
            nRet = destBuf.writeInt32(iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt64(ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The prefix slot is reserved at offset 12 and filled in after the name, since its
            // value is the number of name bytes including the terminator.
            int refUsedSize = destBuf.getUsedSize();
            nRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			int usedSizeOnStart = destBuf.getUsedSize();

            int cstrLen;
            cstrLen = TdrTypeUtil.cstrlen(szFamilyName);
            // A name with 48 or more bytes before its first zero is refused at this point, after
            // both integers have already gone into the buffer.
            if (cstrLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            nRet = destBuf.writeCString(szFamilyName, cstrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// For the name ab, three bytes follow the reservation, so 3 goes into the slot at
			// offset 12.
			int refSize = destBuf.getUsedSize() - usedSizeOnStart;
            nRet = destBuf.writeUInt32((UInt32)refSize, refUsedSize);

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
            // usedSize is assigned even on failure, so it shows where decoding stopped.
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

			// iResult and ullFamilyGID are overwritten as they are read. If the name later fails,
			// they keep the newly read values.
			nRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            UInt32 stUnpack_Len = 0;
            nRet = srcBuf.readUInt32(ref stUnpack_Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // A prefix larger than the bytes still unread is rejected before the name array is
            // touched.
            if (stUnpack_Len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

			// The array grows only when the prefix exceeds it. With the constructor's 48 bytes,
			// any prefix from 1 to 48 reuses the array, and 49 or more fails as too big.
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

			// A prefix of 0 fails as too small, since no terminator fits.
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

            // The last received byte must be zero and no earlier byte may be, so cstrlen plus one
            // equals the prefix. Prefix 3 with a, b, 0 passes; a, 0, 0 gives 1 + 1 = 2 and fails
            // as a length conflict.
            int __tmp_unpack_Len = TdrTypeUtil.cstrlen(szFamilyName) + 1;
			if (stUnpack_Len != __tmp_unpack_Len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
        /// Reads the fixed layout: a 4-byte result, an 8-byte identifier, then exactly 48 name
        /// bytes with no prefix, 60 bytes in all.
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

			nRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			nRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			Int32 iLen = 0;

            iLen = 48;
            // An array shorter than 48 is replaced first so that the fixed-size read fits.
            if (szFamilyName.GetLength(0) < iLen)
            {
                szFamilyName = new byte[LENGTH_szFamilyName];
            }
            nRet = srcBuf.readCString(ref szFamilyName, iLen);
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

        /// <summary>
        /// Prints the result and identifier in decimal and the name as a string, in wire order,
        /// stopping at the first printer error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                    return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                    return nRet;
            }

            nRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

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

        /// <summary>
        /// Returns the not-set code whatever the reader contains.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class CSResCreateFamily : IPackable, IUnpackable, tsf4g_csharp_interface
	
} // namespace net
