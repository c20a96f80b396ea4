/*
 * Carries one byte field and two signed int fields and copies them between a byte buffer and this
 * object. pack writes bState, iAnniversaryDays and iDiffDays in that order, and unpack and load
 * read them back in the same order, so that order is the byte layout. pack, unpack and load each
 * clamp cutVer to CURRVERSION first and stop at the first result other than success. The byte[]
 * overloads only validate the array and hand a wrapped buffer to those methods, and visualize
 * prints the three values as labelled decimals.
 */
using System;

namespace net
{
    /// <summary>
    /// Has no constructor, so all three fields are zero until read from a buffer or set by a
    /// caller.
    /// </summary>
    public class WeddingSouvenirInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// A byte, so 0 through 255; nothing in this class assigns meaning to particular values or
        /// restricts them further.
        /// </summary>
        public  byte bState;

        public  int iAnniversaryDays;

        /// <summary>
        /// Stored, written and printed as given; nothing here computes it from iAnniversaryDays or
        /// checks the two against each other.
        /// </summary>
        public  int iDiffDays;
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,  uint cutVer )
        {
            // Only null, an empty array or a size above the array length is rejected here; a size
            // of 0 or below passes this check and is left to TdrWriteBuf.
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
            // A request for 0 or for anything above CURRVERSION becomes CURRVERSION, so 0 and 3
            // both become 1 and pass the BASEVERSION check.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            // One byte field comes before two int fields. Reordering these writes without the same
            // change in unpack and load shifts every later value onto the wrong bytes.
            iRet = destBuf.writeUInt8(bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iAnniversaryDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iDiffDays);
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
            // usedSize is set whether or not unpack succeeded.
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
            // Reads land directly in the fields, so if reading iDiffDays fails, bState and
            // iAnniversaryDays already hold new values. The error is then returned without
            // restoring them.
            iRet = srcBuf.readUInt8(ref bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iAnniversaryDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iDiffDays);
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
            // disableEndian is called on srcBuf before anything else; it is the only step load has
            // that unpack lacks.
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
            iRet = srcBuf.readUInt8(ref bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iAnniversaryDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iDiffDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh builder is used per call, and its text replaces the string even when
            // visualize returns an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }
        public  TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        
            // Each value is printed under its bracketed name with the {0:d} pattern, so an
            // iDiffDays of -4 appears as -4 and a bState of 2 as 2.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]","{0:d}",this.bState );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnniversaryDays]","{0:d}",this.iAnniversaryDays );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiffDays]","{0:d}",this.iDiffDays );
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
        /// <summary>
        /// Gives TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf, so sizeInfo
        /// keeps whatever the caller put in it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }  
}
