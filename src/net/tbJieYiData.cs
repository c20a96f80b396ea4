/*
 * Serializes a versioned record to and from byte buffers and can render it as text. The record
 * holds an ID, a country byte, a zero-terminated name of at most 48 bytes, two ints, a member
 * count, up to 40 JieYiMemberInfo entries and a nested JieYiBaseInfo. pack and unpack use a
 * length-prefixed name, handle only wMemberNum members, and pass the clamped cutVer to each nested
 * object. load reads a fixed layout instead: after disableEndian, it takes exactly 48 name bytes
 * and all 40 member slots, whatever wMemberNum says.
 */
using System;
namespace net
{
public class tbJieYiData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Preallocates a 48-byte name, all 40 member slots and the nested info object, so pack can
    /// index any member below the count. unpack and load replace the member array only when it is
    /// shorter than they need.
    /// </summary>
    public tbJieYiData()
    {
        szName = new byte[LENGTH_szName];
        astMemberList = new JieYiMemberInfo[40];
        for (int i = 0; i < 40; i++)
        {
            this.astMemberList[i] = new JieYiMemberInfo();
        }
        stJieYiBaseInfo = new JieYiBaseInfo();
    }
    /// <summary>
    /// Valid cutVer values run from 8 to 11. A value of 0, or anything above 11, becomes 11. Values
    /// 1 through 7 fail with TDR_ERR_CUTVER_TOO_SMALL before any byte is written or read.
    /// </summary>
    public static readonly uint BASEVERSION = 8;
    public static readonly uint CURRVERSION = 11;
    public ulong ullJieYiID;
    public byte bCountryID;
    /// <summary>
    /// This is the capacity of szName including its terminating zero, so the longest name that
    /// packs is 47 bytes.
    /// </summary>
    public static readonly uint LENGTH_szName = 48;
    public byte[] szName;
    public int iCreateTime;
    public int iLastHandleZeroTime;
    public ushort wMemberNum;
    public JieYiMemberInfo[] astMemberList;
    public JieYiBaseInfo stJieYiBaseInfo;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    } 
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

       TdrWriteBuf srcBuf=new TdrWriteBuf(ref buffer, size);
       
       TdrError.ErrorType iRet=pack(ref srcBuf, cutVer);
       if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
       {
           buffer=srcBuf.getBeginPtr();
           usedSize=srcBuf.getUsedSize();
       }      	
       return iRet;
    }
    
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

        iRet=destBuf.writeUInt64(this.ullJieYiID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeUInt8(this.bCountryID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The name is length-prefixed. Four bytes are reserved here, then the string and a
        // trailing zero are written, and the byte count since the reservation is written back at
        // iSizeOff_szName. For a 3-byte name the prefix becomes 4, and the whole field takes 8
        // bytes.
        int iSizeOff_szName = destBuf.getUsedSize();
        iRet=destBuf.reserve(sizeof(uint));
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        int iPackSize_szName=destBuf.getUsedSize();
        // A count of 48 or more is refused so that, with the zero appended below, the written name
        // never exceeds LENGTH_szName bytes.
        int iCount_szName = TdrTypeUtil.cstrlen(this.szName);
        if (iCount_szName >= LENGTH_szName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet=destBuf.writeCString(this.szName,iCount_szName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        //有填充域，需要补0-单字节
         iRet=destBuf.writeUInt8((byte)0);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        int iItemUsedSize_szName=destBuf.getUsedSize()-iPackSize_szName;
        iRet=destBuf.writeUInt32((uint)iItemUsedSize_szName,iSizeOff_szName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeInt32(this.iCreateTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeInt32(this.iLastHandleZeroTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count goes out before the members, and it is the only thing that tells unpack how
        // many member records follow.
        iRet=destBuf.writeUInt16(this.wMemberNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

       //数组域检查
       if(this.wMemberNum>40)
       {
           return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
       }
       // The count may not exceed 40, nor the current array length. A member list that was
       // replaced with a shorter array is refused rather than indexed past its end.
       if (this.astMemberList.Length < this.wMemberNum)
       {
           return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;  
       }
       //打包可变数组域
            for(int i=0; i<this.wMemberNum;i++)
            {
                // Each member gets the same clamped cutVer, so nested records are packed at the
                // version chosen for this one.
                iRet=astMemberList[i].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

        // The nested info follows the members. unpack reads it only after consuming exactly
        // wMemberNum members, so the written count must match the members actually packed.
        iRet=stJieYiBaseInfo.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

         return iRet;
     }

     public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

      TdrReadBuf destBuf=new TdrReadBuf(ref buffer, size);
       
      TdrError.ErrorType iRet=unpack(ref destBuf, cutVer);

      // usedSize reports the bytes consumed even when a later step of unpack failed.
      usedSize=destBuf.getUsedSize();	
      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

        iRet=srcBuf.readUInt64( ref this.ullJieYiID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readUInt8( ref this.bCountryID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        //长度
        uint uiLength_szName=0;
        // This prefix is the name's byte count including its terminator. It must fit in the unread
        // part of the buffer before anything is copied.
        iRet=srcBuf.readUInt32(ref uiLength_szName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        if ((int)uiLength_szName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // With the constructor's 48-byte array, any length up to 48 skips this block, and a larger
        // one reaches the TDR_ERR_STR_LEN_TOO_BIG return. A resize happens only if szName was
        // replaced with a shorter array, and the new array has exactly the declared length.
        if ((int)uiLength_szName > this.szName.GetLength(0))
        {
            if ((int)uiLength_szName <= LENGTH_szName)
                this.szName = new byte[uiLength_szName];
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A length of zero is refused, because even an empty name carries its terminating zero
        // byte.
        if (1 > uiLength_szName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet=srcBuf.readCString(ref this.szName, (int)uiLength_szName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        
        // The declared length must end exactly at the name's terminator. Its last byte must be 0,
        // and cstrlen plus one must equal the length, so a length of 4 is accepted only when
        // cstrlen reports 3.
        if (this.szName[uiLength_szName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int iCurStrLen_szName = TdrTypeUtil.cstrlen(this.szName) + 1;
        if (uiLength_szName != iCurStrLen_szName )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet=srcBuf.readInt32( ref this.iCreateTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readInt32( ref this.iLastHandleZeroTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readUInt16( ref this.wMemberNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        //数组允许超过下限
        if(this.wMemberNum>40)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // The array is reallocated to exactly wMemberNum fresh entries only when it is too short.
        // Otherwise the existing entries are overwritten in place, and slots past wMemberNum keep
        // their previous contents.
        if (this.astMemberList.Length < this.wMemberNum)
        {
            this.astMemberList = new JieYiMemberInfo[this.wMemberNum];
            for (int i = 0 ; i < this.wMemberNum ; ++i)
            {
                this.astMemberList[i] = new JieYiMemberInfo();
            }
        }

        for (int i = 0 ; i < this.wMemberNum ; ++i)
        {
          iRet=this.astMemberList[i].unpack(ref srcBuf, cutVer);  
          if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
             return iRet;
          }  
        }
        // The nested info is filled in place on the instance the constructor created; no new
        // object is made.
        iRet=stJieYiBaseInfo.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
  }
     public TdrError.ErrorType load(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

      TdrReadBuf destBuf=new TdrReadBuf(ref buffer, size);
       
      TdrError.ErrorType iRet=load(ref destBuf, cutVer);

      usedSize=destBuf.getUsedSize();	
      return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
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

        iRet = srcBuf.readUInt64(ref this.ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        // load expects the name as a fixed 48-byte block with no length prefix, which is not the
        // layout pack writes. The bytes are copied as read, without the terminator and length
        // checks that unpack makes.
        int iLengthIndicate_szName = 48;
        if(this.szName.GetLength(0)<iLengthIndicate_szName)
        {
            this.szName = new byte[LENGTH_szName];
        }
        iRet = srcBuf.readCString(ref this.szName , iLengthIndicate_szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iCreateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLastHandleZeroTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readUInt16(ref this.wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        // Unlike unpack, load always reads 40 member records whatever wMemberNum says, growing the
        // array to 40 when needed. The count read above only affects later pack and visualize
        // calls.
        if (this.astMemberList.Length < 40)
        {
            this.astMemberList = new JieYiMemberInfo[40];
            for (int i = 0 ; i < 40 ; ++i )
            {
                this.astMemberList[i] = new JieYiMemberInfo();
            }
        }
        for(int i=0; i<40;i++)
        {
            iRet = this.astMemberList[i].load(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = stJieYiBaseInfo.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf=new TdrVisualBuf();

        TdrError.ErrorType iRet=visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullJieYiID]","{0:d}",this.ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]","0x{0:x2}",this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,  "[szName]", this.szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTime]","{0:d}",this.iCreateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastHandleZeroTime]","{0:d}",this.iLastHandleZeroTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberNum]","{0:d}",this.wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Like pack, this refuses counts above 40. It prints only the first wMemberNum entries and
        // skips null slots instead of failing on them.
        if((ushort)40 < this.wMemberNum)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i=0; i<this.wMemberNum;i++)
        {
            if(this.astMemberList[i]==null)
            {
                continue;
            }
            iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]",i,true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            // A negative indent is passed to nested records unchanged. A non-negative one grows by
            // one per nesting level, so members under a record at indent 2 print at indent 3.
            if (0 > indent)
            {
                iRet = this.astMemberList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astMemberList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }    
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJieYiBaseInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }  
        if (0 > indent)
        {
            iRet = this.stJieYiBaseInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stJieYiBaseInfo.visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }  

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
      if(0==buffer.GetLength(0)||size > buffer.GetLength(0))
      {
            return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
      
      TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, even though this
    /// record's encoded length varies with the name and the member count.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
