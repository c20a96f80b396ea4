/*
 * Encodes and decodes a message that carries an inviter's 64-bit role ID and a name held as a
 * NUL-terminated byte string of at most 48 bytes. pack writes the ID, then a 4-byte length, then
 * the name bytes and a terminating zero. It reserves the length slot first and fills it in once
 * the string size is known. unpack reads that length and checks it against the remaining input,
 * the name array's capacity, and the string's actual terminator. load instead reads a fixed
 * 48-byte block with no length prefix. visualize prints both fields, and getSizeInfo reports that
 * there is no size field.
 */
namespace net
{
    using System;
    using tsf4g_tdr_csharp;

    
    public class CSTeamNotifyInviteJoinTeam: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Always the first 8 bytes of every encoding of this message.
        /// </summary>
        public UInt64 ullInviterRoleID;
        /// <summary>
        /// Holds the name as raw bytes ending in a zero byte; cstrlen counts bytes up to the first
        /// zero.
        /// </summary>
        public byte[] szInviterName;
        /// <summary>
        /// Limits the name to 48 bytes including the terminator, which allows at most 47 bytes of
        /// text.
        /// </summary>
        public static readonly UInt32 LENGTH_szInviterName = 48;
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Allocates the name array at full capacity, so unpack normally never needs to grow it.
        /// </summary>
        public CSTeamNotifyInviteJoinTeam()
        {
            szInviterName = new byte[48];
        }
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; the name array is created by the
        /// constructor, not here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any encoding
            // starts.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Updated only on success; an error leaves buffer and usedSize exactly as the
                // caller passed them.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps the cut version: 0 or anything above CURRVERSION becomes CURRVERSION, which
            // is 1.
            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt64(ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Records where the 4-byte length slot starts, so the true length can be written back
            // there after the string.
            int iEntryPos=destBuf.getUsedSize();
            // Skips 4 bytes for now, because the string's encoded size is unknown until it has
            // been written.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCpBegPos=destBuf.getUsedSize();
            // Counts bytes up to the first zero; for a name holding "Bob" followed by zeros, this
            // gives 3.
            int nLen = TdrTypeUtil.cstrlen(szInviterName);
            // A count of 48 or more would leave no room for the terminator within 48 bytes, so 47
            // is the longest name accepted.
            if (nLen >= 48)
            {
    
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szInviterName, nLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Adds the terminator explicitly, because writeCString is given only the nLen text
            // bytes.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Works out to nLen + 1; for "Bob" this is 4, so the message is 8 ID bytes, 4 length
            // bytes and 4 string bytes, 16 in all.
            int iCpSize=destBuf.getUsedSize() - iCpBegPos;
            // Back-patches the reserved slot at iEntryPos without moving the write position.
            iRet = destBuf.writeUInt32((UInt32)(iCpSize), iEntryPos);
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
            // usedSize is reported whether or not decoding succeeded.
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
            // Reads the ID first, so on a later error the ID field may already hold the new value.
            iRet = srcBuf.readUInt64(ref ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 iCpSize = 0;
            // This is the length prefix that pack wrote; it counts the terminator.
            iRet = srcBuf.readUInt32(ref iCpSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Refuses a declared length longer than the unread input before touching the name
            // array.
            if ((Int32)iCpSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
    
            // Grows the array only when the declared length exceeds its current size, and then to
            // exactly that length; lengths above 48 are rejected.
            if ((Int32)iCpSize > szInviterName.GetLength(0)) {
                if((Int32)iCpSize <= LENGTH_szInviterName)
                {
                    szInviterName = new byte[(Int32)iCpSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length leaves no room for the terminator, so it is refused before reading.
            if (1 > iCpSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly iCpSize bytes into the start of the array; any bytes past that keep
            // their earlier contents.
            iRet = srcBuf.readCString(ref szInviterName, (Int32)iCpSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The last byte read must be the terminator; "Bob" sent without its zero fails here.
            if (szInviterName[(Int32)iCpSize - 1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also rejects embedded zeros: for the bytes "B", 0, "b", 0 with length 4, cstrlen
            // gives 1, and 1 + 1 is not 4.
            int nCstrLen = TdrTypeUtil.cstrlen(szInviterName);
            if(nCstrLen + 1 != (Int32)iCpSize) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
            // Unlike unpack, load calls disableEndian on the reader and expects no length prefix
            // for the name.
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
            // Always consumes a fixed 48-byte block for the name, whatever its actual text length.
            int iCpSize = 48;
            // Replaces an array shorter than 48 so that the fixed-size read fits.
            if (szInviterName.GetLength(0) < (Int32)iCpSize) {
                szInviterName = new byte[LENGTH_szInviterName];
            }
            // After this read, nothing checks for a terminator or a length, unlike in unpack.
            iRet = srcBuf.readCString(ref szInviterName, (Int32)iCpSize);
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
            // The text is returned even when a print step failed, so it can be partial.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the ID in decimal, then the name as a string, each under its bracketed label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInviterRoleID]", "{0:d}", ullInviterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szInviterName]", szInviterName);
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
            // The overload below always returns the same code, so sizeInfo stays unset.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // This message has no size field, so the result is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
