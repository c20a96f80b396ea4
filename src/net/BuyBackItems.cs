/*
 * Serializes a count byte followed by BuyBackItemNode records to and from TDR buffers, and renders
 * them as indented text. The byte[] overloads of pack, unpack and load validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads clamp
 * cutVer, then handle bItemNum and then astItems, in that order. pack and unpack treat bItemNum as
 * the number of nodes in the stream, while load always reads sixteen nodes after the count. The
 * node array is shared state: the constructor fills it, unpack and load may replace it, and pack
 * and visualize only read it.
 */
namespace net
{
    public class BuyBackItems: IPackable, IUnpackable, tsf4g_csharp_interface {
        /// <summary>
        /// Number of meaningful slots in astItems. pack, unpack and visualize reject values above
        /// 16; load reads it without that limit.
        /// </summary>
        public byte bItemNum;
        public BuyBackItemNode[] astItems;

        public BuyBackItems ()
        {
            // Preallocating all sixteen nodes lets pack and unpack use any slot up to the limit
            // without allocating first.
            astItems = new BuyBackItemNode[16];
            for (int i = 0; i < 16; ++i) {
                astItems[i] = new BuyBackItemNode();
            }
        }

        /// <summary>
        /// cutVer arguments are clamped into the range from BASEVERSION to CURRVERSION, and the
        /// clamped value is forwarded to every node.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 28;
        /// <summary>
        /// Does no work and reports TDR_NO_ERROR; all fields keep their current values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; a smaller size is
            // accepted.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means current. For example, 0 or 30 becomes 28, while 5 is kept and
            // passed to each node.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte is written before the range check. With bItemNum 17, one byte is
            // already in destBuf when the error code returns.
            iRet = destBuf.writeUInt8(bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            if (16 < bItemNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first bItemNum nodes are written. With bItemNum 3, slots 0 to 2 go out and
            // slots 3 to 15 are left out of the stream.
            for (int i0 = 0; i0 < bItemNum; ++i0)
            {
                // This returns an error code instead of indexing past the end of a replacement
                // array that is shorter than the count.
                if (astItems.Length < bItemNum) {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                iRet = astItems[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }
            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it reports how far reading got.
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
            // The count is read first because it decides how many node records follow.
            iRet = srcBuf.readUInt8(ref bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            if (16 < bItemNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A too-short array is replaced with exactly bItemNum fresh nodes. An array that is
            // already long enough is reused, so slots at or past bItemNum keep whatever they held
            // before.
            if (astItems.Length < bItemNum) {
                astItems = new BuyBackItemNode[(int) bItemNum];
                for (int i = 0; i < bItemNum; ++i) {
                    astItems[i] = new BuyBackItemNode();
                }
            }
            for (int i1 = 0; i1 < bItemNum; ++i1)
            {
                iRet = astItems[i1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }
            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
            // load differs from unpack in that it calls disableEndian on the source buffer before
            // reading any field.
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
            iRet = srcBuf.readUInt8(ref bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // load needs sixteen slots because it reads a fixed block of 16 node records whatever
            // bItemNum says. With bItemNum 2, the stream still holds the count byte plus 16 nodes.
            if (astItems.Length < 16) {
                astItems = new BuyBackItemNode[16];
                for (int i = 0; i < 16; ++i) {
                    astItems[i] = new BuyBackItemNode();
                }
            }
            for (int i1 = 0; i1 < 16; ++i1)
            {
                iRet = astItems[i1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }
            return iRet;
        }

        /// <summary>
        /// 数据转换成可视字符串
        /// </summary>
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
            
            // The count prints first, then a label and an indented block for each node below the
            // count.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            if (16 < bItemNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i2 = 0; i2 < bItemNum; ++i2)
            {
                // Null slots are skipped, so the listing can show fewer nodes than bItemNum.
                if (astItems[i2] == null)
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i2, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
                /*newline&indent*/
                if (0 > indent)
                {
                    // A negative indent is passed to the node unchanged. The else branch deepens a
                    // non-negative indent by one (for example, 2 becomes 3), so node fields print
                    // nested under their label.
                    iRet = astItems[i2].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astItems[i2].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Validates the array, then defers to the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or setting
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };
}
