/*
 * Encodes and decodes a message made of a 64-bit target role ID and a target name stored as a
 * NUL-terminated byte string limited to 48 bytes. On the wire the ID comes first, then a 4-byte
 * length, then the name bytes including their zero terminator. pack reserves the length slot and
 * patches it once the string size is known. unpack checks that length against the remaining input,
 * the array capacity and the actual terminator position. load reads a fixed 48-byte name block
 * with no prefix. visualize prints both fields, and getSizeInfo always reports that the message
 * has no size field.
 */
namespace net
{
    using System;
    using tsf4g_tdr_csharp;

    
    public class CSTeamNotifyLeaderJoinTeamReq: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Encoded as the first 8 bytes of the message.
        /// </summary>
        public UInt64 ullTargetRoleID;
        /// <summary>
        /// Raw name bytes; only the bytes before the first zero count as text for cstrlen.
        /// </summary>
        public byte[] szTargetName;
        /// <summary>
        /// The capacity includes the terminator, so at most 47 text bytes can be packed.
        /// </summary>
        public static readonly UInt32 LENGTH_szTargetName = 48;
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Starts the name array at its full 48 bytes, so decoding a valid length never has to grow
        /// it.
        /// </summary>
        public CSTeamNotifyLeaderJoinTeamReq()
        {
            szTargetName = new byte[48];
        }
        /// <summary>
        /// Leaves all fields as they are and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Fails for a null or empty array, and for a size that exceeds the array's length.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Set only after a successful encode; on error the caller's values remain.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Turns a cut version of 0, or one greater than CURRVERSION, into CURRVERSION; with
            // both constants at 1 the result is always 1.
            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt64(ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Marks the offset of the length slot so it can be filled once the string has been
            // written.
            int iEntryPos=destBuf.getUsedSize();
            // Leaves 4 bytes for the length, whose value depends on the string written next.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCpBegPos=destBuf.getUsedSize();
            // Counts text bytes up to the first zero; an array that starts with a zero gives 0 and
            // encodes as just the terminator.
            int nLen = TdrTypeUtil.cstrlen(szTargetName);
            // Stops at 48 so that the text and its terminator never exceed the 48-byte limit that
            // unpack enforces.
            if (nLen >= 48)
            {
    
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szTargetName, nLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // writeCString is told to write only nLen bytes, so the terminator is added here.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Equals nLen + 1; an empty name gives 1, so the message is 8 + 4 + 1 = 13 bytes.
            int iCpSize=destBuf.getUsedSize() - iCpBegPos;
            // Fills the slot reserved earlier, at its saved offset, with the string's encoded
            // size.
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
            // usedSize is assigned even when unpack returned an error.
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
            // The ID is overwritten before the name is validated, so a failed decode can leave the
            // ID changed.
            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 iCpSize = 0;
            // Reads the string length written by pack, which includes the terminator.
            iRet = srcBuf.readUInt32(ref iCpSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Refuses a declared length longer than the bytes still unread.
            if ((Int32)iCpSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
    
            // A length above the current array size is allowed only up to 48; the array then gets
            // exactly that many bytes.
            if ((Int32)iCpSize > szTargetName.GetLength(0)) {
                if((Int32)iCpSize <= LENGTH_szTargetName)
                {
                    szTargetName = new byte[(Int32)iCpSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A length of 0 could not contain the required terminator.
            if (1 > iCpSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Fills only the first iCpSize bytes; later bytes of a larger array keep their old
            // values.
            iRet = srcBuf.readCString(ref szTargetName, (Int32)iCpSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The final byte read must be zero, otherwise the declared length and the string
            // disagree.
            if (szTargetName[(Int32)iCpSize - 1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must be that final byte: a declared length of 5 for "Al" followed by
            // a zero gives 2 + 1 = 3, so it is refused.
            int nCstrLen = TdrTypeUtil.cstrlen(szTargetName);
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
            // load calls disableEndian on the reader and reads the name without the length prefix
            // that unpack expects.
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
            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Always reads a fixed 48 bytes for the name, regardless of where its terminator
            // falls.
            int iCpSize = 48;
            // Ensures the array can hold the fixed 48-byte read.
            if (szTargetName.GetLength(0) < (Int32)iCpSize) {
                szTargetName = new byte[LENGTH_szTargetName];
            }
            // Unlike unpack, this path does no terminator or length check after reading.
            iRet = srcBuf.readCString(ref szTargetName, (Int32)iCpSize);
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
            // The text is copied out even after a failed print, so it may be incomplete.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the ID in decimal and then the name as text, each under its bracketed label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetName]", szTargetName);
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
            // The result comes straight from the overload below, so sizeInfo is never assigned.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO because the message defines no size
            // field.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
