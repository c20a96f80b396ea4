/*
 * Represents one entry made of two Int32 values, a reason byte and a nested CSDetailExtraData.
 * Serialization handles iTime, iAmount, bReason and then stExtraData, in that order. In pack,
 * unpack, load and visualize, the reason byte is widened to Int64 and passed to stExtraData as a
 * selector, so the nested part depends on the reason handled just before it. The byte[] overloads
 * validate the array, wrap it and call the buffer overloads, and load also calls disableEndian on
 * the read buffer. CountrySilverDetailInfo holds up to fifty of these and calls their buffer
 * overloads.
 */
using System;
//*********************************************************
//excel结构体: [CountrySilverDetail]CountrySilverDetail
//excel结构体注释: 国家银票增减详情
//*********************************************************
namespace net
{
    public class CountrySilverDetail : IPackable, IUnpackable, tsf4g_csharp_interface 
    {	
        public CountrySilverDetail()
        {
            // stExtraData is created once here and is never replaced by any method in this class.
            // Every serialization call dereferences it, so it must stay non-null.
            stExtraData = new CSDetailExtraData();
        }

        //excel定义成员
        public Int32 iTime; 												//时间（秒）
        public Int32 iAmount; 												//数量
        public byte bReason; 												//原因（ECSDetailReason）
        /// <summary>
        /// Interpreted through bReason: pack selects the nested form from the current bReason, so
        /// both must be set consistently before packing.
        /// </summary>
        public CSDetailExtraData stExtraData; 


        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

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
            
            // The writer wraps the caller's array limited to size bytes; the checks above
            // guarantee size fits the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
    
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                // These outputs are assigned only on success, so a failed pack leaves usedSize as
                // it was.
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Every cutVer resolves to 1 because both version constants are 1, e.g. 0 → 1 and 9 →
            // 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
    
            
            // The order iTime, iAmount, bReason, stExtraData must stay identical in unpack and
            // load, since the reader relies on the position of each field.
            ret = destBuf.writeInt32(iTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32(iAmount);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeUInt8(bReason);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // The selector is the reason byte widened to Int64, e.g. 0x03 becomes 3; it is
            // computed from the field at call time, not from anything written.
            Int64 selector5 = (Int64)bReason;
            ret = stExtraData.pack(selector5, ref destBuf, cutVer);
        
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
    
            // usedSize is reported even when a field fails to read.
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
    
            
            ret = srcBuf.readInt32(ref iTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iAmount);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // bReason must be read before stExtraData, because the selector below is taken from
            // the value just read, not from the object's earlier state.
            ret = srcBuf.readUInt8(ref bReason);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            Int64 selector7 = (Int64)bReason;
            // A failure inside the nested data leaves iTime, iAmount and bReason already
            // overwritten with the new values.
            ret = stExtraData.unpack(selector7, ref srcBuf, cutVer);
        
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
            // Unlike unpack, load calls disableEndian on srcBuf before reading.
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
    
            
            ret = srcBuf.readInt32(ref iTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iAmount);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref bReason);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // load selects the nested form the same way as unpack, from the reason byte just read.
            Int64 selector11 = (Int64)bReason;
            ret = stExtraData.load(selector11, ref srcBuf, cutVer);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
            
            // The text is handed back even if a later field failed to print.
            buffer = destBuf.getVisualBuf();
    
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAmount]", "{0:d}", iAmount);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // The reason is printed as two hex digits, e.g. 12 prints as 0x0c.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReason]", "0x{0:x2}", bReason);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // A header line for the nested data is printed first; its fields follow at the indent
            // chosen below.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraData]", true);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            Int64 selector16 = (Int64)bReason;
            // A negative indent is passed to the nested data unchanged; otherwise it goes one
            // level deeper, e.g. 2 becomes 3.
            if (0 > indent)
            {
                ret = stExtraData.visualize(selector16, ref destBuf,indent,separator);
            }
            else
            {
                ret = stExtraData.visualize(selector16, ref destBuf,indent+1,separator);
            }
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array must be non-null; only an empty array or an oversized size is refused.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not touch sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
