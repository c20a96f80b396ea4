/*
 * Converts one seal entry to and from byte buffers, and renders it as text. The entry holds seven
 * fixed-width scalars, a zero-terminated name of at most 48 bytes, two int counters and up to 500
 * TianMingZheRecord entries. pack and unpack use a compact layout: the name is preceded by a
 * 4-byte byte count, and only iTianMingZheNum records follow. load uses a fixed layout with a
 * 48-byte name area and all 500 records. All three share one field order, so a change to any of
 * them must be copied to the others. Records are handled by TianMingZheRecord's methods on the
 * same buffer and cutVer.
 */
namespace net
{
    public class OneLevelSeal : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        
        public int iLevel;
        
        public byte bSealStatus;
        
        public byte bGMSetBreakTimeFlag;
        
        public int iCreateTime;
        
        public int iActivateTime;
        
        public int iBreakTime;
        
        public int iBreakTimeReal;
        
        /// <summary>
        /// Zero-terminated name bytes, sized to 48 by the constructor. pack needs the terminator to
        /// fall within the first 48 bytes.
        /// </summary>
        public byte[] szActivateSealRoleName;
        
        /// <summary>
        /// Written and read next to iTianMingZheNum, but no method here uses it as a count.
        /// </summary>
        public int iTianMingZheNumReal;
        
        /// <summary>
        /// Number of leading astTianMingZheRecords entries that pack, unpack and visualize process.
        /// All three reject values below 0 or above 500.
        /// </summary>
        public int iTianMingZheNum;
        
        /// <summary>
        /// The constructor fills all 500 slots, so pack and load can index any slot below 500
        /// without a null check.
        /// </summary>
        public TianMingZheRecord[] astTianMingZheRecords;
        
        public OneLevelSeal()
        {
            this.szActivateSealRoleName = new byte[48];
            this.astTianMingZheRecords = new TianMingZheRecord[500];
            for (int i = 0; (i < 500); i = (i + 1))
            {
                this.astTianMingZheRecords[i] = new TianMingZheRecord();
            }
        }
        
        public static readonly uint BASEVERSION = ((uint)(1));
        
        /// <summary>
        /// Because this is 1, every cutVer reaching this class is clamped to 1, including 24 passed
        /// down from LevelSealInfo. No field here depends on the version.
        /// </summary>
        public static readonly uint CURRVERSION = ((uint)(1));
        
