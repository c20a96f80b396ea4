/*
 * Wraps a nested CSReqUseItem as a request message and serialises it entirely by delegation. The
 * constructor creates the nested object, so pack, unpack, load and visualize can always forward to
 * it. Each byte-array entry point validates the array, wraps it in a TDR read or write buffer and
 * calls the buffer overload. That overload normalises the cut version and then hands the same
 * buffer and version to the nested object, so the nested bytes form this message's whole payload.
 */
using System;

namespace net
{
    public class CSReqUseLiPaoItem : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        public static readonly uint BASEVERSION = 1u;	/* base version */


        public static readonly uint CURRVERSION = 1u;	/* current version */


        /// <summary>
        /// Nested request holding the item-use data; it contributes every byte this message writes
        /// or reads.
        /// </summary>
        public CSReqUseItem stReqUseItem; /* 使用物品请求 */

        public CSReqUseLiPaoItem()
        {
            // Allocated here so the serialisers always find a child to forward to; setting it to
            // null afterwards would make pack, unpack, load and visualize throw a
            // NullReferenceException.
            stReqUseItem = new CSReqUseItem();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return (iRet);
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // wrapper is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The write buffer's start and used size are copied back only when the child
                // packed successfully.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the version: 0 and any value above CURRVERSION become CURRVERSION, so 0
            // and 9 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The already normalised cutVer is passed down, so the child sees 1 even when the
            // caller asked for 0 or a larger version.
            iRet = stReqUseItem.pack(ref destBuf, cutVer);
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
            // usedSize is assigned even when the child fails to decode, so it reports how far the
            // reader got.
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

            iRet = stReqUseItem.unpack(ref srcBuf, cutVer);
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
            // Endian handling is turned off on the shared reader before the child's load runs, so
            // the child reads under the same setting.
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

            iRet = stReqUseItem.load(ref srcBuf, cutVer);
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

            // Writes the [stReqUseItem] header first; the child then prints its own fields beneath
            // it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqUseItem]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed through unchanged; otherwise the child is indented one
            // level deeper, so with indent 2 the child's fields print at indent 3.
            if (0 > indent)
            {
                iRet = stReqUseItem.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stReqUseItem.visualize(ref destBuf, indent + 1, separator);
            }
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
            // No size-info field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // without touching sizeInfo.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return iRet;
        }
    };
}
