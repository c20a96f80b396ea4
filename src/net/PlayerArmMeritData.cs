/*
 * Serializes five Int32 counters to and from a TDR byte stream, and renders them as text. The
 * public byte-array pack, unpack and load methods check the buffer and wrap it in a TdrWriteBuf or
 * TdrReadBuf. They then call the overload that does the work, which walks the fields in
 * declaration order and stops at the first non-success code. The cutVer argument is first clamped
 * to CURRVERSION, then compared with each VERSION_ constant to decide whether the last three
 * fields are on the wire. Reads and writes must use the same effective version, or the field
 * boundaries shift.
 */
using System;
using UnityEngine;


namespace net
{
	public class PlayerArmMeritData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    /// <summary>
    /// iTotalAMToday and iLastClearDayAMTime have no version constant, so they are always packed
    /// and read; the three fields after them are gated by the VERSION_ constants below.
    /// </summary>
    public System.Int32 iTotalAMToday;
    public System.Int32 iLastClearDayAMTime;
    public System.Int32 iTotalMedalsToday;
    public System.Int32 iMedalsToObtain;
    public System.Int32 iLastClearDayMedalsTime;
    public PlayerArmMeritData() {
    }

    /// <summary>
    /// Any cutVer of 25 or more, or 0, clamps to 25 and includes every field; a cutVer from 1 to 24
    /// drops all three medal fields, because they all share version 25.
    /// </summary>
    public const System.UInt32 BASEVERSION = 1;
    public const System.UInt32 CURRVERSION = 25;
    public const System.UInt32 VERSION_iTotalMedalsToday = 25;
    public const System.UInt32 VERSION_iMedalsToObtain = 25;
    public const System.UInt32 VERSION_iLastClearDayMedalsTime = 25;

    /// <summary>
    /// Returns success without touching any field, so a new instance keeps the C# defaults of zero
    /// until unpack or load fills it.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// The size must not exceed the array length; a null or empty array is rejected before any
    /// TdrWriteBuf is built.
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
            // buffer and usedSize are updated only on success, so after a failed pack the caller's
            // variables still hold what was passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    /// <summary>
    /// At the full version, five Int32 writes produce 20 bytes; a failure in any write is returned
    /// at once, leaving a partly written buffer.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer)
    {
        TdrError.ErrorType ret     = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means the current layout; for example, 0 becomes 25 and 40 becomes 25,
        // while 10 stays 10.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeInt32(  this.iTotalAMToday );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iLastClearDayAMTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // With cutVer 10, this test and the two after it fail, so only iTotalAMToday and
        // iLastClearDayAMTime are written, 8 bytes in total.
        if (VERSION_iTotalMedalsToday <= cutVer)
        {

        ret = destBuf.writeInt32(  this.iTotalMedalsToday );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }


        if (VERSION_iMedalsToObtain <= cutVer)
        {

        ret = destBuf.writeInt32(  this.iMedalsToObtain );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }


        if (VERSION_iLastClearDayMedalsTime <= cutVer)
        {

        ret = destBuf.writeInt32(  this.iLastClearDayMedalsTime );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }


        return ret;
    }

    /// <summary>
    /// Unlike pack, usedSize is set even when reading fails, so it shows how far the reader got
    /// before stopping.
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
    /// Mirrors pack field for field; the reader must get the same cutVer the writer used, or later
    /// fields are read from the wrong offsets.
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
        ret = srcBuf.readInt32(ref this.iTotalAMToday );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iLastClearDayAMTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        if (VERSION_iTotalMedalsToday <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iTotalMedalsToday );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            // Zeroing the field, rather than leaving it alone, keeps a reused instance from
            // holding a value left over from an earlier read at a newer version.
            this.iTotalMedalsToday = 0 ;
        }


        if (VERSION_iMedalsToObtain <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iMedalsToObtain );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iMedalsToObtain = 0 ;
        }


        if (VERSION_iLastClearDayMedalsTime <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iLastClearDayMedalsTime );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iLastClearDayMedalsTime = 0 ;
        }


        return ret;
    }

    /// <summary>
    /// Same checks and usedSize behaviour as unpack, but delegates to the load overload.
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
	    // Calls disableEndian on the reader before any field is read; apart from this call, the
	    // field order, version clamping and zero defaults match unpack exactly.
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
        ret = srcBuf.readInt32(ref this.iTotalAMToday );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iLastClearDayAMTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        if (VERSION_iTotalMedalsToday <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iTotalMedalsToday );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iTotalMedalsToday = 0 ;
        }


        if (VERSION_iMedalsToObtain <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iMedalsToObtain );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iMedalsToObtain = 0 ;
        }


        if (VERSION_iLastClearDayMedalsTime <= cutVer)
        {

            ret = srcBuf.readInt32(ref this.iLastClearDayMedalsTime );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        }
        else
        {
            this.iLastClearDayMedalsTime = 0 ;
        }


        return ret;
    }



    /// <summary>
    /// Builds a fresh TdrVisualBuf and returns its text through buffer even when a field fails to
    /// print, so the string may be partial.
    /// </summary>
    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Prints all five fields whatever version they were read at; a field skipped by an older
    /// cutVer shows as 0.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTotalAMToday]", "{0:d}", this.iTotalAMToday);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLastClearDayAMTime]", "{0:d}", this.iLastClearDayAMTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTotalMedalsToday]", "{0:d}", this.iTotalMedalsToday);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iMedalsToObtain]", "{0:d}", this.iMedalsToObtain);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLastClearDayMedalsTime]", "{0:d}", this.iLastClearDayMedalsTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Checks only that the buffer is non-empty and that size fits, then wraps it and delegates to
    /// the overload below.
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers cannot
    /// read a size prefix from this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
