
/*
 * Encodes and decodes a two-byte request, bEggType followed by bHammerType, through TDR buffers,
 * and formats it as text. The byte-array overloads of pack, unpack and load validate the array and
 * wrap it in a buffer object. Each then calls the matching buffer overload, which clamps cutVer to
 * the single supported version and moves the two bytes in field order. load matches unpack except
 * that it first calls disableEndian on the source buffer. visualize builds its text the same way
 * through a TdrVisualBuf. Reads overwrite the public fields one at a time, so an error on the
 * second byte leaves bEggType already replaced.
 */
namespace net
{
    public class CSReqOpenEgg: IPackable, IUnpackable, tsf4g_csharp_interface
    {
		/// <summary>
		/// First byte on the wire; readers assign it before bHammerType.
		/// </summary>
		public byte bEggType;
		/// <summary>
		/// Second byte on the wire; a read that fails here has already changed bEggType.
		/// </summary>
		public byte bHammerType;

        /// <summary>
        /// Both versions are 1, so the version handling below always settles on cutVer 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Performs no initialization and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, fails before anything is written.
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref buf, cutVer);

            // Only a fully successful pack copies the buffer reference and byte count back to the
            // caller.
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

            // Treats 0 as "use the current version" and caps larger values, e.g. cutVer 3 becomes
            // 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // cutVer is at least 1 after clamping, so this only rejects anything once BASEVERSION
            // exceeds 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Order matters: bEggType then bHammerType, mirrored exactly by unpack and load.
            iRet =  destBuf.writeUInt8(bEggType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  destBuf.writeUInt8(bHammerType);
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

            // usedSize reflects the read buffer even if unpack returned an error.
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

            // Reads straight into the public field, so the object is only consistent once both
            // reads succeed.
            iRet =  srcBuf.readUInt8(ref bEggType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readUInt8(ref bHammerType);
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
        	// Called before the version checks, so it takes effect on srcBuf even when load then
        	// rejects cutVer.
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

            iRet =  srcBuf.readUInt8(ref bEggType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet =  srcBuf.readUInt8(ref bHammerType);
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

            // Assigned even on failure, so a partial rendering can reach the caller.
            buffer = buf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both bytes print as plain decimal, e.g. an egg type of 2 appears as 2.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEggType]", "{0:d}", bEggType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHammerType]", "{0:d}", bHammerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates length and size only, then defers to the overload below.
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
            // Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
