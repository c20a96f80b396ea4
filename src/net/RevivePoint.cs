/*
 * Serializes a six-field record to and from byte buffers and can render it as text. The fields are
 * a country byte, a map ID, attack and defence point IDs as ints, and level and occupied bytes.
 * The byte-array overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf bounded by
 * size, and call the buffer overloads. Those clamp cutVer between BASEVERSION and CURRVERSION,
 * then handle the fields strictly in declaration order and return the first failing code. unpack
 * and load read the same layout, and load differs only by calling disableEndian first.
 */
using System;
namespace net
{
public class RevivePoint : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public RevivePoint()
    {
    }
    /// <summary>
    /// With both bounds at 1, every cutVer ends up as 1 after the clamp, and the too-small check
    /// can never fail for this type.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// These six fields are the whole wire record: a byte, three Int32 values, then two bytes.
    /// There is no length prefix or array, so readers depend entirely on this fixed order.
    /// </summary>
    public byte bCountryID;
    public int iMapID;
    public int iAttackPointID;
    public int iDefencePointID;
    public byte bLevel;
    public byte bOccupied;
    /// <summary>
    /// Does nothing beyond reporting success. The fields keep the runtime default of zero until
    /// unpack or load fills them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    } 
    /// <summary>
    /// Rejects a null or empty array, and a size larger than the array. On success, buffer is
    /// reassigned from getBeginPtr and usedSize gets the bytes written. On failure, neither ref
    /// argument changes.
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

        // A failed write here, or at any later field, returns at once. Any fields already written
        // stay in the buffer, and the byte-array pack overload then leaves usedSize unchanged.
        iRet=destBuf.writeUInt8(this.bCountryID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The three IDs use the signed 32-bit writer, which matches readInt32 in unpack and load.
        iRet=destBuf.writeInt32(this.iMapID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeInt32(this.iAttackPointID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeInt32(this.iDefencePointID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeUInt8(this.bLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=destBuf.writeUInt8(this.bOccupied);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

         return iRet;
     }

     /// <summary>
     /// Same buffer checks as pack. usedSize is assigned whether or not the inner unpack succeeded,
     /// so on failure it shows the bytes consumed before the failing read.
     /// </summary>
     public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

      TdrReadBuf destBuf=new TdrReadBuf(ref buffer, size);
       
      TdrError.ErrorType iRet=unpack(ref destBuf, cutVer);

      usedSize=destBuf.getUsedSize();	
      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or 7 becomes 1 here. After the clamp the value is not used again, because
        // this record has no nested or version-dependent fields.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet=srcBuf.readUInt8( ref this.bCountryID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readInt32( ref this.iMapID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readInt32( ref this.iAttackPointID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readInt32( ref this.iDefencePointID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readUInt8( ref this.bLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        iRet=srcBuf.readUInt8( ref this.bOccupied);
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
        // Only the load path calls disableEndian before reading. The Int32 reads below therefore
        // use whatever byte-order setting that call leaves, which unpack never applies.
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

        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iAttackPointID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDefencePointID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bOccupied);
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

        // Bytes print as 0x plus two hex digits, so a bLevel of 5 shows as 0x05. The ints print in
        // decimal, each through printVariable with the caller's indent and separator.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]","0x{0:x2}",this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]","{0:d}",this.iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackPointID]","{0:d}",this.iAttackPointID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefencePointID]","{0:d}",this.iDefencePointID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]","0x{0:x2}",this.bLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOccupied]","0x{0:x2}",this.bOccupied);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    /// <summary>
    /// Checks only that buffer is non-empty and at least size long, then builds a reader that the
    /// inner overload never reads from.
    /// </summary>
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so no record length
    /// can be obtained this way.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
