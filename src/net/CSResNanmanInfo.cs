/*
 * Serializes a response made of a status byte, NanManStat, followed by one variant of
 * NanmanInfoUnion chosen by that byte. Packing writes the status and then hands the same value to
 * the union as its selector, so the member that gets written always matches the status. Unpacking
 * and loading read the status first and use it to decide which member to fill. The byte-array
 * overloads validate and wrap the array, then delegate to the buffer overloads that do the work,
 * which lets this message be nested inside a larger one. visualize prints the status and then the
 * selected member one indent level deeper.
 */
using System;
namespace net
{
    public class CSResNanmanInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Doubles as the union selector. The values 0 to 5 pick the Close, KingBid, SignUp,
        /// PreFight, Fight and Stop members, and any other value carries no body after this byte.
        /// </summary>
        public byte NanManStat;
        /// <summary>
        /// The constructor creates this union empty. Its members stay null until select, unpack or
        /// load creates one, or until the caller assigns one, and pack depends on that member being
        /// present.
        /// </summary>
        public NanmanInfoUnion NanmanInfo;
        public CSResNanmanInfo()
        {
            NanmanInfo = new NanmanInfoUnion();
        }
        #region construct
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        #endregion
        #region pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            // Only on success are buffer and usedSize updated; a failed pack leaves the caller's
            // values as they were.
            if (iRet == 0)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, so 0 and 9 both
            // become 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The status goes first because the reader needs it to choose the union member before
            // it can read the body.
            iRet = destBuf.writeUInt8(NanManStat);
            if (iRet != 0)
            {
                return iRet;
            }
            Int64 NanmanInfoSelector = (Int64)NanManStat;
            // Fails with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if the member matching NanManStat was
            // never set. For example, a NanManStat of 5 needs NanmanInfo.NanmanInfoStop to be
            // assigned. By the time this error is returned, the status byte is already in the
            // buffer.
            iRet = NanmanInfo.pack(NanmanInfoSelector, ref destBuf, cutVer);
            if (iRet != 0)
            {
                return iRet;
            }
            
            return iRet;
        }
        #endregion
        #region unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            // usedSize is copied back even when unpacking failed.
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            iRet = srcBuf.readUInt8(ref NanManStat);
            if (iRet != 0)
            {
                return iRet;
            }
            Int64 NanmanInfoSelector = (Int64)NanManStat;
            // The union creates the member for this status if it is null, then reads into it. An
            // out-of-range status reads nothing more and still succeeds, leaving the reader just
            // past the status byte.
            iRet = NanmanInfo.unpack(NanmanInfoSelector, ref srcBuf, cutVer);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region load
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Uses the same field order as unpack but calls disableEndian first. The union's load
            // calls it again on the same reader.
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
            iRet = srcBuf.readUInt8(ref NanManStat);
            if (iRet != 0)
            {
                return iRet;
            }
            Int64 NanmanInfoSelector = (Int64)NanManStat;
            // The union's load goes through select, so it too creates the member on demand, and an
            // unknown status reads no body.
            iRet = NanmanInfo.load(NanmanInfoSelector, ref srcBuf, cutVer);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region visualize
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The status is printed as two-digit hex, for example 0x05 for the Stop variant.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[NanManStat]", "0x{0:x2}", NanManStat );
            if (iRet != 0)
            {
                return iRet;
            }
            // Writes the [NanmanInfo] label, with the flag set to true, before the selected
            // member's own fields are printed.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[NanmanInfo]", true);
            if (iRet != 0)
            {
                return iRet;
            }
            Int64 NanmanInfoSelector = (Int64)NanManStat;
            // A negative indent is passed to the member unchanged. Otherwise the member is printed
            // one level deeper, so an indent of 2 becomes 3.
            if (0 > indent){
                iRet = NanmanInfo.visualize(NanmanInfoSelector, ref destBuf, indent, separator);
            } else {
                iRet = NanmanInfo.visualize(NanmanInfoSelector, ref destBuf, indent + 1, separator);
            }
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region getSizeInfo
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
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer or touching
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
