/*
 * Holds one record of four signed integers and converts it between its fields and a byte buffer,
 * and can also render it as labelled text. pack writes iTime, llMoney, iTextCode and iCityID in
 * that order as 4, 8, 4 and 4 bytes, 20 bytes in all, and unpack and load read them back in the
 * same order. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * hands off to the overload that takes the wrapper. Every step stops at the first
 * TdrError.ErrorType other than TDR_NO_ERROR and returns it.
 */
namespace net
{
    /// <summary>
    /// ClientLegionFundFlowNode
    /// </summary>
    public class ClientLegionFundFlowNode : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public ClientLegionFundFlowNode()
        {
        }

        /// <summary>
        /// These bound cutVer: a cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one
        /// below BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL. While both are 1, every
        /// input ends as 1 (0 gives 1, 7 gives 1), so the refusal is not reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Packed from an empty buffer, iTime sits at bytes 0-3, llMoney at 4-11, iTextCode at
        /// 12-15 and iCityID at 16-19. Changing the order or a type moves every later offset, so
        /// pack, unpack and load must change together.
        /// </summary>
        public int iTime;/* defalt:0,refer:None */
        public long llMoney;/* defalt:0,refer:None */
        public int iTextCode;/* defalt:0,refer:None */
        public int iCityID;/* defalt:0,refer:None */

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
                // buffer and usedSize are updated only on success, with buffer reassigned from the
                // wrapper's getBeginPtr. On failure usedSize keeps the caller's value. A
                // successful pack of this record into a fresh buffer gives usedSize 20.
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
            // Each write returns at the first failure, so destBuf may already hold part of the
            // record when an error comes back.
            iRet = destBuf.writeInt32(this.iTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt64(this.llMoney);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iTextCode);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iCityID);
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
            // usedSize is set even when unpack fails, so it shows how far reading got before the
            // error.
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
            // Reads in pack's order. A failure returns at once, so fields already read keep their
            // new values and later fields keep their old ones.
            iRet = srcBuf.readInt32(ref this.iTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt64(ref this.llMoney);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTextCode);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCityID);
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
            // Unlike unpack, load first calls disableEndian on the caller's srcBuf. Because srcBuf
            // is passed by ref, that setting stays with the caller's buffer after return. The
            // fields are then read with the same order and widths as unpack.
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
            iRet = srcBuf.readInt32(ref this.iTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt64(ref this.llMoney);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTextCode);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCityID);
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
            // Prints each field with its bracketed label and the {0:d} format, in the same order
            // as pack.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", this.iTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMoney]", "{0:d}", this.llMoney);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextCode]", "{0:d}", this.iTextCode);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}", this.iCityID);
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
            // success and never writes sizeInfo.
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
                // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
                // sizeInfo.
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
        }
    }
}
