/*
 * Holds a record made of a walk-status byte, a current position and a path of up to ten points,
 * and converts it to and from bytes and indented text. pack writes the fields in a fixed order
 * with a 16-bit count of the path points that follow, and unpack reads them back in that order.
 * load reads a fixed ten-point layout and does not check the count. Each byte[] overload checks
 * the array, wraps it in a Tdr buffer and hands off to the buffer overload. Nested points go
 * through Point2D's own methods with the same adjusted cutVer.
 */
namespace net
{
    public class CSReqAssistMove : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Every codec method adjusts cutVer first: 0 or anything above CURRVERSION becomes
        /// CURRVERSION, and a result below BASEVERSION returns TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte cWalkStatus;
        /// <summary>
        /// Created in the constructor and never reassigned here, so the codec methods call into it
        /// without a null check.
        /// </summary>
        public Point2D nPosition;
        /// <summary>
        /// Number of meaningful entries in nPath. pack, unpack and visualize accept only 0 to 10,
        /// while load stores whatever value it reads.
        /// </summary>
        public short nPathLen;
        /// <summary>
        /// pack and unpack use only the first nPathLen entries, but load always reads all ten.
        /// </summary>
        public Point2D[] nPath;
        /// <summary>
        /// Fills all ten path slots with fresh points, so pack, unpack and load can work on them in
        /// place without allocating.
        /// </summary>
        public CSReqAssistMove()
        {
            nPosition = new Point2D();
            nPath = new Point2D[10];
            for (int i = 0; i < 10; i++)
            {
                nPath[i] = new Point2D();
            }
        }
        /// <summary>
        /// Does no work and always reports success; fields keep their constructor values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            return terror;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. On success, buffer is
        /// reassigned from the write buffer and usedSize receives the bytes written. On any error
        /// both are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == (object)buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terror = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == terror)
            {
                //需要调整到可用buffer头
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terror;
        }
        /// <summary>
        /// Field order here is the wire format that unpack mirrors: unsigned byte cWalkStatus,
        /// nPosition, 16-bit nPathLen, then nPathLen points. The first failing write returns at
        /// once.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 or 7 both become 1. Because both versions are 1, every input ends
            // as 1 and the next check passes.
            if (0 == cutVer || CSReqAssistMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqAssistMove.CURRVERSION;
            }
            if (CSReqAssistMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = destBuf.writeUInt8(cWalkStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = nPosition.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = destBuf.writeInt16(nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            // nPathLen below 0 gives TDR_ERR_MINUS_REFER_VALUE and above 10 gives
            // TDR_ERR_REFER_SURPASS_COUNT. Above nPath.Length gives TDR_ERR_VAR_ARRAY_CONFLICT,
            // for example nPathLen 4 with a caller-assigned 3-slot nPath.
            if (0 > nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (nPath.Length < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the counted prefix is sent. For example, nPathLen 3 writes nPath[0] to nPath[2]
            // and skips the other seven slots.
            for (int i = 0; i < nPathLen; i++)
            {
                terror = nPath[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terror)
                {
                    return terror;
                }
            }
            return terror;
        }
        /// <summary>
        /// Same argument checks as pack. usedSize is set from the read buffer even when decoding
        /// fails, so it then shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == (object)buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terror;
        }
        /// <summary>
        /// Reads in pack's order. On error it returns at once, leaving earlier fields updated and
        /// later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSReqAssistMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqAssistMove.CURRVERSION;
            }
            if (CSReqAssistMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = srcBuf.readUInt8(ref cWalkStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = nPosition.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = srcBuf.readInt16(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            // Same 0 to 10 bounds as pack, applied to the count just read.
            if (0 > nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Happens only if a caller has replaced nPath with a shorter array. For example, 3
            // slots and an incoming count of 7 give a new 7-slot array of fresh points. Otherwise,
            // slots past nPathLen keep their old values.
            if (nPath.Length < nPathLen)
            {
                nPath = new Point2D[nPathLen];
                for (int i = 0; i < nPathLen; i++)
                {
                    nPath[i] = new Point2D();
                }
            }
            for (int i = 0; i < nPathLen; i++)
            {
                terror = nPath[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terror)
                {
                    return terror;
                }
            }
            return terror;
        }
        /// <summary>
        /// Same argument checks as unpack; usedSize is always taken from the read buffer
        /// afterwards.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == (object)buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terror = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terror;
        }
        /// <summary>
        /// Fixed-layout read that differs from unpack: nPathLen is not range-checked and exactly
        /// ten path points are always read. The input must therefore hold the byte, nPosition, a
        /// 16-bit count and ten points.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read, so this method's fields and the nested Point2D loads all
            // read with endian handling disabled. The change is made on the caller's srcBuf, which
            // is passed by ref.
            srcBuf.disableEndian();
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSReqAssistMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqAssistMove.CURRVERSION;
            }
            if (CSReqAssistMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = srcBuf.readUInt8(ref cWalkStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = nPosition.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = srcBuf.readInt16(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            // Guarantees ten slots because the loop below loads ten regardless of nPathLen.
            if (nPath.Length < 10)
            {
                nPath = new Point2D[10];
                for (int i = 0; i < 10; i++)
                {
                    nPath[i] = new Point2D();
                }
            }
            for (int i = 0; i < 10; i++)
            {
                terror = nPath[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terror)
                {
                    return terror;
                }
            }
            return terror;
        }
        /// <summary>
        /// Stores the text in buffer even when visualization fails, so the caller may receive
        /// partial output along with the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terror;
        }
        /// <summary>
        /// Prints fields in wire order. Nested points get indent + 1 when indent is non-negative,
        /// and a negative indent is passed down unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cWalkStatus]", "{0:d}", cWalkStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            if (0 > indent)
            {
                terror = nPosition.visualize(ref destBuf, indent, separator);
            }
            else
            {
                terror = nPosition.visualize(ref destBuf, (indent + 1), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            // The count is printed before its range check, so an out-of-range value appears in the
            // text just before the error is returned.
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPathLen]", "{0:d}", nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            if (0 > nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < nPathLen; i++)
            {
                // A null slot produces no output and is skipped, so visualization does not fail on
                // it.
                if (null == (object)nPath[i])
                {
                    continue;
                }
                terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPath]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != terror)
                {
                    return terror;
                }
                if (0 > indent)
                {
                    terror = nPath[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    terror = nPath[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != terror)
                {
                    return terror;
                }
            }
            return terror;
        }
        /// <summary>
        /// Checks only that the array is non-empty and that size fits; the result comes from the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
            return terror;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so this type
        /// reports no size from a buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
