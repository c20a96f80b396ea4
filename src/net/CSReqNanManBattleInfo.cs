/*
 * Serializes a request whose only content is the single byte Reverse. Each byte-array overload of
 * pack, unpack, load and getSizeInfo first checks the array and size. It then wraps the array in a
 * TdrWriteBuf or TdrReadBuf and hands off to the overload of the same name, which clamps the cut
 * version and then writes or reads the field. visualize works the same way through a TdrVisualBuf
 * and returns its text. The field's value is the only state these methods share.
 */
namespace net
{
    public class CSReqNanManBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The entire encoded body is this one uint8, so a successful pack adds one byte to the
        /// writer.
        /// </summary>
        public byte Reverse;

        public CSReqNanManBattleInfo()
        {
        }

        /// <summary>
        /// Both versions are 1, so the clamping in pack, unpack and load turns every requested
        /// cutVer into 1 (0 → 1, 7 → 1). The cut-too-small branch can therefore only be taken if
        /// these constants are changed to differ.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. For example, length
            // 8 with size 9 fails here, while size 8 is accepted.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are replaced only on success, with buffer taken from
                // getBeginPtr; after an error both keep the values the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is treated as the newest layout.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(Reverse);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // Unlike pack, this sets usedSize from the reader whatever iRet is, including after a
            // failed read.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref Reverse);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
            // load differs from unpack only by calling disableEndian on the reader before the
            // version check and the read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref Reverse);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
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

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints Reverse as two hex digits with a 0x prefix, so a value of 10 shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[Reverse]","0x{0:x2}",Reverse);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined for this type, so this returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading and never sets sizeInfo. The array
            // overload can therefore return only this code or the buffer-parameter error.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
  }
}
