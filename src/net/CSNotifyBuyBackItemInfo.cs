/*
 * Converts a count byte and up to 16 CSItemInfo records between this object and TDR byte buffers,
 * and renders them as indented text. Each byte[] entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and then calls the buffer overload through the interface cast. That
 * overload clamps the version, handles the count, and passes the same buffer and version to each
 * CSItemInfo. pack and unpack move only the first bItemNum records, but load always reads 16, so
 * the two read paths expect different byte layouts. bItemNum and astItemList are public state
 * shared by every path, and they must agree before packing.
 */
namespace net
{
    public class CSNotifyBuyBackItemInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 16 slots with new CSItemInfo objects, so pack, unpack and load can index any
        /// slot up to the cap without first creating it.
        /// </summary>
        public CSNotifyBuyBackItemInfo()
        {
            astItemList = new CSItemInfo[16];
            for (int i = 0; i < 16; ++i )
            {
                astItemList[i] = new CSItemInfo();
            }
        }

        public byte bItemNum;
        public CSItemInfo[] astItemList;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Changes no field and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, fails with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. On success buffer is replaced by the write buffer's
        /// start and usedSize is set. On failure both are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            iRet = ((IPackable)this).pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION. With both constants
            // at 1, a request for 0 or for 7 encodes as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // A requested version below BASEVERSION fails before any byte is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is written before this check. A count of 17 therefore leaves one byte
            // in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
            if (16 < bItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // astItemList is public and can be swapped for a shorter array. A count of 5 with a
            // 3-slot array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
            if (astItemList.Length < bItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first bItemNum records are written. The first record that fails stops the
            // loop, and records written before it stay in destBuf.
            for (int i = 0; i < bItemNum; ++i)
            {
                iRet = ((IPackable)astItemList[i]).pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize from the read buffer even when unpacking fails, so it
        /// shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).unpack(ref srcBuf, cutVer);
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

            iRet = srcBuf.readUInt8(ref bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // When this check fails, bItemNum already holds the out-of-range value that was read.
            if (16 < bItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Replaces the array only when it has fewer slots than the count, and then with
            // exactly bItemNum slots. A longer array is kept, and slots past the count keep their
            // earlier contents.
            if (astItemList.Length < bItemNum)
            {
                astItemList = new CSItemInfo[bItemNum];
                for (int j=0; j<bItemNum; ++j)
                {
                    astItemList[j] = new CSItemInfo();
                }
            }

            for (int i = 0; i < bItemNum; ++i)
            {
                iRet = ((IUnpackable)astItemList[i]).unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called on the shared buffer before the version check and before any
        /// read. It therefore comes before the count and every nested CSItemInfo load, and it runs
        /// even when the version is rejected.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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

            // load does not range-check bItemNum. It makes sure 16 slots exist and reads all 16,
            // so a count of 3 still consumes 16 records from the buffer.
            if (astItemList.Length < 16)
            {
                astItemList = new CSItemInfo[16];
                for (int j=0; j<16; ++j)
                {
                    astItemList[j] = new CSItemInfo();
                }
            }

            for (int i = 0; i < 16; ++i)
            {
                iRet = ((IUnpackable)astItemList[i]).load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies the text out even when rendering fails, so
        /// buffer can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = ((IUnpackable)this).visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed before the cap check, so a count over 16 still appears in the
            // output before the error is returned.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (16 < bItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bItemNum; ++i)
            {
                // Null slots are skipped without a header line, so the printed indices can have
                // gaps.
                if ((astItemList[i]) == null)
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to nested records unchanged. Otherwise each record
                // is printed one level deeper, for example indent 2 prints its fields at 3.
                if (0 > indent)
                {
                    iRet = ((IUnpackable)astItemList[i]).visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = ((IUnpackable)astItemList[i]).visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// An empty array, or a size beyond its length, gives TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// Otherwise this returns the TdrReadBuf overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This type defines no size information, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
