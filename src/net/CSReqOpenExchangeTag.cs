/*
 * Serializes a request holding three 32-bit tag values to and from TDR buffers, and renders it as
 * text. Each operation has a byte-array overload that checks the array, wraps it in a TdrWriteBuf
 * or TdrReadBuf and calls the buffer overload. The buffer overload normalises cutVer and then
 * handles iMainTag, iClassifyTag and iSubTag in that fixed order. pack writes the fields, unpack
 * reads them, and load reads the same layout after calling disableEndian on the reader. The three
 * fields are the only state; unpack and load overwrite them in place, so a read that fails partway
 * leaves the earlier fields already updated.
 */
using System;

namespace net
{
    public class CSReqOpenExchangeTag : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order is wire order: iMainTag, iClassifyTag, then iSubTag. pack, unpack,
        /// load and visualize all walk the fields in this sequence, so any reordering must be made
        /// in all four together.
        /// </summary>
        public int iMainTag;
        public int iClassifyTag;
        public int iSubTag;

        public CSReqOpenExchangeTag()
        {
        }

        /// <summary>
        /// Both versions are 1, so every accepted cutVer ends up as 1. A cutVer of 0, or anything
        /// above 1, is clamped to CURRVERSION, and the BASEVERSION check after it then passes.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// There is nothing to initialise, so this always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;

        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, and any size larger than the array, such as size 16
            // for a 12-byte array. These failures return before any writer is created.
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);


            // buffer and usedSize are updated only on success; on any error the caller's values
            // stay as passed. At 4 bytes per Int32, a successful pack reports usedSize 12.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamp example: a cutVer of 0 and a cutVer of 7 both become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Each write returns at the first error. A failure on iClassifyTag therefore leaves
            // iMainTag already written to destBuf.
            ret = destBuf.writeInt32(iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails, so the caller sees how much the reader had
            // consumed before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Values go straight into the fields. On failure, the fields read so far hold new
            // values and the later ones keep their old ones.
            ret = srcBuf.readInt32(ref iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This is the only difference from unpack: disableEndian is called on the reader
            // before the same three Int32 reads.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret = srcBuf.readInt32(ref iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }

        /// <summary>
        /// The text is copied out even when rendering fails, so buffer may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf iRet = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref iRet, indent, separator);

            buffer = iRet.getVisualBuf();
            return ret;

        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed with its bracketed name in {0:d} decimal format at the given
            // indent and separator, stopping at the first print that fails.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMainTag]", "{0:d}", iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClassifyTag]", "{0:d}", iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubTag]", "{0:d}", iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }

        /// <summary>
        /// Checks the array length and size, then defers to the reader overload. For this type,
        /// that overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size field is defined for this message, so the reader is ignored and sizeInfo is left
        /// as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
