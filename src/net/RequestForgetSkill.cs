/*
 * Serializes a request whose only content is the one-byte bReserve field. Each byte[] overload
 * validates the array, wraps it in a read or write buffer and calls the buffer-object overload.
 * That overload clamps cutVer to CURRVERSION and then writes or reads bReserve. unpack and load
 * read the same single byte, and load only adds a disableEndian call first. visualize renders the
 * field as decimal text.
 */
using System;

namespace net
{
    public class RequestForgetSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public RequestForgetSkill() {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// bReserve is the whole payload. It is written and read as an unsigned 8-bit value, so any
        /// value from 0 to 255 is carried.
        /// </summary>
        public byte bReserve;

        /// <summary>
        /// Always returns TDR_NO_ERROR without touching bReserve, which keeps its default of 0
        /// until set or read.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }


        public TdrError.ErrorType pack( ref byte[] buffer, int size, 
                                        ref int usedSize, uint cutVer) {
            // A null array, an empty array, or a size beyond the array's length is refused with
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // Only a successful pack updates the caller's buffer and usedSize; usedSize then holds
            // the bytes written by the one writeUInt8 call.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 selects the current version, and any value over CURRVERSION is lowered to
            // it; here both cases yield 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // If the write buffer has no room left, writeUInt8's error is returned as is and
            // nothing else is attempted.
            iRet = destBuf.writeUInt8(this.bReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }


            return iRet;
        }

        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                            ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            
            // usedSize is taken from srcBuf whether or not the read succeeded.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8(ref this.bReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // load and unpack take the same steps; load adds this disableEndian call on srcBuf
            // before reading bReserve.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8(ref this.bReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }


            return iRet;
        }


        public TdrError.ErrorType visualize( ref string buffer, 
                                             int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                            int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The {0:d} format prints bReserve as a decimal integer, so a value of 5 appears as 5
            // after the [bReserve] label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[bReserve]", "{0:d}", new object[]{this.bReserve});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            
            
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left exactly as the caller
            // passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            
        }
    }
}
