
/*
 * Encodes and decodes a response of three signed 32-bit fields, iResult, iItemNO and iItemNum,
 * through TDR buffers, and renders them as text. pack, unpack and load each have a byte-array
 * overload that validates the array, wraps it, and calls the overload that works on a buffer
 * object. That overload clamps cutVer to the only supported version, then handles the three fields
 * in declaration order and returns at the first failing write or read. load reads exactly like
 * unpack after calling disableEndian on the source buffer. Reads assign the public fields
 * directly, so a failure on a later field leaves earlier fields already holding new values.
 */
namespace net
{
    public class CSRspOpenEgg: IPackable, IUnpackable, tsf4g_csharp_interface
    {
		/// <summary>
		/// First field on the wire; visualize prints it in signed decimal, e.g. -1 appears as -1.
		/// </summary>
		public int iResult;
		/// <summary>
		/// Second field, between iResult and iItemNum in every read and write.
		/// </summary>
		public int iItemNO;
		/// <summary>
		/// Third and last field; a read that fails here has already overwritten iResult and
		/// iItemNO.
		/// </summary>
		public int iItemNum;

        /// <summary>
        /// Equal base and current versions, so every call proceeds with cutVer 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// No initialization is done; fields keep their defaults or previous values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size past the array's end, without building a
            // write buffer.
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref buf, cutVer);

            // On any write error the caller's buffer reference and usedSize are left untouched.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = buf.getBeginPtr();
                usedSize = buf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 means the current version, and anything newer is capped, e.g. 2 becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Clamping already guarantees cutVer is at least 1, so this only matters if
            // BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields go out in a fixed order with no names, so any reordering here must be matched
            // in unpack and load.
            iRet =  destBuf.writeInt32(iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  destBuf.writeInt32(iItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  destBuf.writeInt32(iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            // unpack below does the version clamping and field reads; this overload only validates
            // and wraps.
            TdrError.ErrorType iRet = unpack(ref buf, cutVer);

            // Assigned whether or not unpack succeeded.
            usedSize = buf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read overwrites its public field at once, with no rollback if a later read
            // fails.
            iRet =  srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readInt32(ref iItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readInt32(ref iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref buf, cutVer);

            usedSize = buf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	// Called on the caller's buffer before the version checks, then the three fields are
        	// read as in unpack.
        	srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet =  srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readInt32(ref iItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readInt32(ref iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrVisualBuf buf = new TdrVisualBuf();

            iRet = visualize(ref buf, indent, separator);

            // Returned even on error, so the string may cover only the fields printed before the
            // failure.
            buffer = buf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // All three fields use {0:d}, so they print as signed decimal integers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNO]", "{0:d}", iItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNum]", "{0:d}", iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only length and size, then passes a new read buffer to the overload below.
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(buf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; srcBuf is never read and sizeInfo is
            // never set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
