/*
 * Holds two active title IDs and three lists, each paired with a count field: up to 5
 * PriviLedgeTitleInfo entries, up to 400 TitleRecord entries and up to 30 new-title IDs. pack and
 * unpack range-check each count and then write or read only that many entries. They pass the
 * clamped cutVer to every nested entry, so the whole tree is encoded at one version. load instead
 * reads a fixed layout: it reads the counts but always reads all 5, 400 and 30 slots. visualize
 * prints the scalar fields and each counted entry, indenting nested entries one level deeper.
 */
namespace net
{
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityEngine.UI;

    public class TitleData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Encoding order is iActivateAttrTitleID, iActivateViewTitleID, then each count followed
        /// by its entries. pack, unpack and load must keep this sequence.
        /// </summary>
        public int iActivateAttrTitleID;
        public int iActivateViewTitleID;
        /// <summary>
        /// This is the number of leading astPriviledgeTitle slots in use; pack, unpack and
        /// visualize require it to be from 0 to 5.
        /// </summary>
        public int iPriviledgeTitleCnt;
        public PriviLedgeTitleInfo[] astPriviledgeTitle;
        /// <summary>
        /// This is the number of leading astTitleRecord slots in use, which must be from 0 to 400.
        /// </summary>
        public int iRecordCnt;
        public TitleRecord[] astTitleRecord;
        /// <summary>
        /// This is the number of leading astNewTitleIDArr slots in use. Being a byte it cannot be
        /// negative, so only the upper bound of 30 is checked anywhere.
        /// </summary>
        public byte bNewTitleCnt;
        public int[] astNewTitleIDArr;

        public static readonly uint BASEVERSION = 1u;
        /// <summary>
        /// The clamped cutVer (0 becomes 4) reaches each nested entry unchanged, and each entry
        /// applies its own version gates. For example, PriviLedgeTitleInfo includes iExpireTime
        /// only at 4.
        /// </summary>
        public static readonly uint CURRVERSION = 4u;

