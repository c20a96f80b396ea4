/*
 * Carries one message made of nine numeric fields, a name sent with a byte count in front and a
 * closing int32, and converts it between object fields and a TDR byte buffer. The byte[] overloads
 * of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to
 * the buffer overloads. Those overloads walk the fields in declaration order and return the first
 * error code that is not success. pack and unpack share one layout, in which the name is preceded
 * by its byte count. load reads a different layout: a fixed 48-byte name with no count.
 * szEmperorName is the only field whose array the readers may replace.
 */
using System;

namespace net
{
    [Serializable]
    public class CSNotifyEmperorStatus : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, and every pack, unpack and load maps cutVer through them first. A
        /// cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, and a result below
        /// BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL. No field in this message depends
        /// on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iStatus;
        public int iAttackCountryID;
        public int iDefenceCountryID;
        public int iApplyEndTime;
        public ulong ullBetID;
        public int iBattleStartTime;
        public int iBattleEndTime;
        public int iWinCountryID;
        public sbyte bEmperorWin;
        /// <summary>
        /// This is the capacity of szEmperorName. The constructor, the pack length check and load's
        /// read width use the literal 48 instead of this constant, so all four must be changed
        /// together.
        /// </summary>
        public static readonly uint LENGTH_szEmperorName = 48;
        public byte[] szEmperorName;
        public int iBattleLastTime;
        /// <summary>
        /// Allocates the 48-byte name array so that pack and the readers have an array to work on;
        /// the other fields start at zero.
        /// </summary>
        public CSNotifyEmperorStatus()
        {
            szEmperorName = new byte[48];
        }

