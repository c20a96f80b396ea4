/*
 * Serializes the payload for union selector 5: an end time, a leader country, a leader name held
 * as a zero-terminated byte string of at most 48 bytes, a job type and a character type. pack
 * writes the name as a 4-byte length prefix followed by its bytes and a terminating zero, and
 * fills in the prefix once the string is written. unpack reverses this and checks the prefix, the
 * terminator and the string's own length against each other. load reads the name as a fixed
 * 48-byte field with no prefix, so bytes produced by pack are not laid out the way load expects.
 * Every path keeps the field order EndTime, LeaderCountry, LeaderKing, LeaderJobType,
 * LeaderCharacterType.
 */
namespace net
{
    public class NanmanInfoStop : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Upper bound for LeaderKing, terminator included. unpack rejects any longer length
        /// prefix, and load reads exactly this many bytes.
        /// </summary>
        public static readonly uint LENGTH_LeaderKing = 48;
        public int EndTime;
        public int LeaderCountry;
        /// <summary>
        /// A public field, so a caller may replace it with an array of another length. The
        /// constructor allocates 48 bytes, and unpack may swap in an array sized to the incoming
        /// prefix.
        /// </summary>
        public byte[] LeaderKing;
        public byte LeaderJobType;
        public int LeaderCharacterType;
        public NanmanInfoStop()
        {
            LeaderKing = new byte[48];
        }
        #region construct
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        #endregion
        #region pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            if (iRet == 0)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(EndTime);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(LeaderCountry);
            if (iRet != 0)
            {
                return iRet;
            }
            // Records where the length prefix belongs and reserves four bytes for it. It then
            // records where the string starts, so the string's byte count can be computed once it
            // has been written.
            int lenOfszLeaderKing = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != 0)
            {
                return iRet;
            }
            int stopLenOfszLeaderKing = destBuf.getUsedSize();
            // cstrlen gives the string length without its terminator. A length of 48 or more
            // leaves no room for the terminator within the 48-byte limit, so it is rejected before
            // anything is written.
            int iStrLenLeaderKing = TdrTypeUtil.cstrlen(LeaderKing);
            if(iStrLenLeaderKing >=  48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(LeaderKing, iStrLenLeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            // The terminator is written explicitly, so the prefix counts it. For the name "abc",
            // the prefix is 4 and the bytes are a, b, c, 0.
            iRet = destBuf.writeUInt8(0);
            if (iRet != 0)
            {
                return iRet;
            }
            // The prefix value is the number of bytes written since the reserved slot. It is then
            // stored into that slot at the remembered offset rather than at the current position.
            uint lenOfszLeaderKingV = (uint)(destBuf.getUsedSize() - stopLenOfszLeaderKing);
            iRet = destBuf.writeUInt32(lenOfszLeaderKingV, lenOfszLeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(LeaderJobType);
            if (iRet != 0)
            {
                return iRet;
            }
            // With "abc" as the leader name, the whole record is 21 bytes: two 4-byte integers,
            // the 4-byte prefix, 4 string bytes, the 1-byte job type and a final 4-byte integer.
            iRet = destBuf.writeInt32(LeaderCharacterType);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref EndTime);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref LeaderCountry);
            if (iRet != 0)
            {
                return iRet;
            }
            uint refLenOfszLeaderKing = 0;
            // The prefix read here is the byte count pack stored, terminator included.
            iRet = srcBuf.readUInt32(ref refLenOfszLeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            // This check runs before any reallocation, so a prefix larger than the remaining input
            // fails as a short buffer rather than as an oversized string.
            if (refLenOfszLeaderKing > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // LeaderKing is grown to exactly the prefix length only when the current array is too
            // small, and a prefix above 48 is rejected. The array is never shrunk, so after a
            // short name it keeps its earlier length.
            if(refLenOfszLeaderKing > LeaderKing.GetLength(0)) {
                if(refLenOfszLeaderKing <= LENGTH_LeaderKing) {
                    LeaderKing = new byte[refLenOfszLeaderKing];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero prefix would leave no room for a terminator and would make the index
            // refLenOfszLeaderKing - 1 below wrap around as an unsigned value.
            if(refLenOfszLeaderKing < 1) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref LeaderKing, (int)refLenOfszLeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            // The last byte covered by the prefix must be the terminator.
            if (LeaderKing[refLenOfszLeaderKing - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The prefix must also equal the string's own length plus one, so a zero earlier
            // inside the prefixed bytes is rejected. For example, a prefix of 4 with the bytes a,
            // b, 0, 0 gives 2 + 1 = 3 and fails with TDR_ERR_STR_LEN_CONFLICT.
            int iLenOfLeaderKing = TdrTypeUtil.cstrlen(LeaderKing) + 1;
            if (refLenOfszLeaderKing != iLenOfLeaderKing)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readUInt8(ref LeaderJobType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref LeaderCharacterType);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region load
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the reader before any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref EndTime);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref LeaderCountry);
            if (iRet != 0)
            {
                return iRet;
            }
            // Reads the name as a fixed 48-byte field with no length prefix and without unpack's
            // terminator and length checks.
            int i16SzLeaderKing = 48;
            // Because LeaderKing is public, a caller may have stored a shorter array; it is
            // replaced with a 48-byte one so the fixed-width read fits.
            if (LeaderKing.GetLength(0) < i16SzLeaderKing) {
                LeaderKing = new byte[LENGTH_LeaderKing];
            }
            iRet = srcBuf.readCString(ref LeaderKing, i16SzLeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref LeaderJobType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref LeaderCharacterType);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region visualize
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
            // The integers and the job type print in decimal, while LeaderKing is passed to
            // printString as its raw byte array.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[EndTime]", "{0:d}", EndTime );
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[LeaderCountry]", "{0:d}", LeaderCountry );
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
                "[LeaderKing]", LeaderKing);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[LeaderJobType]", "{0:d}", LeaderJobType );
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[LeaderCharacterType]", "{0:d}", LeaderCharacterType );
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region getSizeInfo
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the buffer, but the overload below never reads it, so a valid buffer still
            // gives TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
