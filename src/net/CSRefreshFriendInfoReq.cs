/*
 * Converts a request whose only content is one signed byte, bReserve, between the object and a TDR
 * byte buffer. pack, unpack and load each check and clamp cutVer and then write or read that
 * single byte. The byte[] overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, pass
 * it to the buffer overloads and report the bytes used through usedSize. visualize turns the field
 * into text, and getSizeInfo always returns HAVE_NOT_SET_SIZEINFO.
 */
namespace net
{
    public class CSRefreshFriendInfoReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing to set up: bReserve starts at 0 as a default field value.
        /// </summary>
        public CSRefreshFriendInfoReq()
        {
        }
        
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// The whole payload is this one byte, so a successful pack adds exactly one byte to the
        /// buffer.
        /// </summary>
        public sbyte bReserve;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;


            return terrno;
        }

        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // A null or empty array, or a size larger than the array, fails before any buffer is
            // built.
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr = pack( ref destBuf, cutVer);
            if (terr == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize change only on success; after an error usedSize keeps its
                // earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }


        public TdrError.ErrorType pack( ref  TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            // 0, or any cutVer above CURRVERSION, becomes CURRVERSION; with both versions at 1
            // every call ends up with 1.
            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = destBuf.writeInt8(this.bReserve);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }



        public TdrError.ErrorType unpack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.unpack( ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how far the read got.
            usedSize = srcBuf.getUsedSize();
            return terr;
        }



        public TdrError.ErrorType unpack( ref  TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readInt8(ref this.bReserve);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf, uint cutVer )
        {

            // Endian handling is turned off before reading, and a single byte reads the same
            // either way.
            srcBuf.disableEndian();

            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readInt8(ref this.bReserve);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = this.visualize( ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return terr;
        }

        public TdrError.ErrorType visualize( ref  TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            // The format prints bReserve as 0x followed by two hex digits.
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", this.bReserve);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            return terr;
        }



        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }


        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            // No size field is defined for this type, so both getSizeInfo overloads end with
            // HAVE_NOT_SET_SIZEINFO once the buffer checks pass.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
}
