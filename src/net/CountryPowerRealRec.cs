/*
 * Represents one record of two values, a double followed by an Int32, and serializes them in that
 * order. The byte[] overloads validate the array and size, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and call the buffer overload of the same name. pack, unpack and load all handle the two fields
 * in the same order, so a change to one must be made in all three. load also calls disableEndian
 * on the read buffer first, which unpack does not. CountryPowerCalcData embeds up to two of these
 * records and calls their buffer overloads inside its own loops, passing its cutVer down.
 */
using System;
//*********************************************************
//excel结构体: [CountryPowerRealRec]CountryPowerRealRec
//*********************************************************
namespace net
{
    public class CountryPowerRealRec : IPackable, IUnpackable, tsf4g_csharp_interface 
    {	
        /// <summary>
        /// There is nothing to allocate; both fields start at 0.
        /// </summary>
        public CountryPowerRealRec()
        {
        }

        //excel定义成员
        public double fCountryPower; 										//各国实力
        public Int32 iCalcTime; 											//计算时间


        /// <summary>
        /// Both constants are 1, so every accepted cutVer resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Changes no state and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    
            
            return ret;
        }

	
	
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
    
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0 or above 1 becomes 1 (e.g. 3 → 1), so the BASEVERSION check below does
            // not trigger with these values.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
    
            
            // Neither field is range-checked; any double or Int32 value is written as it is.
            ret = destBuf.writeDouble(fCountryPower);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32(iCalcTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }

	
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = unpack (ref srcBuf,cutVer);
    
            // usedSize is reported even when unpack fails partway.
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }
	
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            
            // Fields are overwritten as they are read, so a failure on iCalcTime leaves
            // fCountryPower already replaced with the new value.
            ret = srcBuf.readDouble(ref fCountryPower);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iCalcTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }

	
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = load (ref srcBuf,cutVer);
    
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on srcBuf before reading the same two
            // fields.
            srcBuf.disableEndian();
        
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            
            ret = srcBuf.readDouble(ref fCountryPower);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iCalcTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            // The text is copied into buffer whether or not printing succeeded.
            TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
            
            buffer = destBuf.getVisualBuf();
    
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
    
            // The double uses the general format and the Int32 uses the decimal format, e.g.
            // 1234.5 and 60.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCountryPower]", "{0:g}", fCountryPower);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCalcTime]", "{0:d}", iCalcTime);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array must be non-null; only an empty array or an oversized size is rejected.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
    
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        { 		
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo as the caller passed
            // it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
