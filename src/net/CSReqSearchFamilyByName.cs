/*
 * Converts a request carrying one zero-terminated search string to and from bytes. pack and unpack
 * use a 4-byte length prefix followed by the string and its terminator. load instead reads a fixed
 * 48-byte field with no prefix, after calling disableEndian on the reader. The byte[] overloads
 * validate the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and forward to the buffer
 * overloads that do the work.
 */
using System;

using scg = global::System.Collections.Generic;
namespace net
{
    public class CSReqSearchFamilyByName : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szSearchStr = 48;

        /// <summary>
        /// Holds the string up to its first zero byte. It is created with 48 bytes; decoding may
        /// replace it with a different array, so a reference taken earlier can stop matching the
        /// field.
        /// </summary>
        public byte[] szSearchStr;

        public CSReqSearchFamilyByName()
        {
			szSearchStr = new byte[48];
        }

        /// <summary>
        /// Leaves the fields untouched and returns success.
        /// </summary>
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
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                // usedSize counts the prefix as well as the string, so hello packs to 4 + 5 + 1 =
                // 10 bytes.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

            // The prefix's value is only known after the string and terminator are written. Its
            // slot is therefore reserved first and filled in afterwards.
            int refUsedSize = destBuf.getUsedSize();
            nRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			int usedSizeOnStart = destBuf.getUsedSize();

            int cstrLen;
            cstrLen = TdrTypeUtil.cstrlen(szSearchStr);
            // A 47-byte string is the longest accepted and packs with a prefix of 48. A cstrLen of
            // 48 or more is refused before the prefix is filled.
            if (cstrLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            nRet = destBuf.writeCString(szSearchStr, cstrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// The prefix counts only the bytes written after it, which is the string length plus
			// one.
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
            // usedSize is reported whether or not decoding succeeded.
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

            // Comparing against getLeftSize means a prefix that claims more bytes than remain
            // fails with a short-buffer error instead of starting a read.
            if (stUnpack_Len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

			// With the 48-byte array from the constructor, a prefix of 10 reuses the array and a
			// prefix of 49 fails as too big. The grow branch applies only when the public field
			// has been set to a shorter array.
			if (stUnpack_Len > szSearchStr.GetLength(0))
			{
                if (stUnpack_Len <= LENGTH_szSearchStr)
                {
				szSearchStr = new byte[stUnpack_Len];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
			}

			// A prefix of 0 is refused as too small, since not even the terminator would fit.
			if (1 > stUnpack_Len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            nRet = srcBuf.readCString(ref szSearchStr, (int)stUnpack_Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            if (szSearchStr[stUnpack_Len - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // This check and the one above together require the received bytes to hold exactly one
            // zero, at the end. Prefix 4 with a, 0, b, 0 ends in zero, but cstrlen gives 1, and 1
            // + 1 = 2 differs from 4, so it fails.
            int __tmp_unpack_Len = TdrTypeUtil.cstrlen(szSearchStr) + 1;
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
        /// Always consumes 48 bytes for the string, wherever its terminator falls, with no prefix.
        /// It makes sure the array is at least 48 long first so that the read fits.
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
            if (szSearchStr.GetLength(0) < iLen)
            {
                szSearchStr = new byte[LENGTH_szSearchStr];
            }
            nRet = srcBuf.readCString(ref szSearchStr, iLen);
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

            // The single field is printed under the label [szSearchStr]. Any printer error is
            // returned as is.
            nRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSearchStr]", szSearchStr);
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
        /// Returns the not-set code unconditionally; the byte[] overload can only add the
        /// invalid-buffer error in front of it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class CSReqSearchFamilyByName : IPackable, IUnpackable, tsf4g_csharp_interface
	
} // namespace net
