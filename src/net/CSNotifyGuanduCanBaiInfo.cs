/*
 * Serializes a notification that holds an Int16 count followed by up to eight CSGuanduCanbaiNode
 * entries, and prints it as text. The byte[] overloads validate and wrap the array, then delegate
 * to the stream overloads. Each stream overload writes or reads the count and then calls the same
 * method on each node in index order, so node layout comes from CSGuanduCanbaiNode. pack and
 * unpack move only as many nodes as the count gives, after checking it is between 0 and 8. load
 * reads the count and then always reads eight nodes.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public class CSNotifyGuanduCanBaiInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so cutVer is clamped to 1 here and that same value is passed to every
        /// nested node call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The count is valid from 0 to 8. pack, unpack and visualize reject negative values with
        /// TDR_ERR_MINUS_REFER_VALUE and values above 8 with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public short iCanbaiCnt;
        /// <summary>
        /// The first iCanbaiCnt entries are the ones pack, unpack and visualize use. Later entries
        /// are kept but skipped by them.
        /// </summary>
        public CSGuanduCanbaiNode[] astCanbaiData;

        public CSNotifyGuanduCanBaiInfo()
        {
            // Eight non-null nodes are created up front, so pack and load can index any slot up to
            // 7 without allocating.
            this.astCanbaiData = new CSGuanduCanbaiNode[8];
            for (int i = 0; i < 8; ++i)
            {
                this.astCanbaiData[i] = new CSGuanduCanbaiNode();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// This rejects a null or empty array or an oversize size. buffer and usedSize are written
        /// back only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out before its range is checked, and each node follows in index
            // order.
            iRet = destBuf.writeInt16(this.iCanbaiCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // If callers have replaced the array with a shorter one, packing fails instead of
            // indexing past its end. For example, a length of 2 with a count of 5 returns
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if (this.astCanbaiData.Length < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only entries 0 through iCanbaiCnt-1 are packed. With a count of 3, nodes 0, 1 and 2
            // are written and nodes 3 to 7 are ignored.
            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                iRet = this.astCanbaiData[i].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not unpack succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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

            iRet = srcBuf.readInt16(ref this.iCanbaiCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is only grown, never shrunk. If it is shorter than the count, it is
            // replaced by one exactly the count long, filled with fresh nodes. For example, a
            // length of 2 with a count of 5 gives five new nodes, and the old two are dropped.
            if (this.astCanbaiData.Length < this.iCanbaiCnt)
            {
                this.astCanbaiData = new CSGuanduCanbaiNode[this.iCanbaiCnt];
                for (int i = 0; i < this.iCanbaiCnt; ++i)
                {
                    this.astCanbaiData[i] = new CSGuanduCanbaiNode();
                }
            }

            // Only the first count nodes are overwritten. With an eight-slot array and a count of
            // 3, slots 3 to 7 keep whatever they held before.
            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                iRet = this.astCanbaiData[i].unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // disableEndian is called on the buffer once, before the count is read. Each node's
            // own load calls it again on the same buffer.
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

            // Unlike unpack, load does not range-check the count, and the count does not limit the
            // node reads below.
            iRet = srcBuf.readInt16(ref this.iCanbaiCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The array is grown to eight slots when shorter, because the loop below always reads
            // eight nodes.
            if (this.astCanbaiData.Length < 8)
            {
                this.astCanbaiData = new CSGuanduCanbaiNode[8];
                for (int i = 0; i < 8; ++i)
                {
                    this.astCanbaiData[i] = new CSGuanduCanbaiNode();
                }
            }

            // All eight nodes are loaded whatever the count is. For example, a count of 3 still
            // consumes eight nodes from the buffer.
            for (int i = 0; i < 8; ++i)
            {
                iRet = this.astCanbaiData[i].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

        /// <summary>
        /// The count is printed first and range-checked. Then each of the first count nodes is
        /// printed under an indexed [astCanbaiData] label.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanbaiCnt]", "{0:d}", this.iCanbaiCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                // Null slots are skipped silently, so the printout can show fewer nodes than the
                // count.
                if (null == this.astCanbaiData[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCanbaiData]", i, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to nodes unchanged, while a non-negative one goes
                // one level deeper. For example, indent 0 prints nodes at 1, and indent -1 prints
                // them at -1.
                if (0 > indent)
                {
                    iRet = this.astCanbaiData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astCanbaiData[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and reads nothing from srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
