/*
 * Holds a one-byte bBuildType and a 16-bit iLevel, converts them to and from a byte buffer, and
 * can render them as labelled text. pack writes bBuildType as one unsigned byte and then iLevel as
 * a 2-byte integer, 3 bytes in all, and unpack and load read them back in that order. The byte[]
 * overloads check and wrap the array, then hand off to the wrapper overloads. Those return the
 * first TdrError.ErrorType other than TDR_NO_ERROR.
 */
namespace net
{
    /// <summary>
    /// SgzOneBuilding
    /// </summary>
    public class SgzOneBuilding : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public SgzOneBuilding()
        {
        }

        /// <summary>
        /// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one below BASEVERSION is
        /// refused. While both are 1, every input ends as 1 and passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Packed from an empty buffer, bBuildType is byte 0 and iLevel is bytes 1-2, written back
        /// to back, so the record is 3 bytes. bBuildType holds 0 to 255, and iLevel holds -32768 to
        /// 32767.
        /// </summary>
        public byte bBuildType;/* defalt:0,refer:None */
        public short iLevel;/* defalt:0,refer:None */

        /// <summary>
        /// construct
        /// </summary>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType construct()
        {
            // Changes no field and returns TDR_NO_ERROR.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// pack
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null or empty array, and a size larger than the array, before anything is
            // written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only on success, so a fresh pack gives usedSize
                // 3 and a failed one leaves the caller's usedSize as it was.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// pack
        /// </summary>
        /// <param name="destBuf">TdrWriteBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            // If the first write fails, iLevel is not written.
            iRet = destBuf.writeUInt8(this.bBuildType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt16(this.iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// unpack
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // usedSize is set even when unpack fails, showing how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// unpack
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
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
            // A failure returns at once, so bBuildType may already hold a new value while iLevel
            // keeps its old one.
            iRet = srcBuf.readUInt8(ref this.bBuildType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the caller's srcBuf before reading, a call unpack
            // doesn't make. Since srcBuf is passed by ref, the setting stays with the caller's
            // buffer.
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
            iRet = srcBuf.readUInt8(ref this.bBuildType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// visualize
        /// </summary>
        /// <param name="buffer">string</param>
        /// <param name="indent">int</param>
        /// <param name="separator">char</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // buffer receives the text built so far even when a field fails to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// visualize
        /// </summary>
        /// <param name="destBuf">TdrVisualBuf</param>
        /// <param name="indent">int</param>
        /// <param name="separator">char</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields print through printVariable with the {0:d} format, in pack's order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildType]", "{0:d}", this.bBuildType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// getSizeInfo
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="sizeInfo">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size.
            // Otherwise it returns what the wrapper overload returns, so this method never reports
            // success.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// getSizeInfo
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="sizeInfo">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            {
                // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting
                // sizeInfo.
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
        }
    }
}
