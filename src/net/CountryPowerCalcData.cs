//*********************************************************
//excel结构体: [CountryPowerCalcData]CountryPowerCalcData
//excel结构体注释: 用于计算各国实力的中间数据
//*********************************************************
namespace net
{
    /// <summary>
    /// Holds a count-prefixed list of up to two CountryPowerRealRec entries followed by a double
    /// and a float. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
    /// and delegates to the buffer overload of the same name.
    /// </summary>
    public class CountryPowerCalcData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {	
        public CountryPowerCalcData()
        {
            // All two slots are allocated up front, so pack can send up to two entries and load
            // can fill both without allocating; bCnt stays 0 until it is set or read.
            astList = new CountryPowerRealRec[2];
            for (int i=0; i<2; ++i)
            {
                astList[i] = new CountryPowerRealRec();
            }
        }

        //excel定义成员
        public byte bCnt;
        /// <summary>
        /// Only the first bCnt entries are used by pack, unpack and visualize, while load always
        /// fills two.
        /// </summary>
        public CountryPowerRealRec[] astList;
        public double fCountryPowerCalc; 									//每两个从数据库中取一次
        public float fCountryPowerAntRepair; 								//取k对 (y/x)/fCountryPowerCalc的平均值，试验采用第一轮和第二轮的数据


        /// <summary>
        /// These two constants bound the cutVer accepted by every pack, unpack and load call; both
        /// are 1, so all version handling comes down to version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Initializes nothing and returns TDR_NO_ERROR; the constructor supplies the starting
        /// state.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    
            
            return ret;
        }

	
	
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Refuses a null or empty array, or a size larger than the array, before anything is
            // written.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
    
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The output parameters change only on success; on failure usedSize keeps the
                // caller's value. On success buffer is set to whatever array destBuf reports as
                // its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0, or one above CURRVERSION, means the current version; with both
            // constants at 1 every value ends as 1 (e.g. 0 → 1, 7 → 1), so the BASEVERSION test
            // below cannot fail with these values.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
             
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
    
            
            // The wire order is the count byte, bCnt records, the double, then the float, and it
            // must match unpack and load exactly.
            ret = destBuf.writeUInt8(bCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            // The bound is checked only after the count byte is written, so a count of 3 fails
            // with one byte already in destBuf. The byte[] wrapper then leaves usedSize unchanged.
            if (2 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            // pack never resizes astList. If the array was replaced by a shorter one (e.g. length
            // 1 with bCnt 2), pack returns this error instead of indexing past the end.
            if (astList.Length < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            for (int i0=0; i0<bCnt; ++i0)
            {
                ret = astList[i0].pack(ref destBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
            }
    
            
            ret = destBuf.writeDouble(fCountryPowerCalc);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeFloat(fCountryPowerAntRepair);
        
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
    
            // usedSize is assigned even when unpack fails, and tells how far the read got.
            iRet = unpack (ref srcBuf,cutVer);
    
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
    
            
            // The count is stored in the field before it is validated, so after a
            // REFER_SURPASS_COUNT failure the object keeps the rejected value (e.g. 5) and astList
            // is untouched.
            ret = srcBuf.readUInt8(ref bCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            if (2 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            // A too-short array is replaced by one of exactly bCnt fresh records. A longer array
            // is kept, and entries past bCnt keep their old values.
            if (astList.Length < bCnt)
            {
                astList = new CountryPowerRealRec[bCnt];
                for (int i1=0; i1<bCnt; ++i1)
                {
                    astList[i1] = new CountryPowerRealRec();
                }
            }
            
            for (int i1=0; i1<bCnt; ++i1)
            {
                ret = astList[i1].unpack(ref srcBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
            }
    
            // The double and float follow the records, so if a record fails to read, both keep
            // their previous values.
            ret = srcBuf.readDouble(ref fCountryPowerCalc);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readFloat(ref fCountryPowerAntRepair);
        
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
            // load differs from unpack in two ways: it calls disableEndian on srcBuf before
            // reading, and it treats the list as fixed-size.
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
    
            
            // The count read here is neither bounded nor used to size the loop; it is only stored.
            ret = srcBuf.readUInt8(ref bCnt);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            
            // Two records are loaded whatever bCnt is, so bCnt 0 still consumes both slots and the
            // input must always hold both records.
            if (astList.Length < 2)
            {
                astList = new CountryPowerRealRec[2];
                for (int i1=0; i1<2; ++i1)
                {
                    astList[i1] = new CountryPowerRealRec();
                }
            }
            
            for (int i1=0; i1<2; ++i1)
            {
                ret = astList[i1].load(ref srcBuf,cutVer);
    
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                else
                {
                    continue;
                }
            }
    
            ret = srcBuf.readDouble(ref fCountryPowerCalc);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readFloat(ref fCountryPowerAntRepair);
        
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
            
            // buffer is set from destBuf even when visualize fails, so the caller gets the text
            // printed up to the failing field.
            buffer = destBuf.getVisualBuf();
    
            return ret;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
    
            // The count is printed as two hex digits, e.g. 2 prints as 0x02.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // A count above 2 stops output right after the count line, so neither the records nor
            // the double and float are printed.
            if (2 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            else
            {
                for (int i2=0; i2<bCnt; ++i2)
                {
                    // A null slot is skipped without printing its index header.
                    if (astList[i2] != null)
                    {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[astList]", i2, true);
            
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
    
                    // A negative indent is passed unchanged to the nested records; otherwise
                    // nesting adds one level, so indent 0 prints the records at indent 1.
                    if (0 > indent)
                    {
                        ret = astList[i2].visualize(ref destBuf,indent,separator);
                    }
                    else
                    {
                        ret = astList[i2].visualize(ref destBuf,indent+1,separator);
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
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCountryPowerCalc]", "{0:g}", fCountryPowerCalc);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCountryPowerAntRepair]", "{0:g}", fCountryPowerAntRepair);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only an empty array or an oversized size is refused here; the buffer must be
            // non-null, because no null test is made.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no
            // size can be learned from a buffer through this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
