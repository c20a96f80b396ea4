/*
 * Encodes a benefit data response: a full flag, a counted list of up to 50 award entries, today's
 * online time, and an optional BenefitExtraData block guarded by a presence byte. pack, unpack and
 * visualize use iAwardEntryCnt to decide how many entries to handle, and they touch stExtraData
 * only when bIsExtraDataExist is 1. load instead reads a fixed layout: all 50 entries and the
 * extra block no matter what the count or flag bytes say. The byte-array overloads check input and
 * delegate, and cutVer is clamped to between 1 and 10 before any field is handled.
 */
using System.Runtime.CompilerServices;
using tsf4g_tdr_csharp;

namespace net
{
    /// <summary>
    /// Its wire field order is bFullFlag, iAwardEntryCnt, the entries, iTodayOnlineTime,
    /// bIsExtraDataExist, then stExtraData when present.
    /// </summary>
    public class CSResGetBenefitData : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        public CSResGetBenefitData()
        {
            // Fills all 50 slots up front, so pack and visualize can index any entry below the
            // count without allocating.
            this.astAwardEntry = new CSOneBenefitAward[50];
            for (int i = 0; i < 50; i++)
            {
                this.astAwardEntry[i] = new CSOneBenefitAward();
            }
            this.stExtraData = new BenefitExtraData();
        }
        /// <summary>
        /// Returns success without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // As in the other types, buffer and usedSize are written back only when packing
            // succeeds.
            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType netWriteBuf = this.pack(ref hostWriteBuf, cutVer);
            if (netWriteBuf == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }
            return netWriteBuf;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // An input of 0 or one above 10 becomes 10, and 1 to 10 pass through. This value is
            // used for every nested entry and for stExtraData.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The full flag goes out as a single byte ahead of the count.
            error = destBuf.writeUInt8((byte)this.bFullFlag);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The count is a byte field, so it can be 0 to 255 here. The next checks limit which
            // of those values can be packed.
            error = destBuf.writeUInt8((byte)this.iAwardEntryCnt);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // A count above 50 ends packing with TDR_ERR_REFER_SURPASS_COUNT, so no entries are
            // written.
            if (50 < this.iAwardEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array can be replaced from outside. If it now holds fewer entries than the count
            // claims, packing stops with TDR_ERR_VAR_ARRAY_CONFLICT and does not index past its
            // end.
            if (this.astAwardEntry.Length < this.iAwardEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iAwardEntryCnt entries are written. With a count of 3, slots 0 to 2
            // are packed and slots 3 to 49 are skipped.
            for (int i = 0; i < this.iAwardEntryCnt; i++)
            {
                error = this.astAwardEntry[i].pack(ref destBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            error = destBuf.writeInt32((int)this.iTodayOnlineTime);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeUInt8((byte)this.bIsExtraDataExist);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Only a flag value of exactly 1 writes stExtraData. A value such as 2 writes the flag
            // byte and nothing after it.
            if ((int)this.bIsExtraDataExist == 1)
            {
                error = this.stExtraData.pack(ref destBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The unpack wrapper always copies the consumed size into usedSize, even when decoding
            // fails.
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType netReadBuf = this.unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();
            return netReadBuf;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readUInt8(ref this.bFullFlag);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The count is read before any entry, and it decides how many entry encodings follow.
            error = srcBuf.readUInt8(ref this.iAwardEntryCnt);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (50 < this.iAwardEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // If a caller has replaced the array with a shorter one, it is reallocated to exactly
            // iAwardEntryCnt fresh entries. For example, a 2-slot array with a count of 5 becomes
            // 5 new objects, and the old contents are dropped.
            if (this.astAwardEntry.Length < this.iAwardEntryCnt)
            {
                this.astAwardEntry = new CSOneBenefitAward[this.iAwardEntryCnt];
                for (int i = 0; i < this.iAwardEntryCnt; i++)
                {
                    this.astAwardEntry[i] = new CSOneBenefitAward();
                }
            }
            // Entries past the count are not read and keep whatever values they held before.
            for (int i = 0; i < this.iAwardEntryCnt; i++)
            {
                error = this.astAwardEntry[i].unpack(ref srcBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            error = srcBuf.readInt32(ref this.iTodayOnlineTime);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bIsExtraDataExist);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Mirrors pack: the extra block is decoded only when the flag byte just read equals 1.
            // Otherwise stExtraData keeps its prior contents.
            if ((int)this.bIsExtraDataExist == 1)
            {
                error = this.stExtraData.unpack(ref srcBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType netReadBuf = this.load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();
            return netReadBuf;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load reads a fixed-size layout and switches off endian handling on the shared buffer
            // first. Unlike unpack, it does not use the count or flag to decide what to read.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readUInt8(ref this.bFullFlag);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.iAwardEntryCnt);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Makes sure there are at least 50 slots, because the loop below loads all 50 whatever
            // iAwardEntryCnt holds.
            if (this.astAwardEntry.Length < 50)
            {
                this.astAwardEntry = new CSOneBenefitAward[50];
                for (int i = 0; i < 50; i++)
                {
                    this.astAwardEntry[i] = new CSOneBenefitAward();
                }
            }
            // Always loads 50 entry records, so the source must hold every slot, including the
            // unused ones.
            for (int i = 0; i < 50; i++)
            {
                error = this.astAwardEntry[i].load(ref srcBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            error = srcBuf.readInt32(ref this.iTodayOnlineTime);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bIsExtraDataExist);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // stExtraData is loaded even when bIsExtraDataExist is not 1, so the fixed layout
            // always contains the extra block.
            error = this.stExtraData.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The visual text is copied out even if a nested print returns an error.
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType netVisualBuf = this.visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();
            return netVisualBuf;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFullFlag]", "{0:d}", new object[]
			{
				this.bFullFlag
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardEntryCnt]", "{0:d}", new object[]
			{
				this.iAwardEntryCnt
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // A count above 50 stops visualize after the two header values have printed, with the
            // same error pack would give.
            if (50 < this.iAwardEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iAwardEntryCnt; i++)
            {
                // Null slots are skipped with no output. Each other slot is printed with its index
                // under the label [astAwardEntry].
                if (this.astAwardEntry[i] != null)
                {
                    error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardEntry]", i, true);
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                    if (0 > indent)
                    {
                        error = this.astAwardEntry[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        error = this.astAwardEntry[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                }
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayOnlineTime]", "{0:d}", new object[]
			{
				this.iTodayOnlineTime
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsExtraDataExist]", "{0:d}", new object[]
			{
				this.bIsExtraDataExist
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The extra block is printed only when the flag is exactly 1, the same condition pack
            // and unpack use.
            if ((int)this.bIsExtraDataExist == 1)
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraData]", true);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                if (0 > indent)
                {
                    error = this.stExtraData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    error = this.stExtraData.visualize(ref destBuf, indent + 1, separator);
                }
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size, then delegates to the overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public byte bFullFlag;
        /// <summary>
        /// Encoded as one byte, and only values up to 50 pass the pack, unpack and visualize
        /// checks.
        /// </summary>
        public byte iAwardEntryCnt;
        /// <summary>
        /// Has 50 slots after construction or load. unpack can reallocate it to fewer slots only
        /// when it is already shorter than the count.
        /// </summary>
        public CSOneBenefitAward[] astAwardEntry;
        public int iTodayOnlineTime;
        public byte bIsExtraDataExist;
        public BenefitExtraData stExtraData;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 10;
    }
}
