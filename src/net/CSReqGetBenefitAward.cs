/*
 * Defines the request and response pair for claiming a benefit award and their TDR encodings. The
 * request writes one byte, bAwardType, and then stKey. That byte, widened to a long, is handed to
 * every stKey call as a selector, so the type must be decoded before the key can be. The response
 * writes a 32-bit iResult followed by the nested stAwardEntry. In both classes the byte-array
 * overloads check the buffer and delegate to the buffer-object overloads, cutVer is clamped into
 * the range BASEVERSION to CURRVERSION, and the first nested error ends the operation.
 */
using System.Runtime.CompilerServices;
using tsf4g_tdr_csharp;

namespace net
{
    /// <summary>
    /// A request with two wire fields: a one-byte award type, then an AwardKeyInfo whose encoding
    /// depends on that type.
    /// </summary>
    public class CSReqGetBenefitAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// Only stKey needs allocating; bAwardType defaults to 0. The nested calls use stKey
        /// directly.
        /// </summary>
        public CSReqGetBenefitAward()
        {
            this.stKey = new AwardKeyInfo();
        }
        /// <summary>
        /// Does nothing and returns success. The constructor already sets up stKey.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Rejects a null, empty or too-small array. buffer and usedSize are written back only when
        /// packing succeeds.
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
            // Here CURRVERSION is 10. A cutVer of 0 becomes 10, 15 is clamped to 10, and 5 stays
            // 5. BASEVERSION is 1, so the smallest value left after clamping is 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The type byte is written before the key. A reader sees it first and can choose how
            // to decode stKey.
            error = destBuf.writeUInt8((byte)this.bAwardType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Widens the byte to a long selector; a bAwardType of 3 gives a tdrMacro of 3.
            // stKey.pack receives that value together with the buffer, so a key packed with the
            // wrong type byte would not match what a reader expects.
            long tdrMacro = (int)this.bAwardType;
            error = this.stKey.pack(tdrMacro, ref destBuf, cutVer);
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
            // usedSize is set even when unpack fails, so it shows how many bytes were consumed
            // before the error.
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
            // bAwardType must be filled in here before stKey is read, because the selector for
            // stKey.unpack is derived from it on the next line.
            error = srcBuf.readUInt8(ref this.bAwardType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            long tdrMacro = (int)this.bAwardType;
            // The selector and cutVer go to the nested key. Whatever error it returns becomes this
            // method's result.
            error = this.stKey.unpack(tdrMacro, ref srcBuf, cutVer);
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
            // Turns off endian handling on the shared buffer, then reads in the same order as
            // unpack: the type byte, then the key selected by it.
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
            error = srcBuf.readUInt8(ref this.bAwardType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            long tdrMacro = (int)this.bAwardType;
            // Uses the freshly loaded type byte as the selector, the same way unpack does.
            error = this.stKey.load(tdrMacro, ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The text is copied out of the temporary visual buffer even when a nested print
            // fails, so partial output reaches the caller.
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType netVisualBuf = this.visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();
            return netVisualBuf;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The type is printed as a decimal number under the label [bAwardType] before the
            // key's section header.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "{0:d}", new object[]
			{
				this.bAwardType
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKey]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // stKey is also printed through the selector, so its printed form follows the current
            // bAwardType. A negative indent stays the same, and any other indent is deepened by
            // one.
            long tdrMacro = (int)this.bAwardType;
            if (0 > indent)
            {
                error = this.stKey.visualize(tdrMacro, ref destBuf, indent, separator);
            }
            else
            {
                error = this.stKey.visualize(tdrMacro, ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array length and the requested size, then delegates to the overload
            // below, which does not look at them.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Encoded as one unsigned byte, so the values range from 0 to 255. It also selects how
        /// stKey is encoded.
        /// </summary>
        public byte bAwardType;
        public AwardKeyInfo stKey;
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Clamped cutVer values fall between 1 and 10. The value is passed unchanged into stKey.
        /// </summary>
        public static readonly uint CURRVERSION = 10;
    }

    /// <summary>
    /// The reply to the award request: a signed 32-bit result code followed by one
    /// CSOneBenefitAward record.
    /// </summary>
    public class CSResGetBenefitAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        public CSResGetBenefitAward()
        {
            // stAwardEntry is created up front because pack, unpack, load and visualize all call
            // it without allocating it.
            this.stAwardEntry = new CSOneBenefitAward();
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Checks the array and size, packs through a TdrWriteBuf, and writes back buffer and
        /// usedSize only on success.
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
            // A cutVer of 0 or one above 10 is replaced by 10. The clamped value then goes to
            // stAwardEntry.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iResult is written before the nested award. Readers must decode it first so that the
            // award bytes line up.
            error = destBuf.writeInt32((int)this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Any error from the nested award ends the method. Its code is the one returned.
            error = this.stAwardEntry.pack(ref destBuf, cutVer);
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
            // usedSize is reported regardless of the unpack result.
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
            // Read order is iResult, then stAwardEntry, matching pack.
            error = srcBuf.readInt32(ref this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = this.stAwardEntry.unpack(ref srcBuf, cutVer);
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
            // Endian handling is switched off on the shared buffer before the same two fields are
            // read in pack order.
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
            error = srcBuf.readInt32(ref this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The nested award is loaded with the clamped cutVer into the existing stAwardEntry
            // object.
            error = this.stAwardEntry.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Copies the visual text out even when printing stops on an error.
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType netVisualBuf = this.visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();
            return netVisualBuf;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // iResult is printed in decimal. The award follows under its own header, one indent
            // level deeper unless indent is negative.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[]
			{
				this.iResult
			});
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardEntry]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // A negative indent is kept as is. Otherwise the nested record is indented one more
            // level, so 2 becomes 3.
            if (0 > indent)
            {
                error = this.stAwardEntry.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stAwardEntry.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size only, then hands off to the overload below.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Encoded as a signed 32-bit value.
        /// </summary>
        public int iResult;
        public CSOneBenefitAward stAwardEntry;
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// cutVer is clamped to between 1 and 10 before it is used.
        /// </summary>
        public static readonly uint CURRVERSION = 10;
    }
}
