/*
 * Serializes a reply of two ints, a suite ID followed by a price, to and from Tdr buffers, and
 * prints them for inspection. Each byte[] overload checks the array, wraps it and delegates to the
 * overload taking a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. All four paths use the same field
 * order and return the first error they meet. load differs from unpack only by first calling
 * disableEndian on the read buffer.
 */
using System.Security.Cryptography;

namespace net
{
    public class CSResActiveStrengthenPrice : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// First field on the wire; pack, unpack, load and visualize all take it before iPrice.
        /// </summary>
        public int iStrengthenSuiteID;
        /// <summary>
        /// Second field, written and read straight after the suite ID.
        /// </summary>
        public int iPrice;
        public CSResActiveStrengthenPrice()
        {
        }
        public static readonly uint BASEVERSION =1;
        public static readonly uint CURRVERSION =1;
        /// <summary>
        /// No initialization is needed; it returns success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. The caller's buffer and usedSize change only if pack
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf;
            destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer: 0 or a value above CURRVERSION becomes CURRVERSION. With both
            // constants at 1, a cutVer of 3 becomes 1 and passes the BASEVERSION check.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = destBuf.writeInt32(iStrengthenSuiteID);

            // A failed first write returns before the price is written.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iPrice);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }
        /// <summary>
        /// Sets usedSize even after a failed unpack, so the caller sees how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
	        return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            // Reads back in the order pack wrote; if the ID read fails, iPrice keeps its previous
            // value.
            iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            iRet = srcBuf.readInt32( ref  iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Same field reads as unpack, with endian handling turned off on srcBuf first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        // Called ahead of the version check, so it takes effect on srcBuf whatever the method
	        // then returns.
	        srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            iRet = srcBuf.readInt32( ref  iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new  TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Emits one labelled decimal line per field through printVariable and stops at the first
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            object vtemp = iStrengthenSuiteID;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStrengthenSuiteID]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            vtemp = iPrice;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iPrice]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	        return iRet;
        }
        /// <summary>
        /// Validates and wraps the array, but the buffer overload never uses it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new  TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer, leaving sizeInfo unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
