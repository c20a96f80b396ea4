/*
 * Serializes five Int32 fields and one byte to and from a TDR byte stream, and renders them as
 * text. The byte-array entry points check the buffer, wrap it, and call the overloads that do the
 * work. Those clamp cutVer to CURRVERSION and handle the fields in declaration order, returning
 * the first non-success code. Only iTodayChgTimes depends on the version: it is written and read
 * only when the effective cutVer reaches 14, and otherwise it is set to zero on read.
 */
using System;
using UnityEngine;


namespace net
{
	public class PlayerJiMaoData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    /// <summary>
    /// These fields are packed in declaration order; bGuoTanStatus goes out as one unsigned byte,
    /// so the Int32 values after it are not on 4-byte boundaries within the packed data.
    /// </summary>
    public System.Int32 iLastChangeTime;
    public System.Int32 iJiMaoHuiZhiItemNo;
    public System.Byte bGuoTanStatus;
    public System.Int32 iRandID;
    public System.Int32 iRandSeq;
    public System.Int32 iTodayChgTimes;
    public PlayerJiMaoData() {
    }

    /// <summary>
    /// With CURRVERSION and VERSION_iTodayChgTimes both 14, a cutVer of 0 or of 14 and above
    /// includes iTodayChgTimes, while a cutVer from 1 to 13 leaves it out.
    /// </summary>
    public const System.UInt32 BASEVERSION = 1;
    public const System.UInt32 CURRVERSION = 14;
    public const System.UInt32 VERSION_iTodayChgTimes = 14;

    /// <summary>
    /// Returns success without setting any field, so all values stay at zero until a read fills
    /// them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Fails fast on a null or empty array, or on a size larger than the array, before any
    /// TdrWriteBuf exists.
    /// </summary>
    public TdrError.ErrorType pack(ref Byte[] buffer,int size,
                ref int usedSize, System.UInt32 cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType ret = pack( ref destBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The array reference and usedSize are written back only after a successful pack; on
            // failure both keep the caller's values.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    /// <summary>
    /// At version 14 this writes 4+4+1+4+4+4 = 21 bytes; at cutVer 13 the last field is skipped,
    /// giving 17 bytes.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer)
    {
        TdrError.ErrorType ret     = TdrError.ErrorType.TDR_NO_ERROR;

        // For example, cutVer 0 and cutVer 20 both become 14, while cutVer 9 stays 9 and so drops
        // iTodayChgTimes.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeInt32(  this.iLastChangeTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iJiMaoHuiZhiItemNo );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // writeUInt8 is used here because bGuoTanStatus is a Byte; the matching readUInt8 in
        // unpack and load must stay in step with it.
        ret = destBuf.writeUInt8(  this.bGuoTanStatus );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iRandID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iRandSeq );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // This is the only version-gated write; it passes only when the clamped cutVer is at least
        // 14.
        if (VERSION_iTodayChgTimes <= cutVer)
        {

        ret = destBuf.writeInt32(  this.iTodayChgTimes );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }


        return ret;
    }

    /// <summary>
    /// usedSize is set from the reader even when unpack fails, which differs from pack, where it is
    /// set only on success.
    /// </summary>
    public TdrError.ErrorType unpack( ref Byte[] buffer, int size,
                   ref int usedSize,System.UInt32 cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }


    /// <summary>
    /// The reader's cutVer must match the writer's, or iTodayChgTimes is either read from bytes
    /// that are not there or left in the stream.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,System.UInt32 cutVer)
    {
        TdrError.ErrorType ret     = TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt32(ref this.iLastChangeTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iJiMaoHuiZhiItemNo );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readUInt8(ref this.bGuoTanStatus );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iRandID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iRandSeq );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        if (VERSION_iTodayChgTimes <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iTodayChgTimes );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            // Zeroing means an instance reused after a version-14 read does not keep an old change
            // count when it later reads data at an older version.
            this.iTodayChgTimes = 0 ;
        }


        return ret;
    }

    /// <summary>
    /// Same buffer checks as unpack; delegates to the load overload and always copies back the
    /// reader's used size.
    /// </summary>
    public TdrError.ErrorType load( ref Byte[] buffer, int size,
                   ref int usedSize,UInt32 cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf ,cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, System.UInt32 cutVer)
    {
	    // The reader's endian handling is switched off before reading; otherwise the field
	    // sequence, the version gate and the zero default match unpack.
	    srcBuf.disableEndian(); 
        TdrError.ErrorType ret     = TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt32(ref this.iLastChangeTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iJiMaoHuiZhiItemNo );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readUInt8(ref this.bGuoTanStatus );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iRandID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iRandSeq );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        if (VERSION_iTodayChgTimes <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iTodayChgTimes );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iTodayChgTimes = 0 ;
        }


        return ret;
    }



    /// <summary>
    /// The text is returned through buffer whatever the result, so an error leaves a partial
    /// string.
    /// </summary>
    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Prints all six fields, including iTodayChgTimes even when the last read skipped it, in which
    /// case it shows 0; the byte field is formatted with {0:d} like the Int32 fields.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLastChangeTime]", "{0:d}", this.iLastChangeTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iJiMaoHuiZhiItemNo]", "{0:d}", this.iJiMaoHuiZhiItemNo);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bGuoTanStatus]", "{0:d}", this.bGuoTanStatus);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRandID]", "{0:d}", this.iRandID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRandSeq]", "{0:d}", this.iRandSeq);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTodayChgTimes]", "{0:d}", this.iTodayChgTimes);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Validates that the array is non-empty and that size fits, then wraps it for the overload
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo, so neither
    /// getSizeInfo overload can succeed for this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
