/*
 * Serializes a record holding a single 32-bit integer, iReserve, to and from byte buffers, and
 * renders it as text. Each byte-array entry point (pack, unpack, load, getSizeInfo) first checks
 * the array, then wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload that takes
 * that buffer. That overload clamps the requested version and then reads or writes the field. load
 * differs from unpack only in calling disableEndian on the read buffer first. Every method reports
 * its outcome as a TdrError.ErrorType rather than throwing.
 */
using System;

namespace net
{
    public class BackflowAwardActData:IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public BackflowAwardActData()
        {
        }


        /// <summary>
        /// The oldest and newest layout versions are both 1, so every accepted cutVer ends up as 1
        /// and the layout never varies.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;
        public Int32  iReserve;
        /// <summary>
        /// Nothing is initialised here. construct always returns TDR_NO_ERROR and leaves iReserve
        /// untouched.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before any write.
        /// buffer and usedSize change only on success; on failure the caller's values stay as they
        /// were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means current, and any value above CURRVERSION is cut down to it, so
            // 0, 1 and 5 all pack as version 1. Only a value below BASEVERSION is refused.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  destBuf.writeInt32 (iReserve) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when the read fails, so it then reports how far the
        /// read buffer had advanced.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readInt32 (ref iReserve) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This call comes before the version check and the read, so the buffer's setting is
            // changed even when the method returns an error.
            srcBuf.disableEndian();
            TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readInt32 (ref iReserve) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Appends iReserve to destBuf under the label [iReserve], using decimal formatting
        /// ({0:d}).
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR ;
            	
    	
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            	
            return ret;
        }        

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size beyond the array;
        /// otherwise returns the result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// This type defines no size field, so this always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
