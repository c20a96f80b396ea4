/*
 * Holds two 32-bit signed values, iTaskID and iCommitNum, and converts them to and from an 8-byte
 * stream and a text dump. The byte[] overloads of pack, unpack and load validate the array and
 * size, wrap the array in a TdrWriteBuf or TdrReadBuf, and call the stream overloads. Those
 * overloads clamp cutVer and then move iTaskID before iCommitNum. load matches unpack apart from
 * calling disableEndian on the read buffer first.
 */
namespace net
{
    public class DoneTaskInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public DoneTaskInfo()
        {
        }
        /// <summary>
        /// With both version constants at 1 there is a single layout: iTaskID then iCommitNum, 4
        /// bytes each.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iTaskID;
        public int iCommitNum;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than it, before writing. buffer and
        /// usedSize are only updated on success, and a successful pack sets usedSize to 8.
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
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. Example: 0 becomes 1
            // and 9 becomes 1, after which the BASEVERSION check passes.
            if (0 == cutVer || DoneTaskInfo.CURRVERSION < cutVer)
            {
                cutVer = DoneTaskInfo.CURRVERSION;
            }
            if (DoneTaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Stops at the first failed write. A destination with room for only 4 bytes keeps
            // iTaskID and returns the write error for iCommitNum.
            iRet = destBuf.writeInt32(this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iCommitNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || DoneTaskInfo.CURRVERSION < cutVer)
            {
                cutVer = DoneTaskInfo.CURRVERSION;
            }
            if (DoneTaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Values are read straight into the fields. A failure on iCommitNum leaves the new
            // iTaskID in place and the old iCommitNum unchanged.
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCommitNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Reads the same two fields in the same order as unpack, after calling disableEndian on
        /// srcBuf.
        /// </summary>
        public TdrError.ErrorType load ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || DoneTaskInfo.CURRVERSION < cutVer)
            {
                cutVer = DoneTaskInfo.CURRVERSION;
            }
            if (DoneTaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCommitNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The string receives the visual buffer's text even if printing fails part way.
        /// </summary>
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
            // Prints each field with its bracketed name in decimal, in wire order, returning on
            // the first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCommitNum]", "{0:d}", this.iCommitNum);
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