        /// <summary>
        /// Every slot is pre-allocated, so the pack and load loops can index entries without null
        /// checks; the 30 ints start at 0.
        /// </summary>
        public TitleData()
        {
            this.astPriviledgeTitle = new PriviLedgeTitleInfo[5];
            for (int i = 0; i < 5; i++)
            {
                this.astPriviledgeTitle[i] = new PriviLedgeTitleInfo();
            }
            this.astTitleRecord = new TitleRecord[400];
            for (int j = 0; j < 400; j++)
            {
                this.astTitleRecord[j] = new TitleRecord();
            }
            this.astNewTitleIDArr = new int[30];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            return eType;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length, is rejected before a write
            // buffer exists.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType eType = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only when the whole tree packed without error.
            if (TdrError.ErrorType.TDR_NO_ERROR == eType)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return eType;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eType = destBuf.writeInt32(this.iActivateAttrTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = destBuf.writeInt32(this.iActivateViewTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // The count is written before it is range-checked. An out-of-range count therefore
            // returns an error after its value is already in destBuf, and the wrapper then leaves
            // the caller's buffer and usedSize alone.
            eType = destBuf.writeInt32(this.iPriviledgeTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (0 > this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // With the constructor's arrays this check fails only if a shorter array was assigned
            // to the field.
            if (this.astPriviledgeTitle.Length < this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iPriviledgeTitleCnt entries are written; a count of 2, for instance,
            // writes slots 0 and 1 and skips slots 2 to 4.
            for (int i = 0; i < this.iPriviledgeTitleCnt; i++)
            {
                eType = this.astPriviledgeTitle[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            // The record list follows the same write-count, range-check, length-check, loop
            // pattern as the list above, with a ceiling of 400.
            eType = destBuf.writeInt32(this.iRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (0 > this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (400 < this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.astTitleRecord.Length < this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int j = 0; j < this.iRecordCnt; j++)
            {
                eType = this.astTitleRecord[j].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            eType = destBuf.writeUInt8(this.bNewTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // No negative check is needed here because bNewTitleCnt is a byte.
            if (30 < this.bNewTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.astNewTitleIDArr.Length < this.bNewTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // The IDs are written one after another as Int32 values, with no header of their own
            // beyond the count.
            for (int k = 0; k < this.bNewTitleCnt; k++)
            {
                eType = destBuf.writeInt32(this.astNewTitleIDArr[k]);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            return eType;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported even after a failed decode, showing how far the read buffer
            // advanced.
            usedSize = srcBuf.getUsedSize();
            return eType;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // If a read fails part way, the fields decoded before it keep their new values and
            // later fields keep their old ones.
            eType = srcBuf.readInt32(ref this.iActivateAttrTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iActivateViewTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iPriviledgeTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // Each count read from the stream is checked before any array is grown, so an
            // out-of-range value stops decoding early.
            if (0 > this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short, and then it is sized to exactly the
            // count. A longer existing array is kept, and slots past the count keep whatever they
            // held before.
            if (this.astPriviledgeTitle.Length < this.iPriviledgeTitleCnt)
            {
                this.astPriviledgeTitle = new PriviLedgeTitleInfo[this.iPriviledgeTitleCnt];
                for (int i = 0; i < this.iPriviledgeTitleCnt; i++)
                {
                    this.astPriviledgeTitle[i] = new PriviLedgeTitleInfo();
                }
            }
            // Entries are decoded into the existing objects, so each one's fields are overwritten
            // rather than reallocated.
            for (int j = 0; j < this.iPriviledgeTitleCnt; j++)
            {
                eType = this.astPriviledgeTitle[j].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            eType = srcBuf.readInt32(ref this.iRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (0 > this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (400 < this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // This follows the same grow-only rule as the privileged list. For example, a count of
            // 12 against the default 400 slots reuses the array and leaves slots 12 to 399 as they
            // were.
            if (this.astTitleRecord.Length < this.iRecordCnt)
            {
                this.astTitleRecord = new TitleRecord[this.iRecordCnt];
                for (int k = 0; k < this.iRecordCnt; k++)
                {
                    this.astTitleRecord[k] = new TitleRecord();
                }
            }
            for (int m = 0; m < this.iRecordCnt; m++)
            {
                eType = this.astTitleRecord[m].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            eType = srcBuf.readUInt8(ref this.bNewTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (30 < this.bNewTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A replacement array holds exactly bNewTitleCnt ints; an existing array that is long
            // enough is reused with its tail untouched.
            if (this.astNewTitleIDArr.Length < this.bNewTitleCnt)
            {
                this.astNewTitleIDArr = new int[this.bNewTitleCnt];
            }
            for (int n = 0; n < this.bNewTitleCnt; n++)
            {
                // readInt32 stores directly into the array slot by reference.
                eType = srcBuf.readInt32(ref this.astNewTitleIDArr[n]);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            return eType;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return eType;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs here, and it runs again inside each nested
            // PriviLedgeTitleInfo.load on the same srcBuf.
            srcBuf.disableEndian();
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eType = srcBuf.readInt32(ref this.iActivateAttrTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iActivateViewTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // The count is stored but neither checked nor used to bound the loop below; load
            // always reads all 5 slots.
            eType = srcBuf.readInt32(ref this.iPriviledgeTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // Guarantees 5 slots. A shorter array is replaced by a fresh full-size one, not by one
            // sized from the count as in unpack.
            if (this.astPriviledgeTitle.Length < 5)
            {
                this.astPriviledgeTitle = new PriviLedgeTitleInfo[5];
                for (int i = 0; i < 5; i++)
                {
                    this.astPriviledgeTitle[i] = new PriviLedgeTitleInfo();
                }
            }
            for (int j = 0; j < 5; j++)
            {
                // Loads every slot whatever iPriviledgeTitleCnt says. With a count of 1, for
                // example, slots 1 to 4 still take values from the stream.
                eType = this.astPriviledgeTitle[j].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            // As with the privileged count, iRecordCnt is stored without range checks.
            eType = srcBuf.readInt32(ref this.iRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (this.astTitleRecord.Length < 400)
            {
                this.astTitleRecord = new TitleRecord[400];
                for (int k = 0; k < 400; k++)
                {
                    this.astTitleRecord[k] = new TitleRecord();
                }
            }
            // Always reads all 400 records, so the stream must carry the full fixed-size block.
            for (int m = 0; m < 400; m++)
            {
                eType = this.astTitleRecord[m].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            // bNewTitleCnt is stored but not compared against 30 here.
            eType = srcBuf.readUInt8(ref this.bNewTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (this.astNewTitleIDArr.Length < 30)
            {
                this.astNewTitleIDArr = new int[30];
            }
            // All 30 IDs are read. With bNewTitleCnt 2, for example, slots 2 to 29 are still
            // filled from the stream.
            for (int n = 0; n < 30; n++)
            {
                eType = srcBuf.readInt32(ref this.astNewTitleIDArr[n]);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            return eType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType eType = this.visualize(ref destBuf, indent, separator);
            // buffer receives the partial text even when visualize returned an error.
            buffer = destBuf.getVisualBuf();
            return eType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateAttrTitleID]", "{0:d}", new object[] { this.iActivateAttrTitleID });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateViewTitleID]", "{0:d}", new object[] { this.iActivateViewTitleID });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriviledgeTitleCnt]", "{0:d}", new object[] { this.iPriviledgeTitleCnt });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // Each count is validated only after its own line is printed. On a bad count the text
            // therefore ends with that count line, and the error is returned before any entry
            // appears.
            if (0 > this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < this.iPriviledgeTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iPriviledgeTitleCnt; i++)
            {
                // A null slot is skipped without its header line, so the printed index labels can
                // have gaps.
                if (this.astPriviledgeTitle[i] == null)
                {
                    continue;
                }
                // Prints the array name with index i as a header for the entry that follows.
                eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPriviledgeTitle]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
                // A negative indent is passed through unchanged; otherwise nested entries go one
                // level deeper, so indent 2 becomes 3.
                if (0 > indent)
                {
                    eType = this.astPriviledgeTitle[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    eType = this.astPriviledgeTitle[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecordCnt]", "{0:d}", new object[] { this.iRecordCnt });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (0 > this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (400 < this.iRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // TitleRecord entries use the same null skip, header and indent rule as the privileged
            // entries above.
            for (int j = 0; j < this.iRecordCnt; j++)
            {
                if (this.astTitleRecord[j] == null)
                {
                    continue;
                }
                eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTitleRecord]", j, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
                if (0 > indent)
                {
                    eType = this.astTitleRecord[j].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    eType = this.astTitleRecord[j].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewTitleCnt]", "{0:d}", new object[] { this.bNewTitleCnt });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (30 < this.bNewTitleCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The ID list gets a single header from printArray, and its values follow in one run,
            // not one line each.
            eType = TdrBufUtil.printArray(ref destBuf, indent, separator, "[astNewTitleIDArr]", (int)this.bNewTitleCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            for (int k = 0; k < this.bNewTitleCnt; k++)
            {
                // Each ID is followed by a space; for example, a count of 2 with IDs 7 and 9 emits
                // "7 9 " before the separator.
                eType = destBuf.sprintf("{0:d} ", new object[] { this.astNewTitleIDArr[k] });
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            // The separator character closes the ID list after its last value.
            eType = destBuf.sprintf("{0}", new object[] { separator });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            return eType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.getSizeInfo(srcBuf, ref sizeInfo);
            return eType;
        }

        /// <summary>
        /// No size field is defined for this type, so this always fails with
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
