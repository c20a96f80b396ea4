/*
 * Serializes a record of three ints, a suite ID, iLeftSec and iFightValue, that appears nested
 * inside the other messages here, singly or in an array. It reads and writes through whatever
 * buffer the caller passes, so when nested its fields sit directly after the parent's preceding
 * data. The byte[] overloads validate and wrap an array for standalone use, and the buffer
 * overloads normalize the version and stop at the first error. load repeats unpack's reads after
 * calling disableEndian on the buffer.
 */
using System.Security.Cryptography;

namespace net
{
    public class StrengthenSuiteInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// First of three ints, in the fixed order used by pack, unpack, load and visualize.
        /// </summary>
        public int iStrengthenSuiteID;
        /// <summary>
        /// Second int on the wire, between the suite ID and iFightValue.
        /// </summary>
        public int iLeftSec;
        /// <summary>
        /// Last int in the record; parents continue reading or writing right after it.
        /// </summary>
        public int iFightValue;
        public StrengthenSuiteInfo()
        {
        }
        public static readonly uint BASEVERSION =1;
        public static readonly uint CURRVERSION =1;
        /// <summary>
        /// Nothing to set up, so it only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Used when the record is packed on its own: a null or empty array, or a size beyond its
        /// length, gives TDR_ERR_INVALID_BUFFER_PARAMETER, and buffer and usedSize are written back
        /// only on success.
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
            // Parents pass their already-normalized cutVer, but this repeats the clamp so a direct
            // call with 0 or a large value also ends as CURRVERSION, 1 here.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            // Stops after the first failed write, so a parent sees the error and abandons the rest
            // of its own pack.
            iRet = destBuf.writeInt32(iStrengthenSuiteID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iLeftSec);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iFightValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }
        /// <summary>
        /// usedSize is set whether or not the read succeeded.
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
            
            // Reads in pack's order; an error partway leaves the remaining fields with their old
            // values, which matters when a parent reuses this object across messages.
            iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iLeftSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iFightValue);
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
        /// When reached from a parent's load, disableEndian is called again on the same buffer the
        /// parent already set.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readInt32( ref  iStrengthenSuiteID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iLeftSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
                    iRet = srcBuf.readInt32( ref  iFightValue);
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
        /// Writes each field as a labelled decimal value at the given indent; parents choose that
        /// indent when nesting.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            object vtemp = iStrengthenSuiteID;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStrengthenSuiteID]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            vtemp = iLeftSec;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLeftSec]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            vtemp = iFightValue;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iFightValue]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	        return iRet;
        }
        /// <summary>
        /// Validates and wraps the array, but the buffer overload does not read it.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
