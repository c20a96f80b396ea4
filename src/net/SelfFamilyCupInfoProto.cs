/*
 * Encodes and decodes a family cup info exchange: a request carrying one reserved integer, and a
 * response carrying a round count plus up to four per-round records of single-byte fields, two
 * scores, an opponent name and an opponent ID. Each type has byte-array wrappers that check the
 * array and then delegate to buffer-based pack, unpack and load. Those methods clamp the cut
 * version to 1 and walk the fields in a fixed order, stopping at the first error code. The
 * response hands its own buffer and cut version to each nested record, so all records share one
 * cursor. pack and unpack use a length-prefixed name and honour the round count, while load reads
 * a fixed 48-byte name and always four records.
 */
namespace net
{
    /// <summary>
    /// Request message whose only payload is iReserve, so pack, unpack and load each move exactly
    /// one 32-bit integer.
    /// </summary>
    public class CSReqSelfFamilyCupInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Sole field on the wire; construct does not reset it, so a reused instance keeps its last
        /// value.
        /// </summary>
        public int iReserve;

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version each method accepts; both are 1, so
        /// every requested version ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Reports success without touching any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        { 
            // Rejects a null or empty array, and a size larger than the array, before any buffer
            // object is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success, taking the array the write
                // buffer reports as its start; on failure the caller's values stay as they were.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cut version of 0, or one above CURRVERSION, selects the newest layout: 0 and 7
            // both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // With both constants at 1 the clamped value is at least 1, so this branch fires only
            // if BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails, reporting how many bytes were
        /// consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            iRet = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Same single-integer read as unpack, except that disableEndian is called on the read
        /// buffer first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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

            iRet = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a fresh text buffer and returns its text even when formatting stops early, so the
        /// string can hold a partial dump.
        /// </summary>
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

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array and then delegates; the delegate never reads it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always reports that no size information is defined and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// One per-round record of five single bytes, two 32-bit scores, a zero-terminated name and a
    /// one-byte ID; the name's wire form differs between pack/unpack and load.
    /// </summary>
    public class OneSelfFamilyCupInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public byte bStatus;
        public byte bResult;
        public byte bWeekDay;
        public byte bHour;
        public byte bMin;
        public int iSelfScore;
        /// <summary>
        /// Zero-terminated name bytes; pack sends only the bytes up to the first zero, and unpack
        /// may replace the array with one sized to the received length.
        /// </summary>
        public byte[] szEnemyFamilyName;
        public byte bEnemyCountryID;
        public int iEnemyScore;

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Bound on the name including its terminator: pack accepts at most 47 text bytes, unpack a
        /// length prefix up to 48, and load reads exactly 48.
        /// </summary>
        public static readonly uint LENGTH_szEnemyFamilyName = 48;

