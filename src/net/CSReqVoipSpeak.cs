
/*
 * Holds a record of numeric fields and two zero-terminated byte strings, and converts it to and
 * from binary buffers and a readable text dump. The byte-array entry points check the buffer and
 * hand off to the overloads that take a buffer object. pack and unpack use a layout in which each
 * string is preceded by a uint32 byte count that covers its text and the terminating zero. load
 * instead reads each string as a fixed block of its full capacity, 48 and 240 bytes. Every step
 * stops at the first error code, leaving earlier fields already written or read.
 */
namespace net
{
    /// <summary>
    /// Both strings must stay zero-terminated inside their arrays, because pack measures them with
    /// cstrlen and unpack checks the terminator.
    /// </summary>
    public class CSReqVoipSpeak : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqVoipSpeak()
        {
            // The arrays are sized to the string capacities, and those capacities include the
            // terminating zero, so they allow at most 47 and 239 text bytes.
            szTargetName = new byte[48];
            szFileID = new byte[240];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// unpack and load use these capacities to bound or size the string arrays. The literals 48
        /// and 240 in pack and load have to agree with them.
        /// </summary>
        public static readonly uint LENGTH_szTargetName = 48;
        public static readonly uint LENGTH_szFileID = 240;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size past the array's end. buffer and usedSize are
        /// updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes the current version: 0 becomes 1,
            // and 9 becomes 1. A value still under BASEVERSION is then refused.
            if ((0 == cutVer || CSReqVoipSpeak.CURRVERSION < cutVer))
            {
                cutVer = CSReqVoipSpeak.CURRVERSION;
            }
            if (CSReqVoipSpeak.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Layout: dwType, then a counted string, ullTargetRoleID, a second counted string,
            // then nFileSec, iUpFileRet and dwCampChatType.
            ret = destBuf.writeUInt32(dwType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is known only after the string is written. So this saves the position of
            // the 4-byte count slot and reserves it, then fills it in at that saved position
            // further down.
            int usedSize_pos_szTargetName = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int data_pos_szTargetName = destBuf.getUsedSize();
            // cstrlen gives the number of bytes before the first zero. A value of 48 or more means
            // no terminator fits in the capacity, so the record is refused before the string is
            // written.
            int len_szTargetName = TdrTypeUtil.cstrlen(szTargetName);
            if (len_szTargetName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szTargetName, len_szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Writes the terminator explicitly so the count includes it: for Bob, 3 text bytes
            // plus the zero give 4.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int szTargetName_len = destBuf.getUsedSize() - data_pos_szTargetName;

            // Writes the measured count, such as 4 for Bob, into the slot saved above through the
            // overload that takes a position.
            ret = destBuf.writeUInt32((uint)szTargetName_len, usedSize_pos_szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt64(ullTargetRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Repeats the reserve, write, zero and fill-in sequence used for szTargetName, here
            // with a 240-byte capacity, so at most 239 text bytes.
            int usedSize_pos_szFileID = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int data_pos_szFileID = destBuf.getUsedSize();
            int len_szFileID = TdrTypeUtil.cstrlen(szFileID);
            if (len_szFileID >= 240)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szFileID, len_szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int szFileID_len = destBuf.getUsedSize() - data_pos_szFileID;

            ret = destBuf.writeUInt32((uint)szFileID_len, usedSize_pos_szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt16(nFileSec);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iUpFileRet);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwCampChatType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }


        /// <summary>
        /// usedSize is assigned even when the inner unpack fails, so it reports how many bytes were
        /// consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer || CSReqVoipSpeak.CURRVERSION < cutVer))
            {
                cutVer = CSReqVoipSpeak.CURRVERSION;
            }
            if (CSReqVoipSpeak.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Reads the uint32 count that pack placed before the name.
            uint type_szTargetName = 0;
            ret = srcBuf.readUInt32(ref type_szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A count larger than the bytes left in the buffer is refused before any array is
            // allocated.
            if ((int)type_szTargetName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Only ever grows the array, and only up to LENGTH_szTargetName, so a count of 49 or
            // more returns TDR_ERR_STR_LEN_TOO_BIG. A larger existing array is reused, which
            // leaves any bytes past the new string in place.
            if ((int)type_szTargetName > szTargetName.GetLength(0))
            {
                if ((int)type_szTargetName <= CSReqVoipSpeak.LENGTH_szTargetName)
                {
                    szTargetName = new byte[type_szTargetName];

                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

            }
            // A count of 0 could not hold even the terminator.
            if (1 > type_szTargetName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szTargetName, (int)type_szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte read must be the zero that pack appended.
            if (0 != szTargetName[(type_szTargetName - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also requires that no zero comes earlier. Bob followed by a zero passes, since 3 + 1
            // equals the count of 4. Bo followed by two zeros gives 2 + 1 = 3 against a count of
            // 4, so it fails with TDR_ERR_STR_LEN_CONFLICT.
            int szTargetName_len_byTszTargetName = TdrTypeUtil.cstrlen(szTargetName) + 1;
            if (type_szTargetName != szTargetName_len_byTszTargetName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szFileID goes through the same sequence of checks, bounded by LENGTH_szFileID (240).
            uint type_szFileID = 0;
            ret = srcBuf.readUInt32(ref type_szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)type_szFileID > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)type_szFileID > szFileID.GetLength(0))
            {
                if ((int)type_szFileID <= CSReqVoipSpeak.LENGTH_szFileID)
                {
                    szFileID = new byte[type_szFileID];

                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

            }
            if (1 > type_szFileID)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szFileID, (int)type_szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 != szFileID[(type_szFileID - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szFileID_len_byTszFileID = TdrTypeUtil.cstrlen(szFileID) + 1;
            if (type_szFileID != szFileID_len_byTszFileID)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readUInt16(ref nFileSec);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iUpFileRet);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwCampChatType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }


        /// <summary>
        /// Has the same wrapper shape as unpack but hands off to the fixed-layout load, reporting
        /// bytes consumed even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader before any field is read.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer || CSReqVoipSpeak.CURRVERSION < cutVer))
            {
                cutVer = CSReqVoipSpeak.CURRVERSION;
            }
            if (CSReqVoipSpeak.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Reads exactly 48 bytes for the name, with no count prefix and no terminator check.
            // The array is first regrown to full capacity if it is shorter, because readCString
            // fills that many slots.
            int loadCount_szTargetName = 48;
            if (szTargetName.GetLength(0) < loadCount_szTargetName)
            {
                szTargetName = new byte[CSReqVoipSpeak.LENGTH_szTargetName];
            }
            ret = srcBuf.readCString(ref szTargetName, loadCount_szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The file id is likewise read as a fixed 240-byte block, with the same regrowing
            // step.
            int loadCount_szFileID = 240;
            if (szFileID.GetLength(0) < loadCount_szFileID)
            {
                szFileID = new byte[CSReqVoipSpeak.LENGTH_szFileID];
            }
            ret = srcBuf.readCString(ref szFileID, loadCount_szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // With both blocks at full width, a load record is 4 + 48 + 8 + 240 + 2 + 4 + 4 = 310
            // bytes.
            ret = srcBuf.readUInt16(ref nFileSec);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iUpFileRet);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwCampChatType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text even when a step fails, so the
        /// caller still gets a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", new object[] { dwType });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Strings go to printString as whole arrays, while numeric fields go through
            // printVariable with a decimal format.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetName]", szTargetName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", new object[] { ullTargetRoleID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFileID]", szFileID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFileSec]", "{0:d}", new object[] { nFileSec });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpFileRet]", "{0:d}", new object[] { iUpFileRet });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCampChatType]", "{0:d}", new object[] { dwCampChatType });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Checks the buffer like the other wrappers, but the inner overload always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// pack, unpack and load serialize these fields in exactly this order.
        /// </summary>
        public uint dwType;
        public byte[] szTargetName;
        public ulong ullTargetRoleID;
        public byte[] szFileID;
        public ushort nFileSec;
        /// <summary>
        /// This is the only signed numeric field, written with writeInt32 and read with readInt32.
        /// </summary>
        public int iUpFileRet;
        public uint dwCampChatType;

    }
}
