/*
 * Encodes the reply to a learn-skill request as two fixed fields: a one-byte bLearnResult followed
 * by a four-byte dwSpellID, five bytes in all. The byte[] overloads check the array and build a
 * read or write buffer. The buffer-object overloads clamp cutVer and then move the two fields in
 * that order. unpack and load read the same layout, with load calling disableEndian first.
 * visualize prints both fields as decimal.
 */
using System;

namespace net
{
    public class ResponseLearnSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public ResponseLearnSkill() {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// bLearnResult is an unsigned byte, 0 to 255. This class assigns no meaning to its values
        /// and only carries them.
        /// </summary>
        public byte bLearnResult;
        /// <summary>
        /// dwSpellID is carried as an unsigned 32-bit value and serialized after bLearnResult.
        /// </summary>
        public UInt32 dwSpellID;

        /// <summary>
        /// Returns TDR_NO_ERROR and leaves both fields at their defaults of 0.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }


        public TdrError.ErrorType pack( ref byte[] buffer, int size, 
                                        ref int usedSize, uint cutVer) {
            // Validation rejects null, empty, or size > length, and returns before any buffer
            // object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // A successful pack sets usedSize to the bytes written for the two fields; a failed
            // one leaves both ref arguments alone.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer of 0 or greater than 1 is clamped to CURRVERSION, 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Field order on the wire is bLearnResult then dwSpellID. unpack and load read in this
            // same order, so changing one side without the other would misread both fields.
            iRet = destBuf.writeUInt8(this.bLearnResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // If only the first byte fits, the writeUInt32 error is returned after bLearnResult
            // has already been written into destBuf.
            iRet = destBuf.writeUInt32(this.dwSpellID);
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
            
            // usedSize is assigned even on a failed read, so a short buffer reports how many bytes
            // were consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8(ref this.bLearnResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // If this read fails, bLearnResult has already been overwritten with the new byte
            // while dwSpellID may keep its old value.
            iRet = srcBuf.readUInt32(ref this.dwSpellID);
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
            // This disableEndian call on srcBuf is the only step load adds to the unpack sequence.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8(ref this.bLearnResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwSpellID);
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
            // bLearnResult is printed in decimal under its bracketed label; an early error from
            // printVariable stops before dwSpellID is printed.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[bLearnResult]", "{0:d}", new object[]{this.bLearnResult});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }


            // dwSpellID is printed in decimal, so 1001 appears as 1001.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[dwSpellID]", "{0:d}", new object[]{this.dwSpellID});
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            
        }
    }
}
