/*
 * Wraps one SkillList as a message body and forwards every serialization call to it. Each byte[]
 * entry point checks the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and calls
 * the overload that takes that buffer object. That overload clamps cutVer and delegates to
 * stSkillList, so the encoded bytes are exactly those of the nested list. pack and unpack form a
 * matching pair; load is a separate read path that calls disableEndian first and then
 * SkillList.load, which uses a fixed-length layout.
 */
using System;

namespace net
{
    public class NotifySkillList : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public NotifySkillList() {
            // stSkillList is created here so pack, unpack, load and visualize can dereference it
            // without a null check; assigning null to it afterwards would make those calls throw
            // NullReferenceException.
            stSkillList = new SkillList();
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. After cutVer is clamped it can only be 1, so the
        /// TDR_ERR_CUTVER_TOO_SMALL branches cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public SkillList stSkillList;

        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; the fields keep whatever the constructor
        /// set.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }


        public TdrError.ErrorType pack( ref byte[] buffer, int size, 
                                        ref int usedSize, uint cutVer) {
            // Rejects a null or empty array, and any size larger than the array, before a buffer
            // object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize are written back only on success; on any error the caller's
            // variables keep their previous values.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the current version. For example, 0 becomes
            // 1 and 7 becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The clamped cutVer is passed down, so the nested SkillList encodes at the same
            // version as this wrapper.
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
            
            // usedSize is assigned even when unpack fails, so in that case it reflects how far
            // srcBuf had been read when the error occurred.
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
            // Unlike unpack, this path calls disableEndian on srcBuf and then SkillList.load,
            // which reads all 100 array slots instead of iSpellNum of them.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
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
            
            // A negative indent is passed to the nested list unchanged. Otherwise the list prints
            // one level deeper, so indent 0 becomes 1 for its fields.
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
            // No size-information field is defined, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            
        }
    }
}
