/*
 * Serializes one voice-chat notification record to and from byte buffers in three forms. pack and
 * unpack write and read a layout in which each string carries a length prefix. load reads a layout
 * in which each string has a fixed width, after disabling endian handling on the read buffer.
 * visualize renders every field as indented text. The byte-array wrappers check the caller's
 * array, wrap it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegate to the buffer
 * overloads. Those overloads walk the fields in one fixed order and stop at the first non-success
 * code, with the nested stIPAddress handled by its own methods at the same position, so pack and
 * unpack must keep the same field order.
 */
using tsf4g_tdr_csharp;
namespace net
{
    /// <summary>
    /// Each sz field is a byte array holding a zero-terminated string, and its LENGTH_ constant
    /// gives the capacity, terminator included, that pack, unpack and load enforce for it.
    /// </summary>
    public class CSNotifyVoipSpeak: IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public uint dwType;
        public ulong ullSpeakerRoleID;
        public byte bSpeakerCountryID;
        public byte bSpeakerOfficialID;
        /// <summary>
        /// Capacity of szSpeakerRoleName including its terminator, so pack accepts at most 47
        /// characters before the zero byte; the other LENGTH_ constants work the same way.
        /// </summary>
        public static readonly uint LENGTH_szSpeakerRoleName = (uint)48;
        public byte[] szSpeakerRoleName;
        public byte bSpeakerGender;
        public byte bSpeakerFace;
        public ulong ullTargetRoleID;
        public static readonly uint LENGTH_szTargetName = (uint)48;
        public byte[] szTargetName;
        public static readonly uint LENGTH_szFileID = (uint)240;
        public byte[] szFileID;
        public ushort nFileSec;
        public static readonly uint LENGTH_szFileText = (uint)1024;
        public byte[] szFileText;
        public byte bKuafuType;
        public CSIPAddr stIPAddress;
        public uint dwCampChatType;

        /// <summary>
        /// Allocates every string array at its full capacity and creates the nested address, so
        /// pack and load can run on a new instance without meeting a null array.
        /// </summary>
        public CSNotifyVoipSpeak()
        {
            szSpeakerRoleName = new byte[48];
            szTargetName = new byte[48];
            szFileID = new byte[240];
            szFileText = new byte[1024];
            stIPAddress = new CSIPAddr();
        }

        /// <summary>
        /// Returns success without touching any field, because the constructor has already done all
        /// the setup.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Version window for cutVer: pack, unpack and load replace a cutVer of 0, or one above
        /// CURRVERSION, with CURRVERSION, and reject one below BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Fails early on a null or empty array, or on a size larger than the array. Only on
        /// success does it replace buffer with the write buffer's begin pointer and set usedSize,
        /// so on failure both keep the values the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrWriteBuf _buffer = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref _buffer, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = _buffer.getBeginPtr();
                usedSize = _buffer.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// Writes the fields in declaration order. Each string goes out as a 4-byte length slot,
        /// then its characters and a zero byte, and the slot is filled in once the written size is
        /// known.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeUInt32(dwType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt64(ullSpeakerRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(bSpeakerCountryID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(bSpeakerOfficialID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // pos1 marks where the length slot starts and pos2, taken after reserving 4 bytes,
            // marks where the string bytes start; their difference lets the slot be back-filled
            // later.
            int pos1 = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int pos2 = destBuf.getUsedSize();

            // cstrlen counts bytes up to the first zero. A name that fills all 48 bytes without a
            // zero gives 48 and is refused, because its terminator would not fit.
            int _szSpeakerRoleName_len = TdrTypeUtil.cstrlen(szSpeakerRoleName);
            if (_szSpeakerRoleName_len >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szSpeakerRoleName, _szSpeakerRoleName_len);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = destBuf.writeUInt8(0);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // The stored length counts the terminator. For "Bob", cstrlen gives 3, writing 3 bytes
            // plus the zero byte advances 4 past pos2, so 4 is written into the slot at pos1.
            int _curStrLen = destBuf.getUsedSize() - pos2;
            _error = destBuf.writeUInt32( (uint) _curStrLen, pos1);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(bSpeakerGender);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(bSpeakerFace);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt64(ullTargetRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szTargetName follows the same reserve, write and back-fill sequence, using pos3 for
            // the slot and pos4 for the start of the text.
            int pos3 = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int pos4 = destBuf.getUsedSize();

            int _szTargetName_len = TdrTypeUtil.cstrlen(szTargetName);
            if (_szTargetName_len >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szTargetName, _szTargetName_len);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = destBuf.writeUInt8(0);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int _curStrLen1 = destBuf.getUsedSize() - pos4;
            _error = destBuf.writeUInt32( (uint) _curStrLen1, pos3);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szFileID follows the same sequence with a 240-byte limit, so at most 239 characters
            // are accepted.
            int pos5 = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int pos6 = destBuf.getUsedSize();

            int _szFileID_len = TdrTypeUtil.cstrlen(szFileID);
            if (_szFileID_len >= 240)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szFileID, _szFileID_len);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = destBuf.writeUInt8(0);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int _curStrLen2 = destBuf.getUsedSize() - pos6;
            _error = destBuf.writeUInt32( (uint) _curStrLen2, pos5);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt16(nFileSec);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szFileText follows the same sequence with a 1024-byte limit, the largest of the four
            // strings.
            int pos7 = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int pos8 = destBuf.getUsedSize();

