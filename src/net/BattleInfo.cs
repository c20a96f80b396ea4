/*
 * Serializes a two-field record, a ulong instance ID followed by a byte field ID, to and from byte
 * buffers, and can render it as text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf limited to size bytes, and hands off to the overload that takes that
 * buffer. That overload clamps cutVer, then writes or reads the fields in declaration order and
 * stops at the first code other than TDR_NO_ERROR. pack, unpack and load all use the same field
 * order, and load also calls disableEndian first.
 */
using System;
namespace net
{
public class BattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public BattleInfo()
    {
    }
    /// <summary>
    /// Both version bounds are 1, so after the clamp in pack, unpack and load, cutVer is always 1.
    /// For this type, the TDR_ERR_CUTVER_TOO_SMALL branch is never taken.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public ulong ullWarPWorldInstanceID;
    public byte bBattleFieldID;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    } 
    /// <summary>
    /// Rejects a null or empty array, and a size larger than the array. On success, buffer is
    /// reassigned from getBeginPtr and usedSize gets the bytes written. On failure, both ref
    /// arguments keep their earlier values.
    /// </summary>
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

        // The ulong goes out first and the byte second. unpack and load read them back in that
        // order, so reordering either side breaks the match between these methods.
        iRet=destBuf.writeUInt64(this.ullWarPWorldInstanceID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeUInt8(this.bBattleFieldID);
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

      // usedSize is assigned even when unpack failed, so it reports what the reader had consumed
      // before the failing read.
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

        iRet=srcBuf.readUInt64( ref this.ullWarPWorldInstanceID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readUInt8( ref this.bBattleFieldID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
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
        // Only the load path calls disableEndian before reading. These reads therefore use
        // whatever byte-order setting that call leaves on the buffer, which unpack never applies.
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

        iRet = srcBuf.readUInt64(ref this.ullWarPWorldInstanceID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bBattleFieldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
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

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullWarPWorldInstanceID]","{0:d}",this.ullWarPWorldInstanceID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The byte prints as two hex digits, so a field ID of 10 shows as 0x0a. The instance ID
        // above prints in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBattleFieldID]","0x{0:x2}",this.bBattleFieldID);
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched. The byte-array
    /// overload only checks the buffer length against size before calling this.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
