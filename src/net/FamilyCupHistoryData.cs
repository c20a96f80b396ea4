/*
 * Moves a list of history records, each holding a small list of rank records, between objects and
 * byte buffers. Load reads every fixed slot (50 histories, 4 ranks each) without checking counts.
 * Pack and unpack handle only the first entries named by each count field, and they reject counts
 * that are out of range. Each byte[] overload wraps the array and calls the buffer overload. That
 * overload clamps cutVer and hands each entry to the child's method of the same name on the shared
 * buffer, so entries sit back to back. Visualize walks the same tree into indented text.
 */
namespace net
{
    /// <summary>
    /// Top-level record: a count plus a pool of 50 history entries. The count, not the array
    /// length, decides how many entries pack, unpack and visualize touch.
    /// </summary>
    public class FamilyCupHistoryData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of live entries in astHistory. Pack, unpack and visualize require a value from 0
        /// to 50 and return an error otherwise. Load stores whatever value it reads.
        /// </summary>
        public short nHistoryCount;
        /// <summary>
        /// Entry pool. The constructor fills all 50 slots, so load and pack can index into it
        /// without creating elements first.
        /// </summary>
        public FamilyCupOneHistoryDetial[] astHistory;

        /// <summary>
        /// Every element is created up front because load calls load on all 50 slots and pack
        /// dereferences entries up to the count.
        /// </summary>
        public FamilyCupHistoryData()
        {
            this.astHistory = new FamilyCupOneHistoryDetial[50];
            for (int i = 0; i < 50; i++)
            {
                this.astHistory[i] = new FamilyCupOneHistoryDetial();
            }
        }

