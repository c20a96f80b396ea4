/*
 * Wraps one nested CSResLookOtherPlayer record, stMateDetail, and passes pack, unpack, load and
 * visualize on to it, so the bytes this class writes and reads are exactly the nested record's
 * bytes. The byte[] overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and call the
 * buffer overloads. Those clamp cutVer and then delegate with the clamped value. visualize prints
 * a heading for the nested record and then its contents one indent level deeper. getSizeInfo does
 * not reach the nested record.
 */
using System;

namespace net
{
    public class CSResCouplePanelInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public CSResLookOtherPlayer stMateDetail; 
        public CSResCouplePanelInfo()
        {
            // Creating the nested record here lets pack, unpack, load and visualize call into it
            // without a null check; if stMateDetail is later set to null, each of them throws
            // NullReferenceException.
            this.stMateDetail = new CSResLookOtherPlayer();
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. On success the array
        /// reference and usedSize are replaced from the write buffer; on any error both keep the
        /// values the caller passed.
        /// </summary>
        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,  uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
            }
            return iRet;
        } 
        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means current, and anything above CURRVERSION is lowered to it, so
            // with both constants at 1 a request for 0 or 7 becomes 1. The clamped value, not the
            // caller's, is what the nested record receives.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            // Nothing else is written, so any change to the nested record's layout changes this
            // panel's bytes as well.
            iRet = this.stMateDetail.pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
                
        public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpack fails, whereas pack leaves it untouched on
            // error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } 
        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            iRet = this.stMateDetail.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        public  TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } 
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Apart from this disableEndian call on srcBuf, made before the version check, load
            // follows the same steps as unpack and hands the same buffer to the nested record.
            srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            iRet = this.stMateDetail.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            // The string is replaced even when visualize returns an error, so it then holds
            // whatever was printed before the failing step.
            buffer = destBuf.getVisualBuf();
            return error;
        }
        public  TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMateDetail]", true);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           } 
           
            // A negative indent is passed down unchanged, while an indent of 2 becomes 3 for the
            // nested fields, so only non-negative indents grow with nesting.
            if (0 > indent)
            {
                iRet = this.stMateDetail.visualize(ref destBuf, indent,separator);
            }
            else
            {
                iRet = this.stMateDetail.visualize(ref destBuf, indent + 1,separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }                                    
             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
             TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
             return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf or
			// changing sizeInfo; the byte[] overload above only adds the array checks.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }  
}
