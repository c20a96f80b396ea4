/*
 * Carries an NPC id, a task id and up to three selected indexes, and converts them to and from a
 * byte stream and text. pack and unpack treat iSelectNum as the count of aiSelectedIndexs entries
 * that follow it on the wire. They require that count to be 0 through 3 and move only that many
 * ints, so the encoding runs from 12 to 24 bytes. load reads the same three leading fields, then
 * always reads three ints with no range check on the count. The byte[] overloads validate the
 * array and delegate to the stream overloads. visualize prints the scalar fields and the counted
 * entries.
 */
namespace net
{
    public class CSRequestCommitTask : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSRequestCommitTask()
        {
            // The array starts at the maximum count of 3. The array-length check in pack relies on
            // this length.
            aiSelectedIndexs = new int[3];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwNPCID;
        public int iTaskID;
        /// <summary>
        /// The number of leading aiSelectedIndexs entries that count. pack, unpack and visualize
        /// accept only values from 0 through 3.
        /// </summary>
        public int iSelectNum;
        public int[] aiSelectedIndexs;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// The argument checks match the other byte[] overloads, and buffer and usedSize change
        /// only on success. Example: iSelectNum 2 packs to 4+4+4+2*4 = 20 bytes, so usedSize
        /// becomes 20.
        /// </summary>
        public TdrError.ErrorType pack ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack ( ref TdrWriteBuf  destBuf ,uint  cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. While both constants
            // are 1, every cutVer gets past the BASEVERSION check.
            if (0 == cutVer || CSRequestCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSRequestCommitTask.CURRVERSION;
            }
            if (CSRequestCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt32(this.dwNPCID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is written before it is range-checked. A count outside 0..3 therefore
            // returns an error after 12 bytes are already in destBuf.
            iRet = destBuf.writeInt32(this.iSelectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (3 < this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Besides the 0..3 bound, the array must hold at least iSelectNum entries because the
            // loop indexes it directly. Example: iSelectNum 3 with a 2-element array returns
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if (this.aiSelectedIndexs.GetLength(0) < this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iSelectNum entries are written. Entries beyond the count are not
            // encoded.
            for (int i=0; i<this.iSelectNum; ++i)
            {
                iRet = destBuf.writeInt32(this.aiSelectedIndexs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType unpack ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, reporting how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSRequestCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSRequestCommitTask.CURRVERSION;
            }
            if (CSRequestCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwNPCID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iSelectNum is stored before it is checked, so after a range error the object keeps
            // the out-of-range count.
            iRet = srcBuf.readInt32(ref this.iSelectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (3 < this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array only grows and never shrinks. Reading a count of 1 into the default
            // 3-element array overwrites index 0 and leaves indexes 1 and 2 with their previous
            // values.
            if (this.aiSelectedIndexs.GetLength(0) < this.iSelectNum)
            {
                this.aiSelectedIndexs = new int[this.iSelectNum];
            }
            for (int i=0; i<this.iSelectNum; ++i)
            {
                iRet = srcBuf.readInt32(ref this.aiSelectedIndexs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Calls disableEndian on srcBuf, then reads dwNPCID, iTaskID and iSelectNum. It does not
        /// range-check iSelectNum and always reads exactly three ints into aiSelectedIndexs, taking
        /// a fixed 24 bytes. Its layout matches pack's output only when iSelectNum is 3.
        /// </summary>
        public TdrError.ErrorType load ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSRequestCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSRequestCommitTask.CURRVERSION;
            }
            if (CSRequestCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwNPCID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSelectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Makes room for the three fixed reads that follow, whatever iSelectNum holds.
            if (this.aiSelectedIndexs.GetLength(0) < 3)
            {
                this.aiSelectedIndexs = new int[3];
            }
            for (int i=0; i<3; ++i)
            {
                iRet = srcBuf.readInt32(ref this.aiSelectedIndexs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType visualize ( ref string  buffer ,int  indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize ( ref TdrVisualBuf  destBuf ,int  indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNPCID]", "{0:d}", this.dwNPCID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelectNum]", "{0:d}", this.iSelectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Repeats the 0..3 check so the loop below indexes only within the array's default
            // length.
            if (0 > this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (3 < this.iSelectNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray writes the array label with the count. The loop then appends each entry
            // followed by a space, and the last sprintf ends the entry list with the separator.
            // Example: count 2 with entries 4 and 9 appends "4 9 " and then the separator.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiSelectedIndexs]", this.iSelectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i=0; i<this.iSelectNum; ++i)
            {
                iRet = destBuf.sprintf("{0:d} ", this.aiSelectedIndexs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Validates the array and size, then defers to the stream overload. sizeInfo is never
        /// written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo ( byte[]  buffer ,int  size ,ref uint  sizeInfo )
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo ( TdrReadBuf  srcBuf ,ref uint  sizeInfo )
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
