/*
 * Serializes a request made of a one-byte suite type followed by an int suite ID, and every method
 * handles the two fields in that order. The byte[] overloads validate the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and call the buffer overload. That overload normalizes the version
 * before touching any field and stops at the first error. load and unpack read the same fields in
 * the same order; load first calls disableEndian on the buffer.
 */
using System.Security.Cryptography;

namespace net
{
    public class CSReqActiveStrengthenSuite : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// pack writes this before iStrengthenSuiteID and both readers expect that order, so the
        /// field order must change in pack, unpack, load and visualize together.
        /// </summary>
        public byte bSuiteType;
        public int iStrengthenSuiteID;
        public CSReqActiveStrengthenSuite()
        {
        }
        public static readonly uint BASEVERSION =1;
        public static readonly uint CURRVERSION =1;
        /// <summary>
        /// Nothing to initialize, so it just reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or for a size beyond
        /// its length. buffer and usedSize are updated only on success.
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
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both constants at
            // 1, every input ends as 1.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = destBuf.writeUInt8(bSuiteType);

            // Returning here means the ID is never written after a failed type byte.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iStrengthenSuiteID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }
        /// <summary>
        /// usedSize is filled in even when unpacking fails, showing how much was read before the
        /// error.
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
            
            // Fields come off srcBuf in the order pack wrote them; a failed read returns at once
            // and leaves the later field unchanged.
            iRet = srcBuf.readUInt8( ref  bSuiteType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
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
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        // Runs before the version check, so the buffer's endian setting has already changed if
	        // the method returns an error.
	        srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8( ref  bSuiteType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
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
        /// Prints each field as a labelled decimal value through printVariable, in wire order,
        /// stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            object vtemp = bSuiteType;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bSuiteType]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            vtemp = iStrengthenSuiteID;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStrengthenSuiteID]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	        return iRet;
        }
        /// <summary>
        /// Checks and wraps the array, although the buffer overload does not read from it.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
