//*********************************************************
//excel结构体: [CountrySilverDetailInfo]CountrySilverDetailInfo
//excel结构体注释: 国家银票增减详情信息
//*********************************************************
namespace net
{
    /// <summary>
    /// Holds a count-prefixed list of up to fifty CountrySilverDetail entries and serializes it
    /// through the pack, unpack, load and visualize pairs. Each byte[] overload validates the array
    /// and delegates to its buffer overload.
    /// </summary>
    public class CountrySilverDetailInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
    {	
        public CountrySilverDetailInfo()
        {
            // All fifty slots are created up front, each with its own nested extra data, so pack
            // and load can work without further allocation.
            astDetails = new CountrySilverDetail[50];
            for (int i=0; i<50; ++i)
            {
                astDetails[i] = new CountrySilverDetail();
            }
        }

        //excel定义成员
        public byte iDetailCnt; 											//数量
        public CountrySilverDetail[] astDetails; 							//信息（国家银票增减详情）


        /// <summary>
        /// Both constants are 1, so every cutVer passed in resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching the list or the count.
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
                // The caller's buffer reference and usedSize change only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0 or above 1 becomes 1, e.g. 4 → 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
    
            
            // The wire form is the count byte followed by exactly iDetailCnt details, with nothing
            // after them; unpack expects the same.
            ret = destBuf.writeUInt8(iDetailCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            // The limit is checked only after the count byte is written, so a count of 60 fails
            // with that byte already in destBuf.
            if (50 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            // pack does not resize; a shorter replacement array (e.g. 10 slots with a count of 12)
            // gives this error instead of an index fault.
            if (astDetails.Length < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            for (int i0=0; i0<iDetailCnt; ++i0)
            {
                // Each detail writes its own reason byte and the nested data chosen by it; the
                // first failing detail ends the list with the earlier ones already written.
                ret = astDetails[i0].pack(ref destBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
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
    
            // usedSize is set even when unpack fails partway.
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
    
            
            // The count is stored before validation, so a rejected value such as 51 stays in
            // iDetailCnt and astDetails is unchanged.
            ret = srcBuf.readUInt8(ref iDetailCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            if (50 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            // A too-short array is replaced by one of exactly iDetailCnt fresh details and its old
            // contents are dropped. With the default fifty slots this branch never runs for a
            // count that passed the check above.
            if (astDetails.Length < iDetailCnt)
            {
                astDetails = new CountrySilverDetail[iDetailCnt];
                for (int i1=0; i1<iDetailCnt; ++i1)
                {
                    astDetails[i1] = new CountrySilverDetail();
                }
            }
            
            for (int i1=0; i1<iDetailCnt; ++i1)
            {
                // Entries past iDetailCnt keep whatever they held before. The first failing detail
                // stops the loop, leaving earlier entries replaced.
                ret = astDetails[i1].unpack(ref srcBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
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
            // load calls disableEndian on srcBuf before reading and treats the list as fixed-size.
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
    
            
            // The count is neither bounded nor used by the loop here, so a value such as 200 is
            // stored without error.
            ret = srcBuf.readUInt8(ref iDetailCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            
            
            // Fifty details are loaded whatever the count is, so the input must contain all fifty
            // even when iDetailCnt is 3. A full-size array is reused as it is.
            if (astDetails.Length < 50)
            {
                astDetails = new CountrySilverDetail[50];
                for (int i1=0; i1<50; ++i1)
                {
                    astDetails[i1] = new CountrySilverDetail();
                }
            }
            
            for (int i1=0; i1<50; ++i1)
            {
                ret = astDetails[i1].load(ref srcBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
            }
    
            
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
            
            // The text gathered so far is returned even on failure.
            buffer = destBuf.getVisualBuf();
    
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
    
            // The count is printed as two hex digits, e.g. 50 prints as 0x32.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDetailCnt]", "0x{0:x2}", iDetailCnt);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // A count above 50 stops output right after the count line, and no details are
            // printed.
            if (50 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            else
            {
                for (int i2=0; i2<iDetailCnt; ++i2)
                {
                    // A null slot is skipped without printing its index header.
                    if (astDetails[i2] != null)
                    {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[astDetails]", i2, true);
            
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
    
                    // A negative indent passes through unchanged; otherwise each detail is printed
                    // one level deeper than the list.
                    if (0 > indent)
                    {
                        ret = astDetails[i2].visualize(ref destBuf,indent,separator);
                    }
                    else
                    {
                        ret = astDetails[i2].visualize(ref destBuf,indent+1,separator);
                    }
    
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
    
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            
            
            // Nothing follows the list, so reaching this point returns TDR_NO_ERROR.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo stays as passed.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