        /// <summary>
        /// Does no setup and leaves every field as it is; it only reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer and a size larger than the array. On success, buffer
        /// receives destBuf.getBeginPtr() and usedSize receives the bytes written. On failure this
        /// method assigns neither, so usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSNotifyEmperorStatus.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyEmperorStatus.CURRVERSION;
            }

            if (CSNotifyEmperorStatus.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are written in declaration order, and unpack reads them in the same order, so
            // reordering one side breaks the other.
            iRet = destBuf.writeInt32(this.iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iDefenceCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iApplyEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iBattleStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iBattleEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iWinCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt8(this.bEmperorWin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reserves a four-byte slot for the name's byte count before the name is written. Its
            // offset is kept so that the real count can be written back once the name's size in
            // the buffer is known.
            int iEmperorNameNumPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iEmperorNameBegin = destBuf.getUsedSize();
            {
                int iEmperorNameLen = TdrTypeUtil.cstrlen(this.szEmperorName);
                // When cstrlen reports 48 or more, the name is refused. At most 47 name bytes plus
                // the added zero byte go out, which is a count of 48, the largest count unpack
                // accepts.
                if (48 <= iEmperorNameLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                iRet = destBuf.writeCString(this.szEmperorName, iEmperorNameLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The zero byte is appended here instead of being taken from the array, so a
                // terminator follows the name bytes whatever the array holds after them.
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The count is the distance from just after the reserved slot to the current end.
            // Example: if cstrlen gives 3 and three name bytes are written, 3 + 1 terminator = 4
            // is stored at iEmperorNameNumPos, and unpack requires exactly this value.
            uint iEmperorNameNum = (uint)(destBuf.getUsedSize() - iEmperorNameBegin);
            iRet = destBuf.writeUInt32(iEmperorNameNum, iEmperorNameNumPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iBattleLastTime comes after the variable-length name, so its offset in the buffer
            // shifts with the name's length.
            iRet = destBuf.writeInt32(this.iBattleLastTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same buffer checks as pack. usedSize is assigned whether or not unpack
        /// succeeds, so after a failure it holds the reader's used size at that point.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the pack layout back into this object and overwrites fields one at a time. On an
        /// error, the fields already read keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSNotifyEmperorStatus.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyEmperorStatus.CURRVERSION;
            }

            if (CSNotifyEmperorStatus.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iDefenceCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iApplyEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBattleStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBattleEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iWinCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref this.bEmperorWin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint iEmperorNameNum = 0;
            // This count comes from the buffer, and it is checked below before any name byte is
            // read.
            iRet = srcBuf.readUInt32(ref iEmperorNameNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count larger than what is left in the buffer is refused before the name array is
            // touched.
            if ((int)iEmperorNameNum > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is replaced only when the count exceeds its current length: up to 48 it is
            // reallocated to exactly the count, and above 48 the message is refused. Example: a
            // count of 49 with 49 bytes left gives TDR_ERR_STR_LEN_TOO_BIG, while a count of 4
            // keeps the existing 48-byte array.
            if ((int)iEmperorNameNum > this.szEmperorName.GetLength(0))
            {
                if ((int)iEmperorNameNum <= CSNotifyEmperorStatus.LENGTH_szEmperorName)
                {
                    this.szEmperorName = new byte[(int)iEmperorNameNum];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A count of 0 cannot hold the terminator, so it is refused; this also keeps the index
            // iEmperorNameNum - 1 below from wrapping around.
            if (1 > iEmperorNameNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szEmperorName, ((int)iEmperorNameNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Two checks make the count agree with the string. The last byte read must be zero,
            // and cstrlen plus one must equal the count, so no earlier zero is allowed. Example:
            // count 4 with bytes a, b, c, 0 passes; with a, 0, c, 0 cstrlen gives 1, 1 + 1 = 2 is
            // not 4, and TDR_ERR_STR_LEN_CONFLICT is returned.
            if ((0 != this.szEmperorName[iEmperorNameNum - 1]))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iEmperorNameStrLen = TdrTypeUtil.cstrlen(this.szEmperorName) + 1;
            if ((int)iEmperorNameNum != iEmperorNameStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readInt32(ref this.iBattleLastTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same checks as the other wrappers; usedSize is assigned even when load
        /// fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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

        /// <summary>
        /// Reads the same fields in the same order as unpack, but the name is a fixed 48-byte block
        /// with no count in front. disableEndian is called on the reader before anything else,
        /// which unpack does not do. The same bytes are therefore not read alike by load and by
        /// unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSNotifyEmperorStatus.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyEmperorStatus.CURRVERSION;
            }

            if (CSNotifyEmperorStatus.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iDefenceCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iApplyEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBattleStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBattleEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iWinCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref this.bEmperorWin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All 48 bytes are consumed whatever the name holds, so iBattleLastTime always sits
            // right after them. An array shorter than 48 is replaced by a 48-byte one first.
            int iEmperorNameStrLen = 48;

            if (this.szEmperorName.GetLength(0) < iEmperorNameStrLen)
            {
                this.szEmperorName = new byte[(int)CSNotifyEmperorStatus.LENGTH_szEmperorName];
            }

            iRet = srcBuf.readCString(ref this.szEmperorName, iEmperorNameStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBattleLastTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it through buffer. The string is
        /// assigned even when a field fails to print, so it may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Appends one labelled entry per field in declaration order, using indent and separator,
        /// and stops at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStatus]", "{0:d}", this.iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackCountryID]", "{0:d}", this.iAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceCountryID]", "{0:d}", this.iDefenceCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyEndTime]", "{0:d}", this.iApplyEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBetID]", "{0:d}", this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleStartTime]", "{0:d}", this.iBattleStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleEndTime]", "{0:d}", this.iBattleEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinCountryID]", "{0:d}", this.iWinCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bEmperorWin is printed as two hex digits after 0x; the other numeric fields use the
            // decimal format.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEmperorWin]", "0x{0:x2}", this.bEmperorWin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name goes through printString with the whole array instead of a format string.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEmperorName]", this.szEmperorName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleLastTime]", "{0:d}", this.iBattleLastTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the buffer the way the other wrappers do, then passes a reader to the overload
        /// below, which decides the result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
