/*
 * Encodes and decodes a request made of a one-byte flag, bNeedBroadcast, and a zero-terminated
 * byte string, szPresenteeRoleName, of at most 48 bytes including the terminator. The byte-array
 * entry points check their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf and call the
 * buffer overloads, which clamp cutVer before touching data. pack and unpack share a
 * length-prefixed layout: one flag byte, a four-byte length, then the string bytes and their zero
 * terminator. load does not use that prefix; after disableEndian it reads the flag and then a
 * fixed 48 bytes for the name. visualize prints the flag in hex and the name as a string.
 */
using System;

namespace net
{
    public class CSReqPresentNewYearFund : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so every call runs with cutVer 1 after clamping.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Stored and sent as a single unsigned byte; visualize shows it as two hex digits.
        /// </summary>
        public byte bNeedBroadcast;
        /// <summary>
        /// Capacity of szPresenteeRoleName including its terminator; pack therefore accepts at most
        /// 47 non-zero bytes, and unpack rejects a length prefix above 48.
        /// </summary>
        public static readonly UInt32 LENGTH_szPresenteeRoleName = 48;
        /// <summary>
        /// Treated as a C-style string: its length is the count of bytes before the first zero, and
        /// bytes after that zero are not packed.
        /// </summary>
        public byte[] szPresenteeRoleName;

        public CSReqPresentNewYearFund()
        {
            // Starts as 48 zero bytes, which packs as an empty name with a length prefix of 1.
            this.szPresenteeRoleName = new byte[(UInt32)(48)];
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Null, empty or oversized-size input is rejected; on success buffer and usedSize are
        /// refreshed from the writer, and on failure they are left alone.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0, or anything above 1, is turned into 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeUInt8(bNeedBroadcast);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Remembers where the four-byte length will go, reserves that space, then records
            // where the string begins, so the length can be filled in once the string has been
            // written.
            int szPresenteeRoleName_post = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(UInt32));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int szPresenteeRoleName_pre = destBuf.getUsedSize();

            // A name with 48 or more bytes before its first zero is refused because the terminator
            // would not fit in 48 bytes; 47 bytes is the longest accepted.
            int varOfszPresenteeRoleName = TdrTypeUtil.cstrlen(szPresenteeRoleName);
            if (varOfszPresenteeRoleName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Writes only the bytes before the first zero; the terminator is added by the separate
            // one-byte write that follows.
            _error = destBuf.writeCString(szPresenteeRoleName, varOfszPresenteeRoleName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(0);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            {
                // The length counts the string plus its terminator and is written back into the
                // reserved slot. Example: a 5-byte name gives 5 + 1 = 6, so the packed request is
                // 1 + 4 + 6 = 11 bytes.
                UInt32 szPresenteeRoleName_len = (UInt32)(destBuf.getUsedSize() - szPresenteeRoleName_pre);
                _error = destBuf.writeUInt32(szPresenteeRoleName_len, szPresenteeRoleName_post);
                if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// Validates the array like pack; usedSize is updated after the inner unpack whether it
        /// succeeded or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref bNeedBroadcast);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // The length prefix written by pack: the string bytes plus the terminator.
            UInt32 szPresenteeRoleName_len = 0;
            _error = srcBuf.readUInt32(ref szPresenteeRoleName_len);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // A prefix claiming more bytes than remain in the reader fails with
            // TDR_ERR_SHORT_BUF_FOR_READ before any allocation.
            if (szPresenteeRoleName_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when it is shorter than the prefix; a prefix up to 48
            // gets a new array of exactly that length, and a larger one is refused.
            if (szPresenteeRoleName_len > szPresenteeRoleName.GetLength(0))
            {
                if (szPresenteeRoleName_len <= LENGTH_szPresenteeRoleName)
                {
                    szPresenteeRoleName = new byte[(UInt32)(szPresenteeRoleName_len)];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A prefix of 0 leaves no room for the terminator and fails here with
            // TDR_ERR_STR_LEN_TOO_SMALL.
            if (1 > szPresenteeRoleName_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szPresenteeRoleName, (int)(szPresenteeRoleName_len));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // The last byte covered by the prefix must be zero, and the first zero must sit
            // exactly there. Example: a prefix of 6 with a zero at index 5 and none before passes,
            // since cstrlen 5 + 1 = 6; an extra zero at index 2 gives 2 + 1 = 3 and
            // TDR_ERR_STR_LEN_CONFLICT.
            if (szPresenteeRoleName[(int)((int)(szPresenteeRoleName_len) - 1)] != (byte)(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlenOfszPresenteeRoleName = TdrTypeUtil.cstrlen(szPresenteeRoleName) + 1;
            if (szPresenteeRoleName_len != strlenOfszPresenteeRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return _error;
        }

        /// <summary>
        /// Same checks as the unpack wrapper, forwarding to the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before the version check, so it takes effect on the reader even if load
            // returns early.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref bNeedBroadcast);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Both branches give 48, so load always reads a fixed 48-byte field with no length
            // prefix and does not check where the terminator lies; an array shorter than 48 bytes
            // is first replaced by a 48-byte one.
            UInt32 szPresenteeRoleName_len = CURRVERSION >= 1 ? (UInt32)(48) : (UInt32)(48);
            if (szPresenteeRoleName.GetLength(0) < szPresenteeRoleName_len)
            {
                szPresenteeRoleName = new byte[(UInt32)(LENGTH_szPresenteeRoleName)];
            }
            _error = srcBuf.readCString(ref szPresenteeRoleName, (int)(szPresenteeRoleName_len));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            // The text gathered so far is always handed back to buffer, even after a print error.
            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // The format "0x{0:x2}" shows the flag as two hex digits, so 1 prints as 0x01.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNeedBroadcast]", "0x{0:x2}", bNeedBroadcast);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPresenteeRoleName]", szPresenteeRoleName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Rejects an empty array or a size past its end, then delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written and srcBuf is not
        /// read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
