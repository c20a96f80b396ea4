/*
 * Serializes a reply of an int return code followed by one nested StrengthenSuiteInfo record,
 * through pack, unpack, load and visualize. Each outer method handles the return code, then passes
 * the same buffer and normalized cutVer to the record's matching method, so the record's fields
 * follow the code directly on the wire. The byte[] overloads only validate and wrap the array
 * before delegating. Every step returns the first error it meets.
 */
using System.Security.Cryptography;

namespace net
{
    public class CSResActiveStrengthenSuite : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read before the nested record; moving it would shift every record field on
        /// the wire.
        /// </summary>
        public int iRetCode;
        /// <summary>
        /// Created in the constructor, so pack, unpack and load can call into it without a null
        /// check unless a caller replaces it.
        /// </summary>
        public StrengthenSuiteInfo stStengthenSuiteInfo;
        public CSResActiveStrengthenSuite()
        {
            stStengthenSuiteInfo = new StrengthenSuiteInfo();
        }
        public static readonly uint BASEVERSION =1;
        public static readonly uint CURRVERSION =1;
        /// <summary>
        /// No extra setup; the constructor has already made the nested record.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size above its length, returns
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are copied back only when packing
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
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both at 1, every value
            // ends as 1, and that value is what the nested record receives.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = destBuf.writeInt32(iRetCode);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The record writes into the same destBuf, continuing from where the return code
            // ended.
            iRet = stStengthenSuiteInfo.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }
        /// <summary>
        /// usedSize is reported even on failure, so it reflects bytes read up to the error.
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
            
            iRet = srcBuf.readInt32( ref  iRetCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            // Reuses the existing record object and overwrites its fields from srcBuf; a failure
            // partway can leave some of its fields updated and others not.
            iRet = stStengthenSuiteInfo.unpack(ref srcBuf,cutVer);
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
        /// Works like unpack but disables endian handling on srcBuf first and reads the record
        /// through its own load, which does the same to the shared buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readInt32( ref  iRetCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            iRet = stStengthenSuiteInfo.load(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            return iRet;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf for each call and returns its text even when printing stops
        /// on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new  TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            object vtemp = iRetCode;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRetCode]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            // Prints a header line for the nested record before its fields.
            iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStengthenSuiteInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A negative indent is passed through unchanged; otherwise the record is printed one
            // level deeper, so indent 2 puts its fields at 3.
            if (0 > indent)
            {
                iRet = stStengthenSuiteInfo.visualize(ref destBuf,indent, separator);
            }
            else 
            {
                iRet = stStengthenSuiteInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
	        return iRet;
        }
        /// <summary>
        /// Checks and wraps the array, though the buffer overload never reads it.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo alone.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
