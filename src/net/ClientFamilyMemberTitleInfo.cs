/*
 * Encodes a member's three 32-bit integers back to back, 12 bytes in all, with no length prefix or
 * variable part. pack writes them in declaration order, and unpack and load read them back in that
 * order; load first calls disableEndian on the read buffer. visualize prints each value.
 * ClientFamilyMemberDetail embeds one instance and calls the matching method on it with its own
 * cutVer, so this record is the last part of each member's encoding.
 */
namespace net
{
// 家族成员荣誉信息
public class ClientFamilyMemberTitleInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Each of the three fields is a plain int, and no range is checked on pack, unpack or load.
    /// </summary>
    public int iFamilyTitleLevel;		// 家族称号等级
    public int iFamilyTitleOnlineDays;		// 家族称号上线天数
    public int iUpdateOnlineTimeStamp;		// 更新上线日期时间戳

    public ClientFamilyMemberTitleInfo()
    {
    }

    // 最大支持的版本号
    public static readonly uint BASEVERSION = (uint)(1);
    public static readonly uint CURRVERSION = (uint)(1);

    //成员初始化
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    // 将数据写入字节流
    // 参数：size: 缓冲区总长度 usedSize：缓冲区已用长度 cutver：版本号
    public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        // A null or empty buffer, or a size beyond the array length, is rejected before anything
        // is written.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // Only a successful pack updates buffer and usedSize.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;    
    
    }
    
    // TdrWriteBuf
    public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // 1) 检查版本号合法性
        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            // Same clamping as the member record: a cutVer of 0 or above 1 becomes 1 before the
            // lower bound is checked.
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 写入本结构或联合所有成员
        
        iRet = destBuf.writeInt32((int)iFamilyTitleLevel);		// 家族称号等级
        // A failed write returns at once, so later fields are not attempted.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iFamilyTitleOnlineDays);		// 家族称号上线天数
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iUpdateOnlineTimeStamp);		// 更新上线日期时间戳
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        return iRet;
    }
    
    // 从字节流中读取数据
    public TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is reported even if reading failed part way.
        usedSize = srcBuf.getUsedSize();
        return iRet;    
    }
    
    public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;	


        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 读出本结构或联合所有成员
        
        iRet = srcBuf.readInt32(ref this.iFamilyTitleLevel);		// 家族称号等级
        // Fields are read in the order pack wrote them; a short buffer stops at the first failing
        // read.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iFamilyTitleOnlineDays);		// 家族称号上线天数
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iUpdateOnlineTimeStamp);		// 更新上线日期时间戳
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        return iRet;
    }

    public TdrError.ErrorType load ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;    
    }

    public TdrError.ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer ) 
    {
        // Unlike unpack, load calls disableEndian on srcBuf before reading; the same three ints
        // then follow in the same order.
        srcBuf.disableEndian();		// 关闭网络字节序
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;	


        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 读出本结构或联合所有成员
        
        iRet = srcBuf.readInt32(ref this.iFamilyTitleLevel);		// 家族称号等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iFamilyTitleOnlineDays);		// 家族称号上线天数
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iUpdateOnlineTimeStamp);		// 更新上线日期时间戳
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        return iRet;
    }       
    
    // Visual化
    public TdrError.ErrorType visualize ( ref string buffer, int indent, char separator )
    {
        // buffer receives the produced text even when an error is returned.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;	
    }
    
    public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each value is printed in decimal under its bracketed name at the given indent; this
        // record has no nested part to indent further.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iFamilyTitleLevel" + "]", "{0:d}", new object[]{iFamilyTitleLevel});		// 家族称号等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iFamilyTitleOnlineDays" + "]", "{0:d}", new object[]{iFamilyTitleOnlineDays});		// 家族称号上线天数
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iUpdateOnlineTimeStamp" + "]", "{0:d}", new object[]{iUpdateOnlineTimeStamp});		// 更新上线日期时间戳
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        return iRet;
    }
 
    public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo) 
    {
        // Checks the buffer length against size, then delegates to the overload below.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo) 
    {
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
