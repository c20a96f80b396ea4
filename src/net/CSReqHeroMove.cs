/*
 * Holds a record made of a walk-status byte, a current position and a path of up to ten points,
 * and converts it to and from bytes and indented text. pack and unpack move the fields in one
 * fixed order, with a 16-bit count saying how many path points follow. load instead reads a fixed
 * ten-point layout with no count check. The byte[] overloads validate the array, wrap it in a Tdr
 * buffer and hand off to the buffer overloads. Nested points use Point2D's own methods with the
 * same adjusted cutVer.
 */
namespace net
{
    public class CSReqHeroMove : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// All codec methods adjust cutVer: 0 or a value above CURRVERSION becomes CURRVERSION, and
        /// a result below BASEVERSION yields TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte cWalkStatus;
        /// <summary>
        /// Created once in the constructor and not reassigned here, so the codec methods use it
        /// without null checks.
        /// </summary>
        public Point2D nPosition;
        /// <summary>
        /// Count of meaningful nPath entries. pack, unpack and visualize require 0 to 10, while
        /// load keeps any value it reads.
        /// </summary>
        public short nPathLen;
        /// <summary>
        /// Only the first nPathLen entries travel through pack and unpack, whereas load always
        /// reads all ten.
        /// </summary>
        public Point2D[] nPath;
        /// <summary>
        /// Preallocates ten points so every slot up to the limit can be packed, unpacked or loaded
        /// in place.
        /// </summary>
        public CSReqHeroMove()
        {
            nPosition = new Point2D();
            nPath = new Point2D[10];
            for (int i = 0; i < 10; i++)
            {
                nPath[i] = new Point2D();
            }
        }
        /// <summary>
        /// Performs no work and always returns success; fields stay as the constructor set them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            return terror;
        }
        /// <summary>
        /// A null or empty array, or a size beyond the array, is rejected up front. On success,
        /// buffer is reassigned from the write buffer and usedSize gets the byte count. On failure
        /// neither is touched.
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
        /// The write order below is the wire format unpack relies on: unsigned byte cWalkStatus,
        /// nPosition, 16-bit nPathLen, then nPathLen points. The first failing write returns
        /// immediately.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 and cutVer 9 both become 1. With both versions equal to 1, every
            // input ends as 1 and passes the next check.
            if (0 == cutVer || CSReqHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqHeroMove.CURRVERSION;
            }
            if (CSReqHeroMove.BASEVERSION > cutVer)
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
            // Below 0 gives TDR_ERR_MINUS_REFER_VALUE and above 10 gives
            // TDR_ERR_REFER_SURPASS_COUNT. Above nPath.Length gives TDR_ERR_VAR_ARRAY_CONFLICT,
            // for example a count of 5 with a caller-assigned 2-slot array.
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
            // Writes only the counted prefix. For example, nPathLen 2 sends nPath[0] and nPath[1]
            // and skips the other eight slots.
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
        /// Same checks as pack. usedSize is set from the read buffer even on failure, showing how
        /// far decoding advanced.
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
        /// Mirrors pack's order. An error returns at once, so earlier fields are updated and later
        /// ones keep their previous values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSReqHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqHeroMove.CURRVERSION;
            }
            if (CSReqHeroMove.BASEVERSION > cutVer)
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
            // The same 0 to 10 limits pack applies, checked on the freshly read count.
            if (0 > nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Triggers only if nPath was replaced with a shorter array. For example, 4 slots and a
            // count of 6 give a new 6-slot array of fresh points. Otherwise, slots past the count
            // keep old contents.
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
        /// Same argument checks as unpack; usedSize always reflects the read buffer after load
        /// returns.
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
        /// Fixed-layout read: no range check on nPathLen, and ten path points are always read. The
        /// input must hold the byte, nPosition, a 16-bit count and ten points regardless of the
        /// count's value.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before any read, so this method and the nested Point2D loads read with endian
            // handling disabled. It acts on the caller's srcBuf, passed by ref.
            srcBuf.disableEndian();
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSReqHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSReqHeroMove.CURRVERSION;
            }
            if (CSReqHeroMove.BASEVERSION > cutVer)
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
            // Ensures ten slots exist, since the following loop always loads ten.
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
        /// buffer receives the accumulated text even if visualization fails, so partial output can
        /// come back with an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terror;
        }
        /// <summary>
        /// Emits fields in wire order. Nested points are indented one level deeper when indent is
        /// non-negative, while a negative indent passes through unchanged.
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
            // The count is printed before it is range-checked, so an invalid count shows in the
            // text just ahead of the returned error.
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
                // Null slots are skipped silently instead of causing an error.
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
        /// Validates only emptiness and size against the array, then defers to the overload below.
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
        /// Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, so no
        /// size can be obtained from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