        public OneSelfFamilyCupInfo()
        {
            // A new array is all zeros, so a fresh record packs an empty name as a length prefix
            // of 1 followed by a single zero byte.
            this.szEnemyFamilyName = new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        { 
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in declaration order, with the name as a 4-byte length followed by its
        /// bytes and a zero. For a 2-byte name: 5 single bytes, 4 for iSelfScore, 4 for the length,
        /// 3 for the name, 1 for bEnemyCountryID and 4 for iEnemyScore, 21 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            iRet = destBuf.writeUInt8(this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bWeekDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSelfScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Remembers where the length prefix goes, so it can be filled in once the string has
            // been measured.
            int iDestUsedSizeBeforeCstr = destBuf.getUsedSize();

            // Reserves the prefix's 4 bytes now; the value is written back later because the
            // string's size is not known yet.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Start of the string bytes; the later subtraction measures how much the string took.
            int iDestUsedSizeBeforeStr = destBuf.getUsedSize();

            int iValueLenWithoutNull = TdrTypeUtil.cstrlen(this.szEnemyFamilyName);
            // The text must leave room for the terminator within 48 bytes: a length of 47 passes,
            // while 48 or more is rejected before any string byte is written.
            if (iValueLenWithoutNull >= LENGTH_szEnemyFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Only the bytes before the first zero are written, so anything after the terminator
            // in the array never reaches the wire.
            iRet = destBuf.writeCString(this.szEnemyFamilyName, iValueLenWithoutNull);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Appends the terminator explicitly; unpack rejects a string whose last byte is not
            // zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length includes the terminator: text "Ab" gives 2 bytes plus 1, so 3.
            uint dwCStrLen = (uint) (destBuf.getUsedSize() - iDestUsedSizeBeforeStr);

            // Fills the slot reserved earlier at the remembered offset; the fields that follow
            // continue after the string.
            iRet = destBuf.writeUInt32(dwCStrLen, iDestUsedSizeBeforeCstr);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bEnemyCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iEnemyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            iRet = srcBuf.readUInt8(ref this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bWeekDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSelfScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint dwCStrLen = 0;

            // Reads the 4-byte prefix written by pack, which counts the terminator.
            iRet = srcBuf.readUInt32(ref dwCStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A prefix larger than the unread remainder fails before any allocation, so a bad
            // length cannot cause a large array.
            if (dwCStrLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A too-small array grows to exactly the received length, never beyond 48; a shorter
            // string reuses the existing array.
            if (dwCStrLen > this.szEnemyFamilyName.GetLength(0))
            {
                if (dwCStrLen <= LENGTH_szEnemyFamilyName)
                {
                    this.szEnemyFamilyName = new byte[dwCStrLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero length is refused because even an empty name carries its terminator.
            if (1 > dwCStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szEnemyFamilyName, (int)dwCStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last received byte must be the terminator.
            if (0 != this.szEnemyFamilyName[dwCStrLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The text must contain no earlier zero: bytes 'A',0,0 with prefix 3 give a length of
            // 1 plus 1, so 2, which conflicts with 3.
            int iValueLenWithNull = TdrTypeUtil.cstrlen(this.szEnemyFamilyName) + 1;
            if (dwCStrLen != iValueLenWithNull)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt8(ref this.bEnemyCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iEnemyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout instead of the length-prefixed one: the name takes exactly 48
        /// bytes, with no prefix and no terminator check, so each record is 5 + 4 + 48 + 1 + 4 = 62
        /// bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any field is read; when this record is nested in the response, the
            // same srcBuf receives the call once per record.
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

            iRet = srcBuf.readUInt8(ref this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bWeekDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSelfScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The fixed width comes from LENGTH_szEnemyFamilyName; an array that an earlier unpack
            // shortened is reallocated to 48 bytes here.
            int dwCStrLen = (int) LENGTH_szEnemyFamilyName;

            if (dwCStrLen > this.szEnemyFamilyName.GetLength(0))
            {
                this.szEnemyFamilyName = new byte[LENGTH_szEnemyFamilyName];
            }

            iRet = srcBuf.readCString(ref this.szEnemyFamilyName, dwCStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bEnemyCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iEnemyScore);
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
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Single-byte fields print as two-digit hex, so a bHour of 9 appears as 0x09; the scores
        /// print in decimal, and the name goes through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", this.bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeekDay]", "0x{0:x2}", this.bWeekDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHour]", "0x{0:x2}", this.bHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMin]", "0x{0:x2}", this.bMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelfScore]", "{0:d}", this.iSelfScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyFamilyName]", this.szEnemyFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEnemyCountryID]", "0x{0:x2}", this.bEnemyCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyScore]", "{0:d}", this.iEnemyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always reports that no size information is defined and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Response holding nRoundCount and up to four per-round records; pack and unpack move only the
    /// first nRoundCount records, while load always moves four.
    /// </summary>
    public class CSResSelfFamilyCupInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of valid entries at the front of astSelfFamilyCupInfo; pack, unpack and visualize
        /// require it to be 0 to 4.
        /// </summary>
        public short nRoundCount;
        public OneSelfFamilyCupInfo[] astSelfFamilyCupInfo;

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Pre-fills all four slots, so every index the methods below can touch holds a record.
        /// </summary>
        public CSResSelfFamilyCupInfo()
        {
            this.astSelfFamilyCupInfo = new OneSelfFamilyCupInfo[4];
            for(int i=0; i<4; ++i)
            {
                astSelfFamilyCupInfo[i] = new OneSelfFamilyCupInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        { 
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            // The count is written before it is validated, so a negative or too-large count leaves
            // its 2 bytes in destBuf when the error is returned.
            iRet = destBuf.writeInt16(this.nRoundCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Accepted counts are 0 to 4: -1 returns TDR_ERR_MINUS_REFER_VALUE, and 5 returns
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > this.nRoundCount) 
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (nRoundCount > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The caller may have replaced the array, so it must still hold at least nRoundCount
            // records.
            if (this.astSelfFamilyCupInfo.Length < this.nRoundCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Records pack one after another into the same destBuf with the same cutVer; entries
            // past the count are not sent. With a count of 2 and two 2-byte names, this gives 2 +
            // 21 + 21 = 45 bytes.
            for (int i=0; i<this.nRoundCount; ++i)
            {
                iRet = this.astSelfFamilyCupInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            } 

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            iRet = srcBuf.readInt16(ref this.nRoundCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same 0-to-4 range as pack, checked after reading, so nRoundCount keeps the received
            // value even when the error is returned.
            if (0 > this.nRoundCount) 
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (nRoundCount > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array grows to exactly the received count only when it is too short; a longer
            // array is kept, and slots past the count keep their earlier contents.
            if (this.astSelfFamilyCupInfo.Length < this.nRoundCount)
            {
                this.astSelfFamilyCupInfo = new OneSelfFamilyCupInfo[this.nRoundCount];
                for(int i=0; i<this.nRoundCount; ++i)
                {
                    astSelfFamilyCupInfo[i] = new OneSelfFamilyCupInfo();
                }
            }

            // Each record decodes in place from the shared srcBuf, so a failure partway leaves
            // earlier records updated and later ones untouched.
            for (int i=0; i<this.nRoundCount; ++i)
            {
                iRet = this.astSelfFamilyCupInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            } 

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }
        
        /// <summary>
        /// Reads the count but, unlike unpack, neither range-checks it nor uses it to limit the
        /// loop: four fixed 62-byte records follow, 2 + 4 × 62 = 250 bytes in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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

            iRet = srcBuf.readInt16(ref this.nRoundCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Restores four slots if the array has fewer, because the loop below always touches
            // indices 0 to 3.
            if (this.astSelfFamilyCupInfo.Length < 4)
            {
                this.astSelfFamilyCupInfo = new OneSelfFamilyCupInfo[4];
                for(int i=0; i<4; ++i)
                {
                    astSelfFamilyCupInfo[i] = new OneSelfFamilyCupInfo();
                }
            }

            for (int i=0; i<4; ++i)
            {
                // Each nested load calls disableEndian again on the same srcBuf before reading its
                // record.
                iRet = this.astSelfFamilyCupInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

        /// <summary>
        /// Prints the count, then each non-null record among the first nRoundCount under an indexed
        /// header; the record is indented one level deeper, but a negative indent is passed through
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRoundCount]", "{0:d}", this.nRoundCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The range check comes after the count is printed, so an out-of-range value still
            // appears in the output before the error.
            if (0 > this.nRoundCount) 
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (nRoundCount > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i=0; i<this.nRoundCount; ++i)
            {
                // Null slots are skipped without a header, so the dump can list fewer records than
                // the count.
                if (null != this.astSelfFamilyCupInfo[i])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSelfFamilyCupInfo]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }

                    if (0 > indent) {
                        iRet = this.astSelfFamilyCupInfo[i].visualize(ref destBuf, indent, separator);
                    } else {
                        iRet = this.astSelfFamilyCupInfo[i].visualize(ref destBuf, (indent + 1), separator);
                    }

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always reports that no size information is defined and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
