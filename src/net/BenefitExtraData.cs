/*
 * Holds three nested benefit sub-records and moves them to and from TDR buffers. pack writes
 * stFamilyGameExtra, stSnsSigninExtra and stOnlineExtra in that fixed order, and unpack and load
 * read them back in the same order, so the byte layout is just the three nested encodings placed
 * back to back. Each buffer-level method checks the raw byte array, wraps it in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf, and hands it to the matching overload. Every step returns the first
 * error a nested call reports, so a failure leaves any later sub-records unwritten or unread.
 */
using System.Runtime.CompilerServices;
using tsf4g_tdr_csharp;

namespace net
{
    /// <summary>
    /// Has no scalar fields of its own, so it has no length prefix or presence flag. Its encoded
    /// size is exactly the sum of the three nested encodings.
    /// </summary>
    public class BenefitExtraData : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// The three nested objects are created here because pack, unpack, load and visualize call
        /// methods on them directly and never allocate them.
        /// </summary>
        public BenefitExtraData()
        {
            this.stFamilyGameExtra = new BenefitFamilyGameExtra();
            this.stSnsSigninExtra = new SnsSigninBonus();
            this.stOnlineExtra = new BenefitOnlineExtra();
        }
        /// <summary>
        /// Always reports success and changes no field. Default values are already set up by the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any writing.
        /// buffer and usedSize are assigned only when packing succeeds, so on an error the caller's
        /// usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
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
            // cutVer is normalised first. With CURRVERSION at 1, an input of 0 becomes 1, an input
            // of 7 becomes 1, and 1 stays 1. That normalised value is then passed to every nested
            // call.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The order of these three calls is the wire order. unpack and load must follow the
            // same sequence, or each field would be decoded from another field's bytes.
            error = this.stFamilyGameExtra.pack(ref destBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stSnsSigninExtra.pack(ref destBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stOnlineExtra.pack(ref destBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType netReadBuf = this.unpack(ref hostReadBuf, cutVer);
            // usedSize is assigned whether or not unpack succeeded. It reports how far the read
            // buffer got, including on a failed read.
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
            error = this.stFamilyGameExtra.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stSnsSigninExtra.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stOnlineExtra.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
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
            // load switches endian handling off on the shared read buffer before reading. This is
            // the only difference from unpack here, and the nested load calls run on that same
            // buffer.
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
            error = this.stFamilyGameExtra.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stSnsSigninExtra.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stOnlineExtra.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and copies its text into buffer even when the nested
        /// visualize returns an error. Partial output is therefore still returned to the caller.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType netVisualBuf = this.visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();
            return netVisualBuf;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyGameExtra]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // A negative indent is passed on unchanged, while zero or more is deepened by one for
            // the nested record. For example, 0 becomes 1 and -1 stays -1.
            if (0 > indent)
            {
                error = this.stFamilyGameExtra.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stFamilyGameExtra.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSnsSigninExtra]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (0 > indent)
            {
                error = this.stSnsSigninExtra.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stSnsSigninExtra.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOnlineExtra]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (0 > indent)
            {
                error = this.stOnlineExtra.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stOnlineExtra.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Checks only the array length and size, then delegates. The delegate below ignores its
        /// inputs.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so
            // callers cannot learn a size from this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public BenefitFamilyGameExtra stFamilyGameExtra;
        public SnsSigninBonus stSnsSigninExtra;
        public BenefitOnlineExtra stOnlineExtra;
        /// <summary>
        /// Both bounds are 1, so any cutVer passed in ends up normalised to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
