/*
 * Holds a reply record made of a 32-bit error code and two points, and converts it to and from
 * bytes and indented text. pack, unpack and load share one fixed order: iErrCode, stCurrPos,
 * stInvalidPos. There is no count or array, so the layout is set by the Int32 and Point2D
 * encodings alone. The byte[] overloads check the array, wrap it in a Tdr buffer and hand off. The
 * nested points go through Point2D's own methods with the same adjusted cutVer.
 */
namespace net
{
    public class CSResHeroMove : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Each codec method turns a cutVer of 0, or one above CURRVERSION, into CURRVERSION, and
        /// rejects anything below BASEVERSION. With both at 1, every input ends as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iErrCode;
        /// <summary>
        /// Allocated in the constructor and not reassigned here, so no codec method checks these
        /// points for null.
        /// </summary>
        public Point2D stCurrPos;
        public Point2D stInvalidPos;
        public CSResHeroMove()
        {
            stCurrPos = new Point2D();
            stInvalidPos = new Point2D();
        }
        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            return terror;
        }
        /// <summary>
        /// A null or empty array, or a size beyond the array, is rejected. On a failed pack, buffer
        /// and usedSize are left as passed.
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
        /// The wire order is 32-bit iErrCode, stCurrPos, stInvalidPos, and both readers follow it.
        /// Any failing step returns immediately.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSResHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSResHeroMove.CURRVERSION;
            }
            if (CSResHeroMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = destBuf.writeInt32(iErrCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stCurrPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stInvalidPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            return terror;
        }
        /// <summary>
        /// Same checks as pack. usedSize is set from the read buffer whether or not decoding
        /// succeeds.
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
        /// Follows pack's order. An error stops reading at once, so later fields keep their earlier
        /// values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSResHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSResHeroMove.CURRVERSION;
            }
            if (CSResHeroMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = srcBuf.readInt32(ref iErrCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stCurrPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stInvalidPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            return terror;
        }
        /// <summary>
        /// Same argument checks as unpack, with usedSize always taken from the read buffer.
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
        /// Same order as unpack. Lacking any count or array, it differs only by the endian call and
        /// by using load on the nested points.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Disables the read buffer's endian handling before reading, so iErrCode and both
            // nested point loads use that mode. It acts on the caller's srcBuf, passed by ref.
            srcBuf.disableEndian();
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSResHeroMove.CURRVERSION < cutVer)
            {
                cutVer = CSResHeroMove.CURRVERSION;
            }
            if (CSResHeroMove.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terror = srcBuf.readInt32(ref iErrCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stCurrPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = stInvalidPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            return terror;
        }
        /// <summary>
        /// The text is stored in buffer even if visualization fails, so partial output may come
        /// back with the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terror;
        }
        /// <summary>
        /// Prints iErrCode, then each point as a header followed by a nested dump. Nested dumps are
        /// indented one level deeper when indent is non-negative, and a negative indent passes
        /// through unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrCode]", "{0:d}", iErrCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurrPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            if (0 > indent)
            {
                terror = stCurrPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                terror = stCurrPos.visualize(ref destBuf, (indent + 1), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInvalidPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            if (0 > indent)
            {
                terror = stInvalidPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                terror = stInvalidPos.visualize(ref destBuf, (indent + 1), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
            return terror;
        }
        /// <summary>
        /// Validates only emptiness and size against the array before deferring to the overload
        /// below.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, with sizeInfo left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
