/*
 * Carries three 32-bit integers, iChgReason, iOldJob and iNewJob, and moves them between fields
 * and bytes in that fixed order. The byte[] overloads validate arguments and delegate to buffer
 * overloads; load, unpack and pack all handle the same three fields with no variable-length parts,
 * so the two read paths differ only in load's call to disableEndian. visualize prints the three
 * values as text.
 */
namespace net
{
    public class CSNotifyGuanduBattleJobChg : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing to allocate: all three fields are ints and start at 0.
        /// </summary>
        public CSNotifyGuanduBattleJobChg()
        {
        }
        /// <summary>
        /// Version bounds for cutVer; both are 1, so after the clamp each method works with version
        /// 1 whatever is requested, including 0.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does nothing and reports success, since there is no nested object to prepare.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            return error;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger than
        /// the array; otherwise usedSize is set even when load fails, showing how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one below BASEVERSION is
            // refused.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read in declaration order; a failure on one stops decoding and leaves the
            // later fields with their previous values.
            error = srcBuf.readInt32(ref iChgReason);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iOldJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iNewJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as the load wrapper.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readInt32(ref iChgReason);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iOldJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iNewJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Same argument checks as the read wrappers; only on success are buffer replaced with the
        /// write buffer's begin pointer and usedSize set, otherwise both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf rootBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref rootBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = rootBuf.getBeginPtr();
                usedSize = rootBuf.getUsedSize();
            }
            return ret;

        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Written in the same order load and unpack read them, so reordering these writes
            // would make the readers assign values to the wrong fields.
            error = destBuf.writeInt32(iChgReason);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeInt32(iOldJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeInt32(iNewJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text to buffer even when an error stopped
        /// rendering part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as a decimal integer with its bracketed name as the label.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChgReason]", "{0:d}", iChgReason);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldJob]", "{0:d}", iOldJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewJob]", "{0:d}", iNewJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }
        /// <summary>
        /// Applies the wrapper's array checks, then returns the buffer overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(rootBuf, ref sizeInfo);
            return ret;

        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public int iChgReason;

        public int iOldJob;

        public int iNewJob;

    }
}