            int _szFileText_len = TdrTypeUtil.cstrlen(szFileText);
            if (_szFileText_len >= 1024)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szFileText, _szFileText_len);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = destBuf.writeUInt8(0);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int _curStrLen3 = destBuf.getUsedSize() - pos8;
            _error = destBuf.writeUInt32( (uint) _curStrLen3, pos7);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(bKuafuType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // The nested address is written inline here with the same cutVer, so its bytes sit
            // between bKuafuType and dwCampChatType.
            _error = stIPAddress.pack(ref destBuf, cutVer);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt32(dwCampChatType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize from the read buffer even when unpacking fails, so after
        /// a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref _buffer, cutVer);
            usedSize = _buffer.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the fields in the order pack writes them. Each length-prefixed string is checked
        /// against the remaining input, its capacity, its terminator and any embedded zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt64(ref ullSpeakerRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerCountryID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerOfficialID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            uint _curStrLen = 0;
            _error = srcBuf.readUInt32(ref _curStrLen);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // Refuses a prefix that claims more bytes than remain in the input, before any string
            // bytes are read.
            if ((int)_curStrLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // If the current array is shorter than the incoming string, it is replaced by one of
            // exactly the prefix length, up to the 48-byte capacity; a larger prefix is an error.
            // An array that is already long enough is reused.
            if ( (int)_curStrLen > szSpeakerRoleName.GetLength(0))
            {
                if (_curStrLen <= LENGTH_szSpeakerRoleName)
                {
                    szSpeakerRoleName = new byte[_curStrLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A prefix of 0 is refused because even an empty string carries its terminator, so the
            // shortest valid prefix is 1.
            if (1 > _curStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szSpeakerRoleName, (int)_curStrLen);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // The last byte read must be zero, and cstrlen plus one must equal the prefix. For a
            // prefix of 4, "Bo" followed by two zeros gives 2 + 1 = 3, which differs from 4, so it
            // is refused.
            if (szSpeakerRoleName[_curStrLen-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int _len_szSpeakerRoleName = TdrTypeUtil.cstrlen(szSpeakerRoleName) + 1;
            if (_curStrLen != _len_szSpeakerRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error = srcBuf.readUInt8(ref bSpeakerGender);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerFace);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt64(ref ullTargetRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szTargetName goes through the same remaining-size, capacity, minimum and terminator
            // checks, capped at 48.
            uint _curStrLen1 = 0;
            _error = srcBuf.readUInt32(ref _curStrLen1);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            if ((int)_curStrLen1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ( (int)_curStrLen1 > szTargetName.GetLength(0))
            {
                if (_curStrLen1 <= LENGTH_szTargetName)
                {
                    szTargetName = new byte[_curStrLen1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > _curStrLen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szTargetName, (int)_curStrLen1);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            if (szTargetName[_curStrLen1-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int _len_szTargetName = TdrTypeUtil.cstrlen(szTargetName) + 1;
            if (_curStrLen1 != _len_szTargetName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szFileID goes through the same checks, capped at 240.
            uint _curStrLen2 = 0;
            _error = srcBuf.readUInt32(ref _curStrLen2);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            if ((int)_curStrLen2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ( (int)_curStrLen2 > szFileID.GetLength(0))
            {
                if (_curStrLen2 <= LENGTH_szFileID)
                {
                    szFileID = new byte[_curStrLen2];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > _curStrLen2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szFileID, (int)_curStrLen2);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            if (szFileID[_curStrLen2-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int _len_szFileID = TdrTypeUtil.cstrlen(szFileID) + 1;
            if (_curStrLen2 != _len_szFileID)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error = srcBuf.readUInt16(ref nFileSec);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szFileText goes through the same checks, capped at 1024.
            uint _curStrLen3 = 0;
            _error = srcBuf.readUInt32(ref _curStrLen3);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            if ((int)_curStrLen3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ( (int)_curStrLen3 > szFileText.GetLength(0))
            {
                if (_curStrLen3 <= LENGTH_szFileText)
                {
                    szFileText = new byte[_curStrLen3];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > _curStrLen3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szFileText, (int)_curStrLen3);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            if (szFileText[_curStrLen3-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int _len_szFileText = TdrTypeUtil.cstrlen(szFileText) + 1;
            if (_curStrLen3 != _len_szFileText)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error = srcBuf.readUInt8(ref bKuafuType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // The nested address is unpacked in place, at the position where pack wrote it.
            _error = stIPAddress.unpack(ref srcBuf, cutVer);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt32(ref dwCampChatType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same wrapper shape as unpack: usedSize is set whatever load returns.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref _buffer, cutVer);
            usedSize = _buffer.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads a layout in which each string occupies its full capacity (48, 48, 240 and 1024
        /// bytes), with no length prefix and no terminator check. disableEndian is called on the
        /// read buffer before any field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {         
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt64(ref ullSpeakerRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerCountryID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerOfficialID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // Grows the array to full capacity if a caller assigned a shorter one, so the fixed
            // 48-byte read has room.
            int _curStrLen4 = 48;
            if (szSpeakerRoleName.GetLength(0) < _curStrLen4)
            {
                szSpeakerRoleName = new byte[LENGTH_szSpeakerRoleName];
            }
            _error = srcBuf.readCString(ref szSpeakerRoleName, _curStrLen4);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerGender);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bSpeakerFace);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt64(ref ullTargetRoleID);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            int _curStrLen5 = 48;
            if (szTargetName.GetLength(0) < _curStrLen5)
            {
                szTargetName = new byte[LENGTH_szTargetName];
            }
            _error = srcBuf.readCString(ref szTargetName, _curStrLen5);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szFileID is read as a fixed 240-byte block, after growing the array if needed.
            int _curStrLen6 = 240;
            if (szFileID.GetLength(0) < _curStrLen6)
            {
                szFileID = new byte[LENGTH_szFileID];
            }
            _error = srcBuf.readCString(ref szFileID, _curStrLen6);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt16(ref nFileSec);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // szFileText is read as a fixed 1024-byte block, after growing the array if needed.
            int _curStrLen7 = 1024;
            if (szFileText.GetLength(0) < _curStrLen7)
            {
                szFileText = new byte[LENGTH_szFileText];
            }
            _error = srcBuf.readCString(ref szFileText, _curStrLen7);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref bKuafuType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // The nested address goes through its own load, at the same position as in the other
            // layouts.
            _error = stIPAddress.load(ref srcBuf, cutVer);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt32(ref dwCampChatType);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text even when printing stopped on
        /// an error, so a partial rendering may be returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf _visualbuffer = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref _visualbuffer, indent, separator);
            buffer = _visualbuffer.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints the fields in wire order. Wide integers use decimal, single-byte fields use
        /// two-digit hex with a 0x prefix, and strings go through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}",dwType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSpeakerRoleID]", "{0:d}",ullSpeakerRoleID);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerCountryID]", "0x{0:x2}",bSpeakerCountryID);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerOfficialID]", "0x{0:x2}",bSpeakerOfficialID);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSpeakerRoleName]",szSpeakerRoleName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerGender]", "0x{0:x2}",bSpeakerGender);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerFace]", "0x{0:x2}",bSpeakerFace);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}",ullTargetRoleID);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetName]",szTargetName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFileID]",szFileID);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFileSec]", "{0:d}",nFileSec);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFileText]",szFileText);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKuafuType]", "0x{0:x2}",bKuafuType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            // Prints a header line for stIPAddress, then its fields one indent level deeper. A
            // negative indent is passed through unchanged rather than increased.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stIPAddress]", true);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
            if (0 > indent)
            {
                _error = stIPAddress.visualize(ref destBuf, indent, separator);
            }
            else
            {
                _error = stIPAddress.visualize(ref destBuf, indent + 1, separator);
            }
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCampChatType]", "{0:d}",dwCampChatType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty array or a size beyond its length;
        /// otherwise it returns whatever the inner overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(_buffer, ref sizeInfo);
            return _error;
        }

        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so a message
        /// size cannot be obtained through this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
