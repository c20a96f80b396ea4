/*
 * Holds per-ranking ban entries and a ranking ban summary, and serializes them with the TDR buffer
 * types. BanRankRec is an eight-byte pair of UInt32 values. BanRankData writes a byte flag, a
 * UInt32 expiry and a UInt32 count, then handles that many BanRankRec entries by calling each
 * entry's own method on the same buffer with the same cutVer. load instead reads all 55 entries
 * whatever the count, after calling disableEndian. dwRecNum, capped at 55, decides which slots of
 * astBanRankList pack, unpack and visualize touch; later slots keep their contents.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
    //rank data
    public class BanRankRec : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	/// <summary>
    	/// Both fields start at zero, so there is nothing to allocate.
    	/// </summary>
    	public BanRankRec()
    	{
    	}
        /// <summary>
        /// Both bounds are 1, so any cutVer normalizes to 1; BanRankData passes its own cutVer down
        /// to each record.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public UInt32 dwRankType;                                           //被封禁的排行榜类型
        public UInt32 dwBanExpireTime;                                      //排行榜封禁的时效
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  
            
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null, empty or undersized array. On success, buffer takes the write buffer's
        /// begin pointer and usedSize the bytes written, which is 8 for one record.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            // Writes rank type, then expiry, four bytes each. BanRankData packs records back to
            // back in its own write buffer, so entries sit at 8-byte strides after its 9-byte
            // header.
            iRet = destBuf.writeUInt32(this.dwRankType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the two fields in pack's order; if the second read fails, the first field has
        /// already been overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readUInt32(ref this.dwRankType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads in the same order as unpack after calling disableEndian; BanRankData.load calls
        /// this for each of its 55 slots on the same buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readUInt32(ref this.dwRankType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {            
            TdrVisualBuf destBufReference = new TdrVisualBuf();
            
            TdrError.ErrorType ret = this.visualize(ref destBufReference, indent, separator);
            
            buffer = destBufReference.getVisualBuf();
            
            return ret;
        }
        
        /// <summary>
        /// Prints both values in decimal under their field names; BanRankData calls this with an
        /// indent one level deeper for nested output.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", this.dwRankType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBanExpireTime]", "{0:d}", this.dwBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;;
        }
    };
    
    //rank data
    public class BanRankData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	/// <summary>
    	/// Allocates all 55 slots up front, so pack can index any entry below dwRecNum and load can
    	/// fill every slot.
    	/// </summary>
    	public BanRankData()
    	{
    		astBanRankList = new BanRankRec[55];
    		for (int i_astBanRankList = 0; i_astBanRankList < 55; i_astBanRankList++ )
    		{
    			astBanRankList[i_astBanRankList] = new BanRankRec();
    		}
    	}
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Byte bBanAll;                                                //是否要封杀所有的排行榜
        public UInt32 dwBanAllExpireTime;                                   //排行榜封杀的总时效
        public UInt32 dwRecNum;                                             //单榜封杀数量
        /// <summary>
        /// The array length can differ from dwRecNum: unpack may enlarge the array to exactly
        /// dwRecNum and load restores 55 slots, but neither shrinks it.
        /// </summary>
        public BanRankRec[] astBanRankList;                                 //单榜封杀记录
    
        /// <summary>
        /// Reports success without resetting any field or slot.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  
            
            return iRet;
        }
    
        /// <summary>
        /// Validates the caller's array as the other types do; usedSize ends as 9 plus 8 per packed
        /// entry, for example 25 when dwRecNum is 2.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            // The header is written in the order bBanAll, dwBanAllExpireTime, dwRecNum, which
            // takes 1 + 4 + 4 = 9 bytes before the entries.
            iRet = destBuf.writeUInt8(this.bBanAll);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwBanAllExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwRecNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // The count is checked only after it has been written, so a count above 55 fails with
            // TDR_ERR_REFER_SURPASS_COUNT while the nine header bytes are already in the buffer.
            if (55 < this.dwRecNum)
    	    {
    	         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    	    }
    	    
    	    // Fails with TDR_ERR_VAR_ARRAY_CONFLICT when the array has fewer slots than the count,
    	    // which keeps the slot indexing below in range.
    	    if ((UInt32)this.astBanRankList.Length < this.dwRecNum)
    	    {
    	         return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
    	    }
    	    // Only the first dwRecNum entries are written, eight bytes each; the maximum of 55
    	    // entries gives 9 + 440 = 449 bytes.
    	    for (int i_astBanRankList = 0; i_astBanRankList < this.dwRecNum; i_astBanRankList++ )
    	    {
    	        iRet = astBanRankList[i_astBanRankList].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                     return iRet;
                }
           	}
        
            return iRet;
        }
        
        /// <summary>
        /// usedSize comes from the read buffer even when a nested record fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readUInt8(ref this.bBanAll);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwBanAllExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // The count is stored in the field before it is validated, so it stays there even when
            // it is rejected for exceeding 55.
            iRet = srcBuf.readUInt32(ref this.dwRecNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            if (55 < this.dwRecNum)
    	    {
    	         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    	    }
    	    
    	    // When the array is too short for the count, it is replaced by exactly dwRecNum new
    	    // records. Otherwise the existing slots are reused, and slots past dwRecNum keep their
    	    // earlier contents.
    	    if ((UInt32)this.astBanRankList.Length < this.dwRecNum)
    	    {
    	    	this.astBanRankList = new BanRankRec[this.dwRecNum];
    	    	for(int i=0;i<this.dwRecNum;i++)
    			{
    				this.astBanRankList[i]=new BanRankRec();
    			}	
    	    }
    	    // Entries are read back to back; if entry i fails, entries 0 to i-1 are already
    	    // updated and the nested error is returned.
    	    for (int i_astBanRankList = 0; i_astBanRankList < this.dwRecNum; i_astBanRankList++ )
    	    {
    	        iRet = astBanRankList[i_astBanRankList].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                     return iRet;
                }
           	}
        
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads a fixed-size layout: the 9-byte header, then all 55 entries at 8 bytes each, 449
        /// bytes in total whatever dwRecNum holds. dwRecNum is not checked against 55 here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readUInt8(ref this.bBanAll);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwBanAllExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwRecNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // An array shorter than 55, such as one that unpack sized to a smaller count, is
            // replaced by 55 new records so every slot can be loaded.
            if (this.astBanRankList.Length < 55)
            {
            	this.astBanRankList = new BanRankRec[55];
            	for(int i=0;i<55;i++)
    			{
    				this.astBanRankList[i]=new BanRankRec();
    			}	
            }
            // Each nested load calls disableEndian again on the same buffer before reading its
            // eight bytes.
            for (int i_astBanRankList = 0; i_astBanRankList < 55; i_astBanRankList++ )
    	    {
    	        iRet = astBanRankList[i_astBanRankList].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                     return iRet;
                }
           	}
        
            return iRet;
        }
        
        /// <summary>
        /// Returns the text gathered so far, even when visualizing stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {            
            TdrVisualBuf destBufReference = new TdrVisualBuf();
            
            TdrError.ErrorType ret = this.visualize(ref destBufReference, indent, separator);
            
            buffer = destBufReference.getVisualBuf();
            
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // bBanAll is printed as two hex digits, for example 0x01; the other header values are
            // printed in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBanAll]", "0x{0:x2}", this.bBanAll);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBanAllExpireTime]", "{0:d}", this.dwBanAllExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRecNum]", "{0:d}", this.dwRecNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            // A count above 55 ends output with TDR_ERR_REFER_SURPASS_COUNT after the three header
            // lines are already in destBuf.
            if (55 < this.dwRecNum)
    	    {
    	         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    	    }
    	
            for (int i_astBanRankList = 0; i_astBanRankList < this.dwRecNum; i_astBanRankList++ )
    		{
    		
            // Null slots are skipped without output, so the printed indices can have gaps.
            if (astBanRankList[i_astBanRankList] == null)
            {
                continue;
            }
            // Writes a line labelled with the field name and slot index before the entry's own
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBanRankList]", i_astBanRankList, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        	// A negative indent is passed down unchanged, while a zero or positive indent grows by
        	// one so nested fields sit one level deeper: indent 0 gives the entries indent 1.
        	if (0 > indent)
        	{
        		iRet = astBanRankList[i_astBanRankList].visualize(ref destBuf, indent, separator);
        	}
        	else
        	{
        		iRet = astBanRankList[i_astBanRankList].visualize(ref destBuf, indent + 1, separator);
        	}
        		
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            }
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;;
        }
    };
}