        /// <summary>
        /// The buffer overloads accept cutVer from BASEVERSION to CURRVERSION (4 to 12). The
        /// methods compare against the literals 4 and 12, not these fields.
        /// </summary>
        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 12;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            return no_error;
        }

        /// <summary>
        /// Checks the array length against size, then defers to the buffer overload. The result is
        /// therefore always an error code, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        /// <summary>
        /// No size prefix is defined for this record, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, then reads from the
        /// start of the first size bytes. usedSize is set from the reader even when loading fails,
        /// so it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Fixed-layout read: the count, then all 50 entries whatever the count says, each given
        /// the same clamped cutVer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above 12 means the current version: 0 becomes 12, 99 becomes 12,
            // and 8 stays 8. Any value then below 4 fails before a byte is read.
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is stored as read, with no range check, unlike in unpack.
            no_error = srcBuf.readInt16(ref this.nHistoryCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // If the array was replaced by a shorter one, a full 50-slot pool is rebuilt so the
            // loop below cannot run past its end; the old entries are dropped.
            if (this.astHistory.Length < 50)
            {
                this.astHistory = new FamilyCupOneHistoryDetial[50];
                for (int i = 0; i < 50; i++)
                {
                    this.astHistory[i] = new FamilyCupOneHistoryDetial();
                }
            }
            // Stops at the first failing entry, leaving earlier entries loaded and later ones as
            // they were.
            for (int j = 0; j < 50; j++)
            {
                no_error = this.astHistory[j].load(ref srcBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        /// <summary>
        /// On success, the caller's array reference is replaced with the writer's begin pointer and
        /// usedSize is set to the bytes written. On failure, both are left as passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Writes the count and then only the first count entries. The count is written before it
        /// is range-checked, so a failed check leaves those two bytes already in the writer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = destBuf.writeInt16(this.nHistoryCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The count must be 0 to 50: -1 gives MINUS_REFER_VALUE and 51 gives
            // REFER_SURPASS_COUNT.
            if (0 > this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A count of 50 or less that still exceeds a replaced, shorter array is reported as a
            // conflict instead of indexing past the end.
            if (this.astHistory.Length < this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // The short counter matches the count's type. With the count capped at 50, it cannot
            // overflow.
            for (short i = 0; i < this.nHistoryCount; i = (short) (i + 1))
            {
                no_error = this.astHistory[i].pack(ref destBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        /// <summary>
        /// Same argument checks as load. usedSize reports the bytes consumed even when unpacking
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Variable-length read that mirrors pack: the count, then exactly that many entries.
        /// Output packed with a count of 3 is consumed as the 2-byte count followed by three
        /// entries.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = srcBuf.readInt16(ref this.nHistoryCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Same 0 to 50 rule as pack, so a bad count is refused before any allocation.
            if (0 > this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly count entries, and only when it is too short. A longer
            // array is kept, so slots past the count keep whatever they held before.
            if (this.astHistory.Length < this.nHistoryCount)
            {
                this.astHistory = new FamilyCupOneHistoryDetial[this.nHistoryCount];
                for (int i = 0; i < this.nHistoryCount; i++)
                {
                    this.astHistory[i] = new FamilyCupOneHistoryDetial();
                }
            }
            // Each entry reads the shared buffer from where the previous one stopped.
            for (short j = 0; j < this.nHistoryCount; j = (short) (j + 1))
            {
                no_error = this.astHistory[j].unpack(ref srcBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        /// <summary>
        /// Builds text in a fresh visual buffer and hands it back even when visualizing fails
        /// partway, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints the count, checks it is within 0 to 50, then prints each non-null entry after an
        /// "[astHistory]" index line.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nHistoryCount]", "{0:d}", new object[] { this.nHistoryCount });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            if (0 > this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (short i = 0; i < this.nHistoryCount; i = (short) (i + 1))
            {
                // Null entries are skipped, so the printed indices can have gaps.
                if (this.astHistory[i] != null)
                {
                    no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHistory]", i, true);
                    if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return no_error;
                    }
                    // A non-negative indent gives children one more level. A negative indent is
                    // passed to children unchanged.
                    if (0 <= indent)
                    {
                        no_error = this.astHistory[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    else
                    {
                        no_error = this.astHistory[i].visualize(ref destBuf, indent, separator);
                    }
                    if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return no_error;
                    }
                }
            }
            return no_error;
        }
    }

    /// <summary>
    /// One history entry: a session number, a session id and up to 4 rank records counted by
    /// nRankCount. It is serialized with the same load, pack and unpack scheme as its parent.
    /// </summary>
    public class FamilyCupOneHistoryDetial : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public short nSession;
        public ulong ullSessionGID;
        /// <summary>
        /// Number of live entries in astRankList. Pack, unpack and visualize require a value from 0
        /// to 4; load does not check it.
        /// </summary>
        public short nRankCount;
        public FamilyCupOneRankDetial[] astRankList;

        /// <summary>
        /// All 4 rank slots are created up front because load reads every slot. Each rank's
        /// constructor also allocates its two name buffers.
        /// </summary>
        public FamilyCupOneHistoryDetial()
        {
            this.astRankList = new FamilyCupOneRankDetial[4];
            for (int i = 0; i < 4; i++)
            {
                this.astRankList[i] = new FamilyCupOneRankDetial();
            }
        }

        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 12;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            return no_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the session number, the id and the rank count in that order, then all 4 rank slots
        /// whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = srcBuf.readInt16(ref this.nSession);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = srcBuf.readUInt64(ref this.ullSessionGID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = srcBuf.readInt16(ref this.nRankCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Rebuilds a full 4-slot array if it was replaced by a shorter one, so the fixed loop
            // below stays in bounds.
            if (this.astRankList.Length < 4)
            {
                this.astRankList = new FamilyCupOneRankDetial[4];
                for (int i = 0; i < 4; i++)
                {
                    this.astRankList[i] = new FamilyCupOneRankDetial();
                }
            }
            for (int j = 0; j < 4; j++)
            {
                no_error = this.astRankList[j].load(ref srcBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Write order matches unpack: session number, id, count, then count rank records. A count
        /// of 2 writes 2 + 8 + 2 header bytes followed by two rank records.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = destBuf.writeInt16(this.nSession);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = destBuf.writeUInt64(this.ullSessionGID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = destBuf.writeInt16(this.nRankCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The count must be 0 to 4. Because the three header fields are already written, a
            // count of 5 fails with REFER_SURPASS_COUNT after those bytes are in the writer.
            if (0 > this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an array shorter than the count, which is possible only if the field
            // was replaced.
            if (this.astRankList.Length < this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (short i = 0; i < this.nRankCount; i = (short) (i + 1))
            {
                no_error = this.astRankList[i].pack(ref destBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the three header fields, checks the count is within 0 to 4, then reads that many
        /// rank records from the same buffer.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = srcBuf.readInt16(ref this.nSession);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = srcBuf.readUInt64(ref this.ullSessionGID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = srcBuf.readInt16(ref this.nRankCount);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            if (0 > this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows only when the array is too short, to exactly the count. Longer arrays keep
            // their extra, stale slots.
            if (this.astRankList.Length < this.nRankCount)
            {
                this.astRankList = new FamilyCupOneRankDetial[this.nRankCount];
                for (int i = 0; i < this.nRankCount; i++)
                {
                    this.astRankList[i] = new FamilyCupOneRankDetial();
                }
            }
            for (short j = 0; j < this.nRankCount; j = (short) (j + 1))
            {
                no_error = this.astRankList[j].unpack(ref srcBuf, cutVer);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints the three scalar fields, then each non-null rank after an "[astRankList]" index
        /// line, with the same indent rule as the parent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nSession]", "{0:d}", new object[] { this.nSession });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSessionGID]", "{0:d}", new object[] { this.ullSessionGID });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRankCount]", "{0:d}", new object[] { this.nRankCount });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            if (0 > this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.nRankCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (short i = 0; i < this.nRankCount; i = (short) (i + 1))
            {
                if (this.astRankList[i] != null)
                {
                    no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i, true);
                    if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return no_error;
                    }
                    if (0 <= indent)
                    {
                        no_error = this.astRankList[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    else
                    {
                        no_error = this.astRankList[i].visualize(ref destBuf, indent, separator);
                    }
                    if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return no_error;
                    }
                }
            }
            return no_error;
        }
    }
}
