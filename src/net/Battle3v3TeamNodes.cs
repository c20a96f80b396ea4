/*
 * Serializes four record classes to and from byte buffers and renders them as labelled text. Each
 * class has pack, which writes through TdrWriteBuf, and unpack, which reads the same layout back.
 * It also has load, which reads a fixed-size layout with endian conversion disabled on the reader,
 * and visualize. Every byte-array overload checks the array, wraps it in a buffer object and
 * delegates to the buffer-object overload. Those overloads clamp cutVer, then handle the public
 * fields in one fixed order and return the first non-success code. The classes share no state, and
 * only the first carries a variable-length name whose pack and load layouts differ.
 */
using System;

namespace net
{
    /// <summary>
    /// Record of eight public fields. pack writes, in order: 8-byte unsigned id, 4-byte length,
    /// name bytes plus a zero, 1 byte, 2 bytes, 2 bytes, 1 byte, 8 bytes and 1 byte. A name of
    /// "abc" therefore packs to 8+4+4+1+2+2+1+8+1 = 31 bytes. unpack must read exactly this order,
    /// so any field added to pack has to be added to unpack, load and visualize at the same
    /// position.
    /// </summary>
    public class Battle3v3TeamRecuritInfo: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest version accepted once cutVer is clamped. With both constants at 1, the clamp
        /// always leaves cutVer at 1, so the TDR_ERR_CUTVER_TOO_SMALL branches cannot trigger until
        /// CURRVERSION is raised above BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Newest layout version. A cutVer of 0, or any cutVer above this value, is replaced by it
        /// in pack, unpack and load.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Capacity of szRolename in bytes, including the terminating zero. pack accepts at most 47
        /// text bytes. unpack accepts a length prefix of at most 48. load always reads exactly this
        /// many bytes.
        /// </summary>
        public static readonly uint LENGTH_szRolename = 48;

        /// <summary>
        /// The name array starts as 48 zero bytes, so a fresh instance has room for the largest
        /// name that load or unpack accepts without reallocating.
        /// </summary>
        public Battle3v3TeamRecuritInfo()
        {
            // szRolename Default
            szRolename = new byte[48];
        }

        /// <summary>
        /// Returns success without touching any field, so calling it does not reset values left
        /// from an earlier unpack or load.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array; the null test comes
        /// first so GetLength is never called on null. Only on success are buffer and usedSize
        /// overwritten, so after a failure usedSize still holds whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBufObj = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBufObj, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Hands back the write buffer's begin array together with the count of bytes
                // written, which is the packed record size.
                buffer = destBufObj.getBeginPtr();
                usedSize = destBufObj.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes each field in declaration order and returns at the first failing write. Bytes
        /// already written before a failure stay in destBuf, so a failed call can leave a partial
        /// record there.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp, for example: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1
            // stays 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt64(ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The name's length is known only after its bytes are written. The current offset is
            // saved here and 4 bytes are reserved, so the length can be filled in at this position
            // later without moving the data that follows.
            int szRolenameSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Offset where the name bytes begin, just after the reserved length slot. The later
            // subtraction measures the name from here.
            int szRolenameTotalSize = destBuf.getUsedSize();

