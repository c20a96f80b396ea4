/*
 * Holds five small numeric values and converts them to and from a byte stream and a readable text
 * dump. The byte[] overloads of pack, unpack and load check the array and size, wrap the array in
 * a TdrWriteBuf or TdrReadBuf, and hand off to the stream overloads. Those overloads first clamp
 * the requested version, then move the fields in one fixed order: bCommitTaskNum, bCurrStep,
 * bCurrTaskID, bColor, bAccept. Both readers write straight into the public fields, so a failed
 * read can leave the object partly overwritten. The visualize pair prints the same fields in the
 * same order.
 */
namespace net
{
    public class CSNotifyHuangBangInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyHuangBangInfo()
        {
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument of every pack and read method
        /// below. With both set to 1 there is a single wire layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bCommitTaskNum;
        public byte bCurrStep;
        /// <summary>
        /// bCurrTaskID is an int and is moved with writeInt32/readInt32, so it takes 4 bytes while
        /// the other four fields take 1 byte each. The encoded size is 1+1+4+1+1 = 8 bytes.
        /// </summary>
        public int bCurrTaskID;
        public byte bColor;
        public byte bAccept;
        /// <summary>
        /// Sets nothing and returns TDR_NO_ERROR. Fields keep their C# default of zero until they
        /// are assigned or read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are updated only when packing succeeds, so after an error
        /// usedSize keeps the caller's value. Example: a 16-byte array with size 16 comes back with
        /// usedSize 8.
        /// </summary>
        public TdrError.ErrorType pack ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack ( ref TdrWriteBuf  destBuf ,uint  cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or anything above CURRVERSION, is replaced by CURRVERSION: 0 becomes
            // 1 and 7 becomes 1. While both constants are 1, the BASEVERSION check below passes
            // for every input.
            if (0 == cutVer || CSNotifyHuangBangInfo.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyHuangBangInfo.CURRVERSION;
            }
            if (CSNotifyHuangBangInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write returns on the first error, so a destination too short for all 8 bytes
            // keeps whatever fields were written before the failure. This order must match unpack
            // and load.
            iRet = destBuf.writeUInt8(this.bCommitTaskNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.bCurrTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bAccept);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set whether or not the read succeeds, so after a failure it
        /// reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSNotifyHuangBangInfo.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyHuangBangInfo.CURRVERSION;
            }
            if (CSNotifyHuangBangInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Values go straight into this object's fields. If a later read fails, earlier fields
            // already hold new values and the remaining ones keep their old values.
            iRet = srcBuf.readUInt8(ref this.bCommitTaskNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.bCurrTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bAccept);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load ( ref byte[]  buffer ,int  size ,ref int  usedSize ,uint  cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same five fields in the same order as unpack. The only difference is the
        /// disableEndian call on srcBuf before the version check and the reads.
        /// </summary>
        public TdrError.ErrorType load ( ref TdrReadBuf  srcBuf ,uint  cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CSNotifyHuangBangInfo.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyHuangBangInfo.CURRVERSION;
            }
            if (CSNotifyHuangBangInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bCommitTaskNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.bCurrTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bAccept);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The string is assigned from the visual buffer even when printing fails, so after an
        /// error it holds the text produced before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize ( ref string  buffer ,int  indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Each field goes through printVariable with its bracketed name and the decimal format
        /// "{0:d}", in wire order, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize ( ref TdrVisualBuf  destBuf ,int  indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCommitTaskNum]", "{0:d}", this.bCommitTaskNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrStep]", "{0:d}", this.bCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrTaskID]", "{0:d}", this.bCurrTaskID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", this.bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAccept]", "{0:d}", this.bAccept);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks the array and size like the other byte[] overloads, then defers to the stream
        /// overload, so sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo ( byte[]  buffer ,int  size ,ref uint  sizeInfo )
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo ( TdrReadBuf  srcBuf ,ref uint  sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
