/*
 * Carries one signed 64-bit value, llAddTianmingExp, as a network message and converts it to and
 * from bytes. Each byte-array entry point (pack, unpack, load, getSizeInfo) checks the array,
 * wraps it in a TDR read or write buffer and delegates to the overload that takes that buffer. An
 * enclosing message can therefore chain these buffer overloads directly. pack, unpack and load
 * first normalise the requested cut version and then move the single field with writeInt64 or
 * readInt64. visualize renders the field as text for logging.
 */
using System;

namespace net
{
    public class CSNotifyAddTianmingExp : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// Lowest cut version the serialisers accept. With both version constants at 1, every
        /// nonzero uint cutVer is at least this, so the too-small error cannot currently be
        /// reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;	/* base version */


        public static readonly uint CURRVERSION = 1u;	/* current version */


        /// <summary>
        /// The only field on the wire. Packing writes it as a 64-bit integer, and reading
        /// overwrites it in place, so a reused instance keeps the last decoded value.
        /// </summary>
        public long llAddTianmingExp; /* 提升的天命经验 */

        public CSNotifyAddTianmingExp()
        {

        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return (iRet);
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; for example, a
            // 4-byte array with size 8 fails here before anything is written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The buffer and usedSize are written back only on success; on any error the
                // caller's variables keep their previous values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the version: 0 means current, and anything newer than this class knows is
            // clamped down, so cutVer 0 and cutVer 7 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt64(llAddTianmingExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when decoding fails, reporting how far the reader
            // advanced.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            iRet = srcBuf.readInt64(ref llAddTianmingExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only difference from unpack: the reader's endian handling is switched
            // off before reading, so load treats the byte order of the same bytes differently from
            // unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0u == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt64(ref llAddTianmingExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the field as a decimal integer under the label [llAddTianmingExp].
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAddTianmingExp]", "{0:d}", llAddTianmingExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref uint sizeInfo)
        {

            {
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }



                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
                return iRet;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size-info field is defined for this message, so both getSizeInfo overloads return
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leave sizeInfo unchanged.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return iRet;
        }
    };
}
