/*
 * Moves five signed 32-bit bonus values to and from TDR buffers. The byte[] overloads of pack,
 * unpack and load check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off
 * to the buffer overloads. Those overloads write or read the five fields in declaration order and
 * stop at the first error code. load differs from unpack only by calling disableEndian on the read
 * buffer first. visualize renders each field as text, and getSizeInfo reports that no size
 * information is set.
 */
using System;

namespace net
{
    public class AddedPoint : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Together with CURRVERSION this bounds cutVer: pack, unpack and load clamp cutVer first
        /// and then reject anything below BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        public static readonly UInt32 CURRVERSION = (UInt32)(1);

        public Int32 iStrengthAdd;
        public Int32 iStaminaAdd;
        public Int32 iIntellectAdd;
        public Int32 iSpiritAdd;
        public Int32 iAgilityAdd;

        /// <summary>
        /// Does no initialisation and returns TDR_NO_ERROR, so the fields keep whatever they hold
        /// (zero on a new instance).
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER before any write buffer is built.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success: buffer gets the array destBuf holds
                // and usedSize the bytes written. On any error both stay as the caller passed
                // them.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes iStrengthAdd, iStaminaAdd, iIntellectAdd, iSpiritAdd and iAgilityAdd in that
        /// fixed order. unpack and load read back in the same order, so reordering here alone would
        /// shift every value on the reading side.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means the current version. For example, 0
            // or 7 becomes 1, and 1 stays 1.
            if (cutVer == 0 || cutVer > AddedPoint.CURRVERSION)
                cutVer = AddedPoint.CURRVERSION;

            if (cutVer < AddedPoint.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // The method returns at the first failed write, so after a failure on a short buffer
            // the earlier fields may already be in destBuf.
            iRet = destBuf.writeInt32((Int32)iStrengthAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeInt32((Int32)iStaminaAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeInt32((Int32)iIntellectAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeInt32((Int32)iSpiritAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeInt32((Int32)iAgilityAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it reports how far the read got before
            // the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads into the fields in place, in the order pack wrote them. If a read fails, the
        /// fields already read hold new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > AddedPoint.CURRVERSION)
                cutVer = AddedPoint.CURRVERSION;

            if (cutVer < AddedPoint.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iStrengthAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iStaminaAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iIntellectAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iSpiritAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iAgilityAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        /// <summary>
        /// Same checks and flow as the byte[] unpack, but it goes through load, so disableEndian is
        /// applied to the new read buffer.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // srcBuf is passed by ref, so this disableEndian call stays in effect on the caller's
            // buffer after load returns.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > AddedPoint.CURRVERSION)
                cutVer = AddedPoint.CURRVERSION;

            if (cutVer < AddedPoint.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iStrengthAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iStaminaAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iIntellectAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iSpiritAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iAgilityAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        /// <summary>
        /// Creates a fresh TdrVisualBuf, fills it through the overload below, and returns its text
        /// even when an error cut the output short.
        /// </summary>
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

            // Each field is printed under its bracketed name with the decimal "{0:d}" format,
            // using the given indent and separator, and printing stops at the first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iStrengthAdd]", "{0:d}"
                                            , (Int32)iStrengthAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iStaminaAdd]", "{0:d}"
                                            , (Int32)iStaminaAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iIntellectAdd]", "{0:d}"
                                            , (Int32)iIntellectAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iSpiritAdd]", "{0:d}"
                                            , (Int32)iSpiritAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iAgilityAdd]", "{0:d}"
                                            , (Int32)iAgilityAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        /// <summary>
        /// Validates the array and size, wraps them in a read buffer and returns whatever the
        /// overload below returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
