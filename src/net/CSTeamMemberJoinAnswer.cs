/*
 * Encodes and decodes a two-field message, an inviter's 64-bit role ID followed by a one-byte
 * result, using TDR buffers. pack writes the ID and then the byte. unpack and load read them back
 * in that same order, so the layout is a fixed 9 bytes, with the ID in the first 8 bytes and the
 * result in the ninth. The byte-array overloads validate the caller's array and delegate to the
 * buffer overloads. visualize prints both fields, and getSizeInfo reports that there is no size
 * field.
 */
namespace net
{
    using System;
    using tsf4g_tdr_csharp;

    
    public class CSTeamMemberJoinAnswer: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Occupies the first 8 bytes of the encoded message.
        /// </summary>
        public UInt64 ullInviterRoleID;
        /// <summary>
        /// Occupies the single byte after the ID; the code stores any value from 0 to 255 without
        /// checking its meaning.
        /// </summary>
        public byte bResult;
        /// <summary>
        /// With base and current version both 1, every cut version is clamped to 1, so the encoded
        /// layout never varies.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    
        /// <summary>
        /// Does nothing and always reports success; fields start as 0.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Fails fast on a null or empty array, or when size is larger than the array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Both outputs change only when the whole message encoded; on error the caller's
                // buffer and usedSize are unchanged.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cut version of 0 or one above CURRVERSION is replaced by CURRVERSION, so 0 and 2
            // both become 1.
            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The ID must come first; unpack and load read in exactly this order, and reversing
            // the two writes would misalign every decode.
            iRet = destBuf.writeUInt64(ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // If this write fails, the ID is already in the buffer, but the error is returned and
            // the wrapper does not report usedSize.
            iRet = destBuf.writeUInt8(bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
    
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even on failure; if only the ID was read, it would be 8.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order matches pack: the 8-byte ID, then the result byte.
            iRet = srcBuf.readUInt64(ref ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A buffer holding only 8 bytes fails here, after ullInviterRoleID has already been
            // overwritten.
            iRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
    
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Only this disableEndian call sets load apart from unpack; the same two fields are
            // read in the same order.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
    
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The visual text is handed back even if printing stopped early.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields are printed in decimal, each under its bracketed label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInviterRoleID]", "{0:d}", ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // A failure on the first field returns before this line runs, so the output then holds
            // no result line.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The overload below always gives the same answer, so sizeInfo is never filled in.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO because this message has no size field.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