            // Length is counted up to the first zero byte. It must be below 48 so that the text
            // plus its terminator fits the capacity: 47 passes, while 48 returns
            // TDR_ERR_STR_LEN_TOO_BIG before anything of the name is written.
            int szRolenameLen = TdrTypeUtil.cstrlen(szRolename);
            if (szRolenameLen >= LENGTH_szRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szRolename, szRolenameLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Writes the terminator explicitly, because only the text bytes were copied above. The
            // stored length therefore counts this zero, and unpack relies on that.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Bytes written since the reserved slot, that is text plus terminator: "abc" gives 3 +
            // 1 = 4. This count goes into the slot saved earlier, ahead of the name bytes.
            int szRolenameLenInfoSize = destBuf.getUsedSize() - szRolenameTotalSize;
            iRet = destBuf.writeUInt32((uint)szRolenameLenInfoSize, szRolenameSizePos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // The remaining fields have fixed sizes and are written back to back with no padding.
            // unpack and load read them in this same order.
            iRet = destBuf.writeUInt8(bGender);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bJob);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt64(llFightPower);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so the caller can see how
        /// many bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the layout written by pack and checks the name's length prefix against the
        /// remaining input, against the 48-byte capacity, and against the position of the string's
        /// own terminator.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The 4-byte prefix is the name length including its zero. A prefix larger than the
            // bytes still unread is rejected before any name byte is read.
            uint iTdrSzRolenameLen = (uint)0;
            iRet = srcBuf.readUInt32(ref iTdrSzRolenameLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (iTdrSzRolenameLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }


            // Grows the array only when the incoming name is longer than the current array, and
            // never shrinks it. A prefix above 48 is refused outright, whatever the array's
            // current size.
            if (iTdrSzRolenameLen > szRolename.GetLength(0))
            {
                if (iTdrSzRolenameLen <= LENGTH_szRolename)
                {
                    // The new array is sized to the prefix exactly: a prefix of 30 with a 20-byte
                    // array yields a 30-byte array. This case arises only when the public field
                    // was replaced with an array shorter than the prefix.
                    szRolename = new byte[iTdrSzRolenameLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero-length prefix is refused because even an empty name carries its one-byte
            // terminator. This check also keeps the index length-1 below from going negative.
            if (sizeof(byte) > iTdrSzRolenameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Read szRolename
            iRet = srcBuf.readCString(ref szRolename, (int)iTdrSzRolenameLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the terminator. Otherwise the stored
            // length and the string disagree.
            if (szRolename[iTdrSzRolenameLen - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            // The first zero must be that last byte, so no zero may occur earlier. For example, a
            // prefix of 4 with bytes 'a',0,'b',0 gives 1 + 1 = 2, which is not 4, so
            // TDR_ERR_STR_LEN_CONFLICT is returned.
            int iTdrActLen_szRolename = TdrTypeUtil.cstrlen(szRolename) + 1;
            if (iTdrSzRolenameLen != iTdrActLen_szRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }




            // Fixed-size fields follow, in pack's order. Each read overwrites its field, so on an
            // early return the fields not yet reached keep their earlier values.
            iRet = srcBuf.readUInt8(ref bGender);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bJob);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref llFightPower);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Same argument checks as unpack. usedSize is again set whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout that has no length prefix: the name always takes its full 48 bytes.
        /// A record is therefore 8+48+1+2+2+1+8+1 = 71 bytes, whatever the name length. This layout
        /// is not the one pack writes, so pack output should go through unpack, not load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian conversion on the caller's reader for every read that follows. This
            // method does not turn it back on before returning.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read szRolename
            int iTdrSzRolenameLen = 48;
            // The array is enlarged to 48 if a shorter one was assigned. All 48 bytes are then
            // read as they stand, with none of unpack's prefix or terminator checks.
            if (szRolename.GetLength(0) < iTdrSzRolenameLen)
            {
                szRolename = new byte[48];
            }
            iRet = srcBuf.readCString(ref szRolename, iTdrSzRolenameLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //Read bGender
            iRet = srcBuf.readUInt8(ref bGender);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read iLevel
            iRet = srcBuf.readInt16(ref iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read iCharacterType
            iRet = srcBuf.readInt16(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read bJob
            iRet = srcBuf.readUInt8(ref bJob);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read llFightPower
            iRet = srcBuf.readInt64(ref llFightPower);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //Read bCountryID
            iRet = srcBuf.readUInt8(ref bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Builds a fresh text buffer and assigns its contents to buffer even when a field fails to
        /// print, so on error the caller gets the text produced up to that field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufObj = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBufObj, indent, separator);

            buffer = destBufObj.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints one entry per field, in pack's order, each labelled with the field name in
        /// brackets, and stops at the first print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "ullRoleID" + "]", "{0:d}", ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // The name is printed from its byte array rather than as a number, so it goes through
            // printString instead of printVariable.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[" + "szRolename" + "]", szRolename);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bGender" + "]", "{0:d}", bGender);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iLevel" + "]", "{0:d}", iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iCharacterType" + "]", "{0:d}", iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bJob" + "]", "{0:d}", bJob);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "llFightPower" + "]", "{0:d}", llFightPower);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Unlike the decimal fields, this byte is shown as two lowercase hex digits with a 0x
            // prefix: 10 prints as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bCountryID" + "]", "0x{0:x2}", bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Checks the array and wraps it, then defers to the reader overload. That overload reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBufObj, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// No size field is defined for this record, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public UInt64 ullRoleID;
        /// <summary>
        /// Zero-terminated name bytes. unpack may replace this array with a larger one, and load
        /// may replace it with a 48-byte one, so references to the old array can go stale.
        /// </summary>
        public byte[] szRolename;
        public byte bGender;
        public Int16 iLevel;
        public Int16 iCharacterType;
        public byte bJob;
        public Int64 llFightPower;
        public byte bCountryID;
    };
    /// <summary>
    /// Two-field record: an 8-byte unsigned value followed by a 4-byte signed value. That is 12
    /// bytes in every layout, so pack, unpack and load all agree here.
    /// </summary>
    public class Battle3v3TeamInviteNode: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Nothing to allocate, since both fields are value types that start at zero.
        /// </summary>
        public Battle3v3TeamInviteNode()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }


        /// <summary>
        /// Same argument checks as the other pack overloads. buffer and usedSize change only on
        /// success, and usedSize is 12 then.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBufObj = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBufObj, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBufObj.getBeginPtr();
                usedSize = destBufObj.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Clamps the version, then writes the unsigned id and then the signed value. A failed
        /// second write leaves the first 8 bytes already in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt64(ullTargetRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32(iInviteTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is assigned from the reader even if unpacking fails partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the two fields in pack's order. If the second read fails, the first field already
        /// holds the new value while the second keeps its old one.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iInviteTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Checks the array, wraps it and delegates to the reader overload, setting usedSize
        /// whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Identical reads to unpack, except that endian conversion is turned off on the caller's
        /// reader first. This class has no variable-length data, so only byte order separates the
        /// two.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iInviteTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Returns the collected text through buffer even when printing stops early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufObj = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBufObj, indent, separator);

            buffer = destBufObj.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Both fields are printed in decimal under bracketed labels, in pack's order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "ullTargetRoleID" + "]", "{0:d}", ullTargetRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iInviteTm" + "]", "{0:d}", iInviteTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// The array is wrapped and passed on, but the reader overload reports that no size field
        /// exists.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBufObj, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller set it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public UInt64 ullTargetRoleID;// 目标玩家
        public Int32 iInviteTm;// 时间
    };
    /// <summary>
    /// Same shape as the invite record, an 8-byte unsigned value then a 4-byte signed value, for 12
    /// bytes in pack, unpack and load alike.
    /// </summary>
    public class Apply3v3TeamNode: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Both fields are value types defaulting to zero, so the constructor has nothing to set
        /// up.
        /// </summary>
        public Apply3v3TeamNode()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }


        /// <summary>
        /// Writes into the caller's array and returns it with a used size of 12 only when both
        /// fields were written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBufObj = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBufObj, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBufObj.getBeginPtr();
                usedSize = destBufObj.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// The version is clamped before any field is written, so an out-of-range cutVer is
        /// corrected rather than refused.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt64(ullBattle3v3TeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32(iApplyTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array for reading. usedSize reports bytes consumed even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads back exactly the two fields pack writes, returning the first read error.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iApplyTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Same checks and delegation as the other load wrappers.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same 12 bytes as unpack after turning off endian conversion on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iApplyTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Collects the printed fields into a new text buffer and hands its contents back through
        /// buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufObj = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBufObj, indent, separator);

            buffer = destBufObj.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the unsigned value and then the signed value in decimal, each under its bracketed
        /// field name.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "ullBattle3v3TeamGID" + "]", "{0:d}", ullBattle3v3TeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iApplyTm" + "]", "{0:d}", iApplyTm);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Validates the array and defers to the reader overload, which reports that no size field
        /// is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBufObj, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public UInt64 ullBattle3v3TeamGID;// 申请组队的3v3队伍gid
        public Int32 iApplyTm;// 申请时间
    };
    /// <summary>
    /// Four-field record: one byte followed by three 2-byte signed counts, 7 bytes in every layout.
    /// Nothing here ties iTotalCnt to iWinCnt plus iFailCnt; each count is copied as it stands.
    /// </summary>
    public class Battle3v3TeamBriefBattleNode: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// All four fields are value types that start at zero, so no setup is needed.
        /// </summary>
        public Battle3v3TeamBriefBattleNode()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }


        /// <summary>
        /// usedSize becomes 7 on success. On failure neither buffer nor usedSize is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBufObj = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBufObj, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBufObj.getBeginPtr();
                usedSize = destBufObj.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the single byte and then the three 2-byte counts, returning at the first failing
        /// write.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bBattlePeriod);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iWinCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iFailCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iTotalCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Sets usedSize from the reader whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads in pack's order. A failure partway leaves the earlier counts updated and the later
        /// ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bBattlePeriod);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iWinCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iFailCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iTotalCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Same checks as unpack, then delegates to the reader overload of load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBufObj, cutVer);
            usedSize = srcBufObj.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same 7-byte read as unpack, with endian conversion turned off on srcBuf first. Counts
        /// larger than one byte are affected by that setting.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bBattlePeriod);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iWinCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iFailCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iTotalCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Text produced before any print error is still returned through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufObj = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBufObj, indent, separator);

            buffer = destBufObj.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints all four fields in decimal, in the order pack writes them.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bBattlePeriod" + "]", "{0:d}", bBattlePeriod);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iWinCnt" + "]", "{0:d}", iWinCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iFailCnt" + "]", "{0:d}", iFailCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iTotalCnt" + "]", "{0:d}", iTotalCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Checks and wraps the array, then defers to the reader overload, which has no size field
        /// to report.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBufObj, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// A single byte, copied as it stands by pack, unpack and load, and shown in decimal by
        /// visualize.
        /// </summary>
        public byte bBattlePeriod;
        public Int16 iWinCnt;// 胜利次数
        public Int16 iFailCnt;// 失败数
        public Int16 iTotalCnt;// 次数
    };
}
