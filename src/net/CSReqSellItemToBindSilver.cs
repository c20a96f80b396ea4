/*
 * Converts a count byte and up to 16 ItemPos entries between this object and TDR byte buffers, and
 * renders them as indented text. The byte[] entry points check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and call the buffer overloads through the interface cast. Those overloads clamp
 * the version, handle bCount, and recurse into each ItemPos with the same buffer. pack and unpack
 * carry only bCount entries, while load always reads 16, so the two read paths expect different
 * layouts. bCount and astItemPos are public and must agree before pack is called.
 */
namespace net
{
    public class CSReqSellItemToBindSilver : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates all 16 ItemPos slots up front, so every path can index up to the cap without
        /// creating entries first.
        /// </summary>
        public CSReqSellItemToBindSilver()
        {
            astItemPos = new ItemPos[16];
            for (int i = 0; i < 16; ++i )
            {
                astItemPos[i] = new ItemPos();
            }
        }

        public byte bCount;
        public ItemPos[] astItemPos;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves every field untouched and returns success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, gives
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only when packing succeeds.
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

            // A version of 0 or one above CURRVERSION is clamped to CURRVERSION. With both
            // constants at 1, a request for 0 or 9 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // A version under BASEVERSION is refused before anything is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bCount is already in destBuf when this check runs. A count of 20 leaves that byte
            // written and returns TDR_ERR_REFER_SURPASS_COUNT.
            if (16 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The public array can be replaced by a shorter one. A count of 4 with 2 slots returns
            // TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
            if (astItemPos.Length < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Writes only the first bCount entries. The first entry that fails ends the loop, and
            // entries written before it remain in destBuf.
            for (int i = 0; i < bCount; ++i)
            {
                iRet = ((IPackable)astItemPos[i]).pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when unpacking fails, unlike pack.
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

            iRet = srcBuf.readUInt8(ref bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bCount keeps the out-of-range value that was read when this error is returned.
            if (16 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is shorter than bCount, and then with exactly
            // bCount slots. A longer array is reused, and slots beyond the count keep their
            // earlier values.
            if (astItemPos.Length < bCount)
            {
                astItemPos = new ItemPos[bCount];
                for (int j=0; j<bCount; ++j)
                {
                    astItemPos[j] = new ItemPos();
                }
            }

            for (int i = 0; i < bCount; ++i)
            {
                iRet = ((IUnpackable)astItemPos[i]).unpack(ref srcBuf, cutVer);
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
        /// disableEndian is called on the shared buffer before the version check and all reads, so
        /// it covers bCount and every nested ItemPos load, and it runs even when the version is
        /// rejected.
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

            iRet = srcBuf.readUInt8(ref bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bCount is not range-checked here. load ensures 16 slots and reads all of them, so a
            // count of 2 still consumes 16 ItemPos records.
            if (astItemPos.Length < 16)
            {
                astItemPos = new ItemPos[16];
                for (int j=0; j<16; ++j)
                {
                    astItemPos[j] = new ItemPos();
                }
            }

            for (int i = 0; i < 16; ++i)
            {
                iRet = ((IUnpackable)astItemPos[i]).load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies the text out even when an error stops
        /// rendering partway.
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

            // bCount is printed before the cap check, so an over-cap value still shows in the
            // output.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "{0:d}", bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (16 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bCount; ++i)
            {
                // Null slots are skipped with no header line, so the printed indices can skip
                // numbers.
                if ((astItemPos[i]) == null)
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemPos]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed down unchanged. Otherwise each entry's fields are
                // indented one level more, for example 1 becomes 2.
                if (0 > indent)
                {
                    iRet = ((IUnpackable)astItemPos[i]).visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = ((IUnpackable)astItemPos[i]).visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// An empty array, or a size beyond its length, returns TDR_ERR_INVALID_BUFFER_PARAMETER.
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
        /// No size information is defined for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not set sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
