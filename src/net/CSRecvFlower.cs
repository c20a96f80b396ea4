/*
 * Defines four message types for flower sending and receiving records, and each follows the same
 * contract. pack writes the fields in declaration order into a TdrWriteBuf, and unpack reads them
 * back in that same order, so the two must change together. load reads a fixed layout after
 * calling disableEndian on the source buffer. visualize renders each field as labelled text. The
 * byte-array overloads check the buffer arguments, wrap the array in a read or write buffer and
 * delegate to the buffer overloads. Every path first clamps cutVer: 0 or anything above
 * CURRVERSION becomes CURRVERSION, and a value below BASEVERSION is rejected.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace net
{
    /// <summary>
    /// Holds a signed count followed by that many RecvFlowerRecordForClient entries, with room for
    /// at most 99 entries.
    /// </summary>
    public class CSResRecvFlower : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Tells pack, unpack and visualize how many leading entries of astRecvFlowerRecord are in
        /// use; they return an error when it is below 0 or above 99, while load reads it without a
        /// range check.
        /// </summary>
        public int iRecvRecordCnt;
        /// <summary>
        /// Public and reassignable; unpack replaces it only with a larger array, and load replaces
        /// it when it is shorter than 99.
        /// </summary>
        public RecvFlowerRecordForClient[] astRecvFlowerRecord;
        public CSResRecvFlower()
        {
            // Every one of the 99 slots is filled with an instance so that pack, unpack and load
            // can call into entries directly without null checks.
            astRecvFlowerRecord = new RecvFlowerRecordForClient[99];
            for (int i = 0; i < 99; i++)
            {
                astRecvFlowerRecord[i] = new RecvFlowerRecordForClient();
            }
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so after clamping every cutVer resolves to 1 and
        /// the too-small check cannot trigger.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves all fields as they are and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array; buffer and usedSize are
        /// only written back when packing succeeds, so on failure the caller's usedSize keeps its
        /// previous value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf TdrSrcBufTemp = new TdrWriteBuf(ref buffer, size);
            // The record-level pack does the version clamp and the count checks; this overload
            // only adds the argument checks and copies back the result.
            TdrError.ErrorType TdrRetTemp = pack(ref TdrSrcBufTemp, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == TdrRetTemp)
            {
                buffer = TdrSrcBufTemp.getBeginPtr();
                usedSize = TdrSrcBufTemp.getUsedSize();
            }
            return TdrRetTemp;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example of the clamp: cutVer 0 becomes 1 and cutVer 7 becomes 1, while cutVer 1
            // passes through unchanged.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is checked, so when one of the checks below fails,
            // the count bytes are already in destBuf when the error is returned.
            ret = destBuf.writeInt32(this.iRecvRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (0 > iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // 99 matches the capacity allocated by the constructor and by load.
            if (99 < iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The field is public, so a caller may have assigned a shorter array; this check stops
            // the loop below from indexing past its end.
            if (astRecvFlowerRecord.Length < iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iRecvRecordCnt entries are written, each through its own pack with
            // the same cutVer; for example, a count of 3 writes the count and then entries 0, 1
            // and 2, and the rest are ignored.
            for (int astRecvFlowerRecordIter = 0; astRecvFlowerRecordIter < this.iRecvRecordCnt; ++astRecvFlowerRecordIter)
            {
                ret = this.astRecvFlowerRecord[astRecvFlowerRecordIter].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// usedSize is set whether or not unpacking succeeded, so after a failure it reports how
        /// far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = unpack(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is read straight into the field, so if a later check fails the object is
            // left holding the out-of-range value.
            ret = srcBuf.readInt32(ref this.iRecvRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (0 > iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (99 < iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // When the array is shorter than the received count, it is replaced with one of
            // exactly that length, all of its slots newly created; otherwise the existing array
            // and its entries are reused.
            if (astRecvFlowerRecord.Length < iRecvRecordCnt)
            {
                astRecvFlowerRecord = new RecvFlowerRecordForClient[iRecvRecordCnt];
                    for (int i = 0; i < iRecvRecordCnt; i++)
                {
                    astRecvFlowerRecord[i] = new RecvFlowerRecordForClient();
                }
            }
            // Entries are unpacked in place in index order, and the first failing entry stops the
            // loop, leaving earlier entries already overwritten.
            for (int astRecvFlowerRecordIter = 0; astRecvFlowerRecordIter < this.iRecvRecordCnt; ++astRecvFlowerRecordIter)
            {
                ret = this.astRecvFlowerRecord[astRecvFlowerRecordIter].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Same argument checks as unpack; usedSize is reported even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = load(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Differs from unpack by calling disableEndian on srcBuf first and by reading every one of
        /// the 99 entries regardless of the count, so the amount consumed does not depend on
        /// iRecvRecordCnt.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is read without the 0 to 99 checks that pack and unpack apply.
            ret = srcBuf.readInt32(ref this.iRecvRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Guarantees 99 populated slots before the fixed-length loop below indexes into them.
            if (astRecvFlowerRecord.Length < 99)
            {
                astRecvFlowerRecord = new RecvFlowerRecordForClient[99];
                    for (int i = 0; i < 99; i++)
                {
                    astRecvFlowerRecord[i] = new RecvFlowerRecordForClient();
                }
            }
            // All 99 entries go through load, not just the first iRecvRecordCnt.
            for (int astRecvFlowerRecordIter = 0; astRecvFlowerRecordIter < 99; ++astRecvFlowerRecordIter)
            {
                ret = this.astRecvFlowerRecord[astRecvFlowerRecordIter].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds the text into a fresh TdrVisualBuf and hands back its contents, even when an
        /// error stopped the output part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufTemp = new TdrVisualBuf();
            TdrError.ErrorType TdrRetTemp = visualize(ref destBufTemp, indent, separator);
            buffer = destBufTemp.getVisualBuf();
            return TdrRetTemp;
        }
        /// <summary>
        /// Prints the count, then checks its range, then prints a header and the body of each entry
        /// in use; an out-of-range count therefore still appears in the output before the error is
        /// returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // This loop runs exactly once; the same single-pass shape wraps each scalar field in
            // every visualize method in this file.
            for (int iRecvRecordCntTemp = 0; iRecvRecordCntTemp < 1; iRecvRecordCntTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRecvRecordCnt]", "{0:d}", iRecvRecordCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (0 > iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (99 < iRecvRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int astRecvFlowerRecordIter = 0; astRecvFlowerRecordIter < this.iRecvRecordCnt; ++astRecvFlowerRecordIter)
            {
                // A null slot within the count is skipped with no header, so the printed indices
                // can have gaps.
                if (this.astRecvFlowerRecord[astRecvFlowerRecordIter] == null)
                {
                    continue;
                }
                // Prints the array label with the current index before the entry's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecvFlowerRecord]", astRecvFlowerRecordIter, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed down unchanged, and any other value is increased by
                // one; for example, indent 2 prints each entry's fields at indent 3.
                if (0 > indent)
                {
                    ret = this.astRecvFlowerRecord[astRecvFlowerRecordIter].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astRecvFlowerRecord[astRecvFlowerRecordIter].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Checks the array length and size against each other and delegates; the buffer-based
        /// overload ignores its input and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo
        /// is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = getSizeInfo(srcBufTemp, ref sizeInfo);
            return TdrRetTemp;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Carries a single signed 32-bit record number, with no range constraint anywhere in its code.
    /// </summary>
    public class CSNotifyRecvFlowerRecordNum : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iRecordNum;
        /// <summary>
        /// No fields need allocation, so the constructor is empty and iRecordNum starts at 0.
        /// </summary>
        public CSNotifyRecvFlowerRecordNum()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Same wrapper pattern as the other types: argument checks, then buffer and usedSize are
        /// updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf TdrSrcBufTemp = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = pack(ref TdrSrcBufTemp, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == TdrRetTemp)
            {
                buffer = TdrSrcBufTemp.getBeginPtr();
                usedSize = TdrSrcBufTemp.getUsedSize();
            }
            return TdrRetTemp;
        }
        /// <summary>
        /// After the version clamp the whole encoding is one int32, with no range check on the
        /// value.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iRecordNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// usedSize is assigned even when the read fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = unpack(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Reads back the single int32 written by pack; nothing else is validated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iRecordNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Argument checks, then delegation to the buffer overload, reporting usedSize either way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = load(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Same single read as unpack, preceded by disableEndian on the source buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iRecordNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Returns the rendered text together with the status from the buffer overload.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufTemp = new TdrVisualBuf();
            TdrError.ErrorType TdrRetTemp = visualize(ref destBufTemp, indent, separator);
            buffer = destBufTemp.getVisualBuf();
            return TdrRetTemp;
        }
        /// <summary>
        /// Emits a single labelled decimal line for iRecordNum.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int iRecordNumTemp = 0; iRecordNumTemp < 1; iRecordNumTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRecordNum]", "{0:d}", iRecordNum);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Validates, then delegates to an overload that always answers
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = getSizeInfo(srcBufTemp, ref sizeInfo);
            return TdrRetTemp;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Carries two unsigned 32-bit values, dwCurExtraScore then dwExtraScore, and every path
    /// handles them in that order.
    /// </summary>
    public class CSNotifyRecvFlowerExtraScore : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public uint dwCurExtraScore;
        public uint dwExtraScore;
        public CSNotifyRecvFlowerExtraScore()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Writes back buffer and usedSize only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf TdrSrcBufTemp = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = pack(ref TdrSrcBufTemp, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == TdrRetTemp)
            {
                buffer = TdrSrcBufTemp.getBeginPtr();
                usedSize = TdrSrcBufTemp.getUsedSize();
            }
            return TdrRetTemp;
        }
        /// <summary>
        /// Two uint32 writes, current score first; swapping them would break every reader that
        /// expects this order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failure here returns before the second value is written.
            ret = destBuf.writeUInt32(this.dwCurExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Reports usedSize even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = unpack(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Reads in the same order pack writes; a failure on the first read leaves dwExtraScore
        /// untouched.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref this.dwCurExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Argument checks, then delegation, reporting usedSize either way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = load(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Same two reads as unpack, after disableEndian on the source buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref this.dwCurExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwExtraScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Returns the rendered text together with the status.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufTemp = new TdrVisualBuf();
            TdrError.ErrorType TdrRetTemp = visualize(ref destBufTemp, indent, separator);
            buffer = destBufTemp.getVisualBuf();
            return TdrRetTemp;
        }
        /// <summary>
        /// Prints both values as decimal lines in field order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int dwCurExtraScoreTemp = 0; dwCurExtraScoreTemp < 1; dwCurExtraScoreTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCurExtraScore]", "{0:d}", dwCurExtraScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int dwExtraScoreTemp = 0; dwExtraScoreTemp < 1; dwExtraScoreTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwExtraScore]", "{0:d}", dwExtraScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Validates, then delegates to an overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = getSizeInfo(srcBufTemp, ref sizeInfo);
            return TdrRetTemp;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Mixes fixed-width numbers with a receiver name that pack and unpack encode as a
    /// length-prefixed, zero-terminated byte string, and that load reads as a fixed 48-byte field.
    /// </summary>
    public class CSResSendFlower : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// A single byte; visualize shows it as two hex digits, for example 1 prints as 0x01.
        /// </summary>
        public byte bAnonymous;
        public ulong ullRecverRoleID;
        /// <summary>
        /// Name bytes followed by a zero terminator; the whole thing, terminator included, must fit
        /// within 48 bytes.
        /// </summary>
        public byte[] szRecverRoleName;
        public uint dwFlowerItemNO;
        public int iSendFlowerCnt;
        public uint dwCurSendFlowerScore;
        public uint dwAddSendFlowerScore;
        public int iAffinityPoint;
        public CSResSendFlower()
        {
            // Allocated at the full 48 bytes, so unpack normally reuses this array instead of
            // allocating.
            szRecverRoleName = new byte[48];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Upper bound used by unpack and load to decide whether a larger name array may be
        /// allocated.
        /// </summary>
        public static readonly uint LENGTH_szRecverRoleName = 48;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Writes back buffer and usedSize only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf TdrSrcBufTemp = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = pack(ref TdrSrcBufTemp, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == TdrRetTemp)
            {
                buffer = TdrSrcBufTemp.getBeginPtr();
                usedSize = TdrSrcBufTemp.getUsedSize();
            }
            return TdrRetTemp;
        }
        /// <summary>
        /// Writes the byte, the ulong and then the name as a 4-byte length slot, the name bytes and
        /// a zero, backfilling the slot afterwards, and finishes with five 32-bit values.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt8(this.bAnonymous);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt64(this.ullRecverRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szRecverRoleNameCountSize holds the position of the length slot, and
            // szRecverRoleNameReservePos holds where the string starts.
            int szRecverRoleNameCountSize = 0;
            int szRecverRoleNameReservePos = 0;
            szRecverRoleNameCountSize = destBuf.getUsedSize();
            // Reserves 4 bytes for the length, since it is only known once the string has been
            // written.
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            szRecverRoleNameReservePos = destBuf.getUsedSize();
            // The name length comes from TdrTypeUtil.cstrlen; 48 or more is rejected because the
            // terminator also has to fit in the 48 bytes, so the longest accepted name is 47.
            int szRecverRoleNameCStrRealLen = TdrTypeUtil.cstrlen(this.szRecverRoleName);
            if (szRecverRoleNameCStrRealLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRecverRoleName, szRecverRoleNameCStrRealLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Writes the terminator explicitly, so the encoded length always counts one byte more
            // than the name.
            ret = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Example: the name abc gives a length of 3 from cstrlen, three bytes plus the zero
            // are written, and 4 becomes the real count.
            int szRecverRoleNameRealCount = destBuf.getUsedSize() - szRecverRoleNameReservePos;
            // Backfills the reserved slot at its saved position with the byte count, terminator
            // included.
            ret = destBuf.writeUInt32((uint)szRecverRoleNameRealCount, szRecverRoleNameCountSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The remaining fields are fixed width and follow the name in declaration order.
            ret = destBuf.writeUInt32(this.dwFlowerItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSendFlowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwCurSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwAddSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iAffinityPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Reports usedSize even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = unpack(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Mirrors pack: byte, ulong, length-prefixed name, then five 32-bit values, validating the
        /// name length and terminator on the way.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bAnonymous);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRecverRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            uint szRecverRoleNameRealCount = 0;
            // This prefix counts the name bytes plus the terminator, as written by pack.
            ret = srcBuf.readUInt32(ref szRecverRoleNameRealCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Rejects a prefix claiming more bytes than remain, before anything is allocated or
            // read.
            if (szRecverRoleNameRealCount > srcBuf.getLeftSize())
            {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The constructor gives 48 bytes, so this only runs if the field was replaced by a
            // shorter array; it grows the array to the prefix size, up to 48, and larger prefixes
            // are rejected.
            if (szRecverRoleNameRealCount > this.szRecverRoleName.GetLength(0))
            { 	
            if (szRecverRoleNameRealCount <= LENGTH_szRecverRoleName)
            {
                this.szRecverRoleName = new byte[szRecverRoleNameRealCount];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            }
            // A zero prefix is rejected because even an empty name carries its terminator.
            if (1 > szRecverRoleNameRealCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szRecverRoleName, (int)szRecverRoleNameRealCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The last byte counted by the prefix must be the zero terminator.
            if (0 != this.szRecverRoleName[szRecverRoleNameRealCount - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The prefix must equal cstrlen of the read name plus one; for the name abc, a prefix
            // of 4 passes and any other value gives TDR_ERR_STR_LEN_CONFLICT.
            int szRecverRoleNameCStrRealLen = TdrTypeUtil.cstrlen(this.szRecverRoleName) + 1;
            if (szRecverRoleNameRealCount != szRecverRoleNameCStrRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The fixed-width fields follow the string in the same order pack wrote them.
            ret = srcBuf.readUInt32(ref this.dwFlowerItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSendFlowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwCurSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwAddSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iAffinityPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Argument checks, then delegation, reporting usedSize either way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = load(ref srcBufTemp, cutVer);
            usedSize = srcBufTemp.getUsedSize();
            return TdrRetTemp;
        }
        /// <summary>
        /// Reads the same fields as unpack, after disableEndian, but reads the name as a fixed
        /// 48-byte field with no length prefix and without the terminator or length checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bAnonymous);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRecverRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Ensures the name array holds at least 48 bytes before the fixed-size read.
            int szRecverRoleNameCount = 48;
            if (this.szRecverRoleName.GetLength(0) < szRecverRoleNameCount)
            {
                this.szRecverRoleName = new byte[LENGTH_szRecverRoleName];
            }
            // Always requests 48 bytes for the name, whatever its actual length.
            ret = srcBuf.readCString(ref this.szRecverRoleName, 48);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwFlowerItemNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSendFlowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwCurSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwAddSendFlowerScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iAffinityPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Returns the rendered text together with the status.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBufTemp = new TdrVisualBuf();
            TdrError.ErrorType TdrRetTemp = visualize(ref destBufTemp, indent, separator);
            buffer = destBufTemp.getVisualBuf();
            return TdrRetTemp;
        }
        /// <summary>
        /// Prints every field in declaration order: the byte in hex, the name through printString,
        /// and the numbers in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int bAnonymousTemp = 0; bAnonymousTemp < 1; bAnonymousTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bAnonymous]", "0x{0:x2}", bAnonymous);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int ullRecverRoleIDTemp = 0; ullRecverRoleIDTemp < 1; ullRecverRoleIDTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullRecverRoleID]", "{0:d}", ullRecverRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int szRecverRoleNameTemp = 0; szRecverRoleNameTemp < 1; szRecverRoleNameTemp++)
                {
                // The name goes through printString rather than printVariable, so it is passed as
                // the raw byte array.
                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRecverRoleName]", this.szRecverRoleName);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int dwFlowerItemNOTemp = 0; dwFlowerItemNOTemp < 1; dwFlowerItemNOTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwFlowerItemNO]", "{0:d}", dwFlowerItemNO);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int iSendFlowerCntTemp = 0; iSendFlowerCntTemp < 1; iSendFlowerCntTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSendFlowerCnt]", "{0:d}", iSendFlowerCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int dwCurSendFlowerScoreTemp = 0; dwCurSendFlowerScoreTemp < 1; dwCurSendFlowerScoreTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCurSendFlowerScore]", "{0:d}", dwCurSendFlowerScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int dwAddSendFlowerScoreTemp = 0; dwAddSendFlowerScoreTemp < 1; dwAddSendFlowerScoreTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwAddSendFlowerScore]", "{0:d}", dwAddSendFlowerScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            for (int iAffinityPointTemp = 0; iAffinityPointTemp < 1; iAffinityPointTemp++)
                {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAffinityPoint]", "{0:d}", iAffinityPoint);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Validates, then delegates to an overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType TdrRetTemp = getSizeInfo(srcBufTemp, ref sizeInfo);
            return TdrRetTemp;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
