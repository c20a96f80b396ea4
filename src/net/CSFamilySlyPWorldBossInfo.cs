
/*
 * Serializes a two-field record, an unsigned 32-bit dwBossNpcNo followed by the one-byte bStatus,
 * to and from TDR buffers, and renders it as text. Each byte-array entry point checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer
 * object. That overload clamps the cut version, then writes or reads the fields in declaration
 * order and stops at the first error. load reads the same layout as unpack but first calls
 * disableEndian on the source buffer. The public fields are the shared state: pack reads them,
 * while unpack and load overwrite them, so a failed read can leave dwBossNpcNo updated and bStatus
 * unchanged.
 */
namespace net
{
    public class CSFamilySlyPWorldBossInfo: IPackable, IUnpackable, tsf4g_csharp_interface
    {
		/// <summary>
		/// Comes first in the byte layout; visualize prints it in decimal.
		/// </summary>
		public uint dwBossNpcNo;
		/// <summary>
		/// Comes second, right after dwBossNpcNo; visualize prints it as two hex digits.
		/// </summary>
		public byte bStatus;

        /// <summary>
        /// Oldest and newest accepted cut versions; because both are 1, every cutVer ends up as 1
        /// after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and always reports TDR_NO_ERROR, so the fields keep whatever values they
        /// already hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any write
            // buffer is built.
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref buf, cutVer);

            // buffer and usedSize change only when the whole record was written; on failure the
            // caller's values stay as they were.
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

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, e.g. 0 becomes 1 and 7
            // becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Clamping leaves cutVer at least 1, so this branch can only fire if BASEVERSION is
            // raised above 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This write order must match unpack and load, because the readers take fields by
            // position only.
            iRet =  destBuf.writeUInt32(dwBossNpcNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  destBuf.writeUInt8(bStatus);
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

            TdrError.ErrorType iRet = unpack(ref buf, cutVer);

            // usedSize is assigned whether or not unpack succeeded.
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

            iRet =  srcBuf.readUInt32(ref dwBossNpcNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readUInt8(ref bStatus);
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
        	// This call on the source buffer is the only difference from unpack; the same fields
        	// are read in the same order afterwards.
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

            iRet =  srcBuf.readUInt32(ref dwBossNpcNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readUInt8(ref bStatus);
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

            // The text is returned even when visualize stopped on an error, so it may hold only
            // the fields printed before the failure.
            buffer = buf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBossNpcNo]", "{0:d}", dwBossNpcNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The format 0x{0:x2} prints bStatus as two lowercase hex digits, e.g. 10 becomes
            // 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the length and size, then builds a read buffer for the overload below.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf, so neither
            // overload ever sets sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