        /// <summary>
        /// Capacity of the name including its terminator. unpack never grows the name array past
        /// this size, and load always reads exactly this many bytes for the name.
        /// </summary>
        public static readonly uint LENGTH_szActivateSealRoleName = ((uint)(48));
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty buffer, or a size beyond its length, before writing. buffer and
        /// usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The seven scalars are written in declaration order. unpack and load must read them
            // back in exactly this order.
            ret = destBuf.writeInt32(this.iLevel);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bSealStatus);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bGMSetBreakTimeFlag);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCreateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iActivateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBreakTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBreakTimeReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Records the offset of the 4-byte length slot, so the slot can be filled in once the
            // string's written size is known.
            int iSzActivateSealRoleName = destBuf.getUsedSize();
            ret = destBuf.reserve(((int)(sizeof(uint))));
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            int iActivateSealRoleName_begin = destBuf.getUsedSize();
            int CurrentStrLen;
            CurrentStrLen = TdrTypeUtil.cstrlen(this.szActivateSealRoleName);
            // The terminator must fit within 48 bytes. A 47-byte name (48 bytes with its zero) is
            // accepted, and a 48-byte name fails with TDR_ERR_STR_LEN_TOO_BIG.
            if ((CurrentStrLen >= 48))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szActivateSealRoleName, CurrentStrLen);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Appends the terminating zero, which is counted in the length stored in the slot.
            ret = destBuf.writeUInt8(((byte)(0)));
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The length is the number of bytes actually written after the slot. For example, if
            // writeCString emits the three bytes of "abc", the zero makes it 4.
            int iActivateSealRoleName_count = (destBuf.getUsedSize() - iActivateSealRoleName_begin);
            // Writes at the saved offset rather than at the current end, filling the slot reserved
            // above.
            ret = destBuf.writeUInt32(((uint)(iActivateSealRoleName_count)), iSzActivateSealRoleName);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iTianMingZheNumReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iTianMingZheNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The count is already written when these checks run. They reject, in order, a
            // negative count, a count above 500, and a count longer than the array.
            if ((0 > this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((500 < this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if ((this.astTianMingZheRecords.Length < this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; (i < this.iTianMingZheNum); i = (i + 1))
            {
                // Records follow the count directly, with no length prefix on each one.
                ret = this.astTianMingZheRecords[i].pack(ref destBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Applies the same buffer check as pack. usedSize then reports how far reading got, even
        /// when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iLevel);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bSealStatus);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bGMSetBreakTimeFlag);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCreateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iActivateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBreakTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBreakTimeReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The name is preceded by its byte count, terminator included, exactly as pack writes
            // it.
            uint szActivateSealRoleName_CurCount = ((uint)(0));
            ret = srcBuf.readUInt32(ref szActivateSealRoleName_CurCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Rejects a count that claims more bytes than remain, before anything is allocated or
            // read.
            if ((((int)(szActivateSealRoleName_CurCount)) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows the array to exactly the wire count only when the array is shorter and the
            // count is at most 48. For example, a count of 60 against a 48-byte array fails with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if ((((int)(szActivateSealRoleName_CurCount)) > this.szActivateSealRoleName.GetLength(0)))
            {
                if ((szActivateSealRoleName_CurCount <= (ulong)LENGTH_szActivateSealRoleName))
                {
                    this.szActivateSealRoleName = new byte[((ulong)(szActivateSealRoleName_CurCount))];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A count of 0 is rejected because even an empty name needs its terminator byte.
            if ((((uint)(1)) > szActivateSealRoleName_CurCount))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szActivateSealRoleName, ((int)(szActivateSealRoleName_CurCount)));
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The last byte read must be the terminating zero.
            if ((this.szActivateSealRoleName[((int)(szActivateSealRoleName_CurCount - 1))] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen + 1 must equal the count, which rules out an early zero. For example, count
            // 4 with bytes "ab\0\0" gives cstrlen 2, so 3 ≠ 4 and the result is
            // TDR_ERR_STR_LEN_CONFLICT.
            int szActivateSealRoleName_RealCount = (TdrTypeUtil.cstrlen(this.szActivateSealRoleName) + 1);
            if (((long)szActivateSealRoleName_CurCount != szActivateSealRoleName_RealCount))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readInt32(ref this.iTianMingZheNumReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTianMingZheNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Same range checks as pack, made before any record is read: the count must be from 0
            // to 500.
            if ((0 > this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((500 < this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reallocates to exactly the count, with fresh records, only when the current array is
            // shorter.
            if ((this.astTianMingZheRecords.Length < this.iTianMingZheNum))
            {
                this.astTianMingZheRecords = new TianMingZheRecord[this.iTianMingZheNum];
                for (int i_1 = 0; (i_1 < this.iTianMingZheNum); i_1 = (i_1 + 1))
                {
                    this.astTianMingZheRecords[i_1] = new TianMingZheRecord();
                }
            }
            // Only the first iTianMingZheNum records are overwritten. Records beyond the count
            // keep their earlier contents.
            for (int i_1 = 0; (i_1 < this.iTianMingZheNum); i_1 = (i_1 + 1))
            {
                ret = this.astTianMingZheRecords[i_1].unpack(ref srcBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            return ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads the fixed layout. The field order matches unpack, but there is no name length
        /// prefix and there is a record for every one of the 500 slots.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Set on the shared buffer before any read. Each nested record load sets it again on
            // the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iLevel);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bSealStatus);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bGMSetBreakTimeFlag);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCreateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iActivateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBreakTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBreakTimeReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The name occupies a fixed 48-byte area. The array is grown to 48 if it is shorter,
            // and there is no terminator or length check as in unpack.
            int szActivateSealRoleName_MaxCount = 48;
            if ((this.szActivateSealRoleName.GetLength(0) < szActivateSealRoleName_MaxCount))
            {
                this.szActivateSealRoleName = new byte[((ulong)(LENGTH_szActivateSealRoleName))];
            }
            ret = srcBuf.readCString(ref this.szActivateSealRoleName, szActivateSealRoleName_MaxCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTianMingZheNumReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTianMingZheNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Makes sure there are at least 500 slots, so the fixed loop below can index each one.
            if ((this.astTianMingZheRecords.Length < 500))
            {
                this.astTianMingZheRecords = new TianMingZheRecord[500];
                for (int i_2 = 0; (i_2 < 500); i_2 = (i_2 + 1))
                {
                    this.astTianMingZheRecords[i_2] = new TianMingZheRecord();
                }
            }
            // All 500 records are read whatever iTianMingZheNum says, and the count is stored
            // without a range check.
            for (int i_2 = 0; (i_2 < 500); i_2 = (i_2 + 1))
            {
                ret = this.astTianMingZheRecords[i_2].load(ref srcBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buffer, even when rendering
        /// stops with an error part-way through.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSealStatus]", "{0:d}", this.bSealStatus);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The flag byte is printed in hex, while bSealStatus above is printed in decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGMSetBreakTimeFlag]", "0x{0:x2}", this.bGMSetBreakTimeFlag);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTime]", "{0:d}", this.iCreateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateTime]", "{0:d}", this.iActivateTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakTime]", "{0:d}", this.iBreakTime);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakTimeReal]", "{0:d}", this.iBreakTimeReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The name is printed as a string rather than a number.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szActivateSealRoleName]", this.szActivateSealRoleName);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTianMingZheNumReal]", "{0:d}", this.iTianMingZheNumReal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTianMingZheNum]", "{0:d}", this.iTianMingZheNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The count is checked only after it has been printed. A negative value or a value
            // above 500 ends the output there.
            if ((0 > this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((500 < this.iTianMingZheNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.iTianMingZheNum); i = (i + 1))
            {
                // Null slots are skipped without output, so their indices are missing from the
                // text.
                if ((this.astTianMingZheRecords[i] != null))
                {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTianMingZheRecords]", i, true);
                    if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return ret;
                    }
                    // A negative indent is passed to nested records unchanged. Otherwise each
                    // level of nesting adds one to it.
                    if ((0 > indent))
                    {
                        ret = this.astTianMingZheRecords[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        ret = this.astTianMingZheRecords[i].visualize(ref destBuf, (indent + 1), separator);
                    }
                    if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return ret;
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Checks only the buffer length against size, then delegates. A buffer that passes the
        /// check gets the error returned below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
