/*
 * Holds two 32-bit signed values, iResult and iTaskID, and converts them to and from an 8-byte
 * stream and a text dump. The byte[] overloads of pack, unpack and load check the array and size,
 * wrap the array in a TdrWriteBuf or TdrReadBuf, and hand off to the stream overloads. Those
 * overloads clamp cutVer, then move iResult and iTaskID in that order. load differs from unpack
 * only by calling disableEndian on the read buffer first.
 */
namespace net
{
    public class CSResponseCommitTask : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResponseCommitTask()
        {
        }
        /// <summary>
        /// Both version constants are 1, so there is one layout: iResult then iTaskID, 4 bytes
        /// each.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iResult;
        public int iTaskID;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size above its length, before writing. buffer and
        /// usedSize change only when packing succeeds. A successful pack sets usedSize to 8.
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
            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. Example: 0
            // becomes 1 and 3 becomes 1, after which the BASEVERSION check passes.
            if (0 == cutVer || CSResponseCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSResponseCommitTask.CURRVERSION;
            }
            if (CSResponseCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Returns on the first failed write. If iResult fits but iTaskID does not, the first 4
            // bytes stay in destBuf and an error is returned.
            iRet = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is assigned even when the read fails, so it reflects the bytes consumed before
        /// the error.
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
            if (0 == cutVer || CSResponseCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSResponseCommitTask.CURRVERSION;
            }
            if (CSResponseCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads go directly into the fields. If the iTaskID read fails, iResult already holds
            // the new value while iTaskID keeps its old one.
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTaskID);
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
        /// Same reads in the same order as unpack, preceded by disableEndian on srcBuf.
        /// </summary>
        public TdrError.ErrorType load ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSResponseCommitTask.CURRVERSION < cutVer)
            {
                cutVer = CSResponseCommitTask.CURRVERSION;
            }
            if (CSResponseCommitTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The output string is taken from the visual buffer even after an error, so it may hold
        /// only the first field's line.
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
            // Prints each field with its bracketed name in decimal, in wire order, stopping at the
            // first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", this.iTaskID);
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
