/*
 * Carries a family's member list as a 16-bit count followed by up to 200 member records. pack
 * writes the count and then only the first wMemberNum entries, each in the member record's
 * length-prefixed form. unpack reads the count, enlarges the array if it is too short and unpacks
 * that many entries. load instead reads a block of 200 fixed-width entries after the count,
 * whatever the count says. visualize prints the count and each non-null entry one level deeper;
 * pack, unpack and visualize reject a count above 200.
 */
namespace net
{
public class FamilyMemberList: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// This is the number of meaningful entries at the front of astMemberList. pack, unpack and
    /// visualize handle only that many, capped at 200.
    /// </summary>
    public ushort wMemberNum;		// 成员数量
    /// <summary>
    /// The array may be longer than wMemberNum; entries past the count are neither packed nor
    /// visualized.
    /// </summary>
    public ClientFamilyMemberDetail[] astMemberList;		// 家族成员列表

    public FamilyMemberList()
    {

        // All 200 entries are preallocated so pack and visualize can index any position up to the
        // cap, and load can read the full block without reallocating.
        astMemberList = new ClientFamilyMemberDetail[200];
        for (int i = 0; i < 200; i++)
        {
            astMemberList[i] = new ClientFamilyMemberDetail();
        }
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
            // Same cutVer clamping as the member record; the clamped value is passed to every
            // entry.
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 写入本结构或联合所有成员
        
        iRet = destBuf.writeUInt16((ushort)wMemberNum);		// 成员数量
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
            // 200 is the list's capacity, so a count of 201 fails with
            // TDR_ERR_REFER_SURPASS_COUNT.
            if ( 200 < wMemberNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // This check covers an array replaced by a shorter one: with 5 elements and a
            // wMemberNum of 8, pack returns an error instead of indexing past the end.
            if (astMemberList.Length < wMemberNum) 
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Entries are written back to back with no separators, and each one's size depends on
            // its name length. A wMemberNum of 3 packs entries 0, 1 and 2 only.
            for (int i=0; i<(int)wMemberNum; i++)
            {
                iRet  = astMemberList[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        }		// 家族成员列表
            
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
        // usedSize is set even when an entry fails to unpack.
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
        
        iRet = srcBuf.readUInt16(ref this.wMemberNum);		// 成员数量
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
            if ( 200 < wMemberNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // When the array is too short, it is grown to exactly wMemberNum entries. A longer
            // array is reused, and its entries past the count keep their earlier contents.
            if (astMemberList.Length < wMemberNum) 
            {
                this.astMemberList = new ClientFamilyMemberDetail[(int)wMemberNum];
                for (int i = 0; i < wMemberNum; i++)
                {
                    astMemberList[i] = new ClientFamilyMemberDetail();
                }
            }
            // Unpacking stops at the first failing entry; entries before it have already been
            // overwritten with new data.
            for (int i=0; i<(int)wMemberNum; i++)
            {
                iRet  = astMemberList[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        }		// 家族成员列表
            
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
        // load does not use the count to size the read: it consumes 200 fixed-width entries after
        // the 16-bit count.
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
        
        iRet = srcBuf.readUInt16(ref this.wMemberNum);		// 成员数量
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        {

            // Makes sure 200 entries exist so the fixed-size loop below can index all of them.
            if (astMemberList.Length < 200) 
            {
                this.astMemberList = new ClientFamilyMemberDetail[200];
                for (int i = 0; i < 200; i++)
                {
                    astMemberList[i] = new ClientFamilyMemberDetail();
                }
            }
            for (int i=0; i<200; i++)
            {
                iRet  = astMemberList[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        }		// 家族成员列表
            
        return iRet;
    }       
    
    // Visual化
    public TdrError.ErrorType visualize ( ref string buffer, int indent, char separator )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;	
    }
    
    public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "wMemberNum" + "]", "{0:d}", new object[]{wMemberNum});		// 成员数量
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        {
            // Same cap as pack, checked before any entry is printed.
            if ( 200 < wMemberNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i=0; i<(int)wMemberNum; i++)
            {
                // Null slots within the count are skipped rather than treated as an error.
                if (null == astMemberList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astMemberList" + "]", i, true);		// 家族成员列表
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A negative indent passes through unchanged; otherwise entries nest one level
                // deeper than the list.
                if ( 0 > indent )
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent, separator); // 家族成员列表
                }
                else
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent + 1, separator); // 家族成员列表
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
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
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
