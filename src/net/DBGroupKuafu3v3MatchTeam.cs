/*
 * Serializes one team record: a 64-bit ID, a 16-bit value, two single bytes and a zero-terminated
 * name held in a 48-byte array. pack writes the scalars, then the name as a 4-byte length followed
 * by the name bytes and a terminating zero. It reserves the length slot first and backfills it
 * after the name is written. unpack reads that length and checks it against the buffer, the array
 * limit, the terminator and the string length. load reads the same scalars but takes the name as a
 * fixed 48-byte block with no length prefix, so bytes from pack are read back with unpack. The
 * class has one layout version, so any nonzero cut version is clamped to 1.
 */
namespace net {
    using System;

    using Byte = System.Byte;

    public class DBGroupKuafu3v3MatchTeam: IPackable, IUnpackable, tsf4g_csharp_interface
    {
            /// <summary>
            /// The fixed scalar part is 8 + 2 + 1 + 1 = 12 bytes, written and read in this order.
            /// </summary>
            public UInt64 ullTeamGID;
        public Int16 iWorldID;
        public byte bCountryID;
        public byte iRoundWinCount;
        /// <summary>
        /// Holds a C-style string: the bytes before the first zero are the name. The constructor
        /// gives it 48 bytes, and unpack may replace it with a larger array of at most 48.
        /// </summary>
        public Byte[] szBattleTeamName;

        public static readonly UInt32 BASEVERSION = 0x00000001;
        public static readonly UInt32 CURRVERSION = 0x00000001;

        /// <summary>
        /// Capacity including the terminator, so the longest name pack accepts is 47 bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szBattleTeamName = 48;

        public DBGroupKuafu3v3MatchTeam()
        {
            szBattleTeamName = new Byte[48];
        }

        /// <summary>
        /// Changes no field and only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                    return iRet;
        }

        /// <summary>
        /// On success the caller's array reference is replaced and usedSize gets the byte count. On
        /// error usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With CURRVERSION 1, every nonzero cut version ends up as 1, including 0x15 passed
            // down from the match record.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt64(ullTeamGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(iRoundWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 iRefSizeMark1;
            Int32 iCurUsedLen1;
            Int32 iCurPackLen1;


            // Remembers where the length slot starts, then reserves 4 bytes so the name can be
            // written before its length is known.
            iRefSizeMark1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iCurUsedLen1 = destBuf.getUsedSize();



            // The name is counted up to its first zero byte. A count of 48 or more leaves no room
            // for the terminator, so it is rejected before any name byte is written.
            int iDstLeftSpace = (int)TdrTypeUtil.cstrlen(szBattleTeamName);

            if (iDstLeftSpace >= DBGroupKuafu3v3MatchTeam.LENGTH_szBattleTeamName)
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }


            iRet = destBuf.writeCString(szBattleTeamName, iDstLeftSpace);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }


            // The terminator is written separately, so the packed string always takes the counted
            // length plus one byte.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }


            // Backfills the reserved slot with the bytes written since it. For example, name "abc"
            // writes 3 bytes plus the zero, so the slot holds 4 and the whole record takes 12 + 4
            // + 4 = 20 bytes.
            iCurPackLen1 = destBuf.getUsedSize() - iCurUsedLen1; 
            iRet = destBuf.writeUInt32((UInt32)iCurPackLen1, iRefSizeMark1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            iRet = srcBuf.readUInt64(ref ullTeamGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref iRoundWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length prefix covers the name bytes and their terminator, as pack wrote them.
            UInt32 iRefSize1 = 0;
            iRet = srcBuf.readUInt32(ref iRefSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A declared length larger than the unread bytes is rejected before any name byte is
            // read.
            if (iRefSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array only grows, never shrinks, and never beyond 48 bytes. A larger declared
            // length is an error.
            if (iRefSize1 > szBattleTeamName.GetLength(0))
            {
                if (iRefSize1 <= DBGroupKuafu3v3MatchTeam.LENGTH_szBattleTeamName)
                {
                    szBattleTeamName = new Byte[iRefSize1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A length of 0 cannot hold even the terminator, and the last-byte check below indexes
            // at length minus one.
            if (1 > iRefSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szBattleTeamName, (int)iRefSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last declared byte must be the terminator.
            if (0 != szBattleTeamName[iRefSize1 -1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // No zero may appear earlier. For example, bytes "ab\0\0" with length 4 give cstrlen
            // 2, so 2 + 1 = 3 differs from 4 and the record is rejected.
            Int32 iStrLen = (Int32)TdrTypeUtil.cstrlen(szBattleTeamName) + 1;
            if (iRefSize1 != iStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            return iRet;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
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
            // Endian conversion is turned off on the caller's read buffer before the scalars are
            // read.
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

            iRet = srcBuf.readUInt64(ref ullTeamGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iWorldID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref iRoundWinCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // load always takes a fixed 48-byte name block, whatever the actual name length.
            Int32 iBuffSzOfAttr = 48;


            // Restores a 48-byte array if the field was replaced with a shorter one, so the read
            // below has room for the whole block.
            if (szBattleTeamName.GetLength(0) < iBuffSzOfAttr)
            {
                  szBattleTeamName = new Byte[DBGroupKuafu3v3MatchTeam.LENGTH_szBattleTeamName];
            }



            iRet = srcBuf.readCString(ref szBattleTeamName, iBuffSzOfAttr);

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
        /// Scalars print in decimal, except the two single-byte fields, which print as two-digit
        /// hex (10 becomes 0x0a). The name goes through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamGID]", "{0:d}", this.ullTeamGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundWinCount]", "0x{0:x2}", this.iRoundWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBattleTeamName]", szBattleTeamName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array in a read buffer and delegates. Once the length checks pass, the result
        /// is TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// The team defines no size-info field, so sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
