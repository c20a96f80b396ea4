/*
 * Carries a SkillList as the whole body of a forget-skill response, adding no fields of its own.
 * The byte[] overloads validate their array and build a buffer object. The buffer-object overloads
 * clamp cutVer and hand the work to stSkillList. The wire form is therefore the nested list's
 * form: a 16-bit count followed by entries. pack and unpack form a round trip, while load follows
 * SkillList.load's fixed 100-entry layout.
 */
using System;

namespace net
{
    public class ResponseForgetSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public ResponseForgetSkill() {
            // The nested list is allocated up front, so a freshly constructed response can be
            // packed or visualized at once; it then encodes an empty list, since iSpellNum starts
            // at 0.
            stSkillList = new SkillList();
        }

        /// <summary>
        /// With both versions at 1, clamping leaves cutVer at 1 in every call, and the BASEVERSION
        /// comparison never fails.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// All encoded content lives in this one field; replacing it swaps the whole payload.
        /// </summary>
        public SkillList stSkillList;

        /// <summary>
        /// A no-op that returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }


        public TdrError.ErrorType pack( ref byte[] buffer, int size, 
                                        ref int usedSize, uint cutVer) {
            // The argument check happens before TdrWriteBuf is built, so an invalid size never
            // reaches the buffer class.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // On failure nothing is written back; the caller's buffer reference and usedSize are
            // untouched.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // For example, cutVer 0 and cutVer 3 are both replaced by CURRVERSION (1) before use.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Errors from the nested list, such as a count outside 0 to 100, are returned
            // unchanged to the caller.
            iRet = this.stSkillList.pack(ref destBuf, cutVer);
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
            
            // Set on both success and failure; after an error it reflects how far the read
            // position had moved.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = this.stSkillList.unpack(ref srcBuf, cutVer);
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
            // disableEndian is applied to the shared srcBuf before stSkillList.load reads from it.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            // SkillList.load consumes a 2-byte count plus 100 four-byte slots regardless of the
            // count, so a load needs at least 402 bytes of input.
            iRet = this.stSkillList.load(ref srcBuf, cutVer);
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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[stSkillList]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            // A negative indent is not incremented for the nested list. Otherwise the nested
            // fields are printed at indent + 1, for example 2 becomes 3.
            if ( 0 > indent ) {
                iRet = this.stSkillList.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stSkillList.visualize(ref destBuf, 
                                                  indent + 1, separator);
            }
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
            // No size-information field is defined, so every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            
        }
    }
}
