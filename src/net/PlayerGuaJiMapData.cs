/*
 * Serializes six Int32 fields to and from a TDR byte stream in a fixed order, and prints them as
 * text. The byte-array entry points check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the overloads that do the work. Those overloads clamp cutVer and then handle each
 * field in declaration order, returning the first non-success code. BASEVERSION and CURRVERSION
 * are both 1 and no field has its own version constant, so the wire layout does not depend on
 * cutVer.
 */
using System;
using UnityEngine;


namespace net
{
	public class PlayerGuaJiMapData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    /// <summary>
    /// Declaration order is the wire order: pack writes, and unpack and load read, these six fields
    /// in exactly this sequence, so reordering them changes the byte layout.
    /// </summary>
    public System.Int32 iMultiExpRemainTime;
    public System.Int32 iMultiExpStayTime;
    public System.Int32 iNormalExpStayTime;
    public System.Int32 iLastUpdateTime;
    public System.Int32 iMultiExpStayTimeOnce;
    public System.Int32 iNormalExpStayTimeOnce;
    public PlayerGuaJiMapData() {
    }

    /// <summary>
    /// Because both constants are 1, every cutVer clamps to 1: 0 becomes 1, 1 stays 1, and 7
    /// becomes 1.
    /// </summary>
    public const System.UInt32 BASEVERSION = 1;
    public const System.UInt32 CURRVERSION = 1;

    /// <summary>
    /// Leaves every field at its C# default of zero and reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// buffer and usedSize change only when pack succeeds; on an error the caller's array reference
    /// and count are left as they were.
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
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    /// <summary>
    /// Writes six Int32 values, 24 bytes at every accepted cutVer, because no field here is gated
    /// by a version test.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer)
    {
        TdrError.ErrorType ret     = TdrError.ErrorType.TDR_NO_ERROR;

        // After this clamp cutVer is always 1, so the check that follows compares 1 with 1 and
        // passes.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Each write's result is checked before the next one, so a failure part way through leaves
        // earlier fields in the buffer and returns that error code.
        ret = destBuf.writeInt32(  this.iMultiExpRemainTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iMultiExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iNormalExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iLastUpdateTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iMultiExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = destBuf.writeInt32(  this.iNormalExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// usedSize is assigned whatever the result, so after a short buffer it reports the bytes
    /// consumed before the failing read.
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
    /// Reads the six fields in the same order pack writes them; a read error returns at once, and
    /// the fields already read keep their new values.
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
        ret = srcBuf.readInt32(ref this.iMultiExpRemainTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iMultiExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iNormalExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iLastUpdateTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iMultiExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iNormalExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Validates the array the same way as unpack, then delegates to the load overload and reports
    /// the reader's used size.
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
	    // disableEndian is called on the reader before any field is read; apart from this call,
	    // load reads the same 24-byte layout in the same order as unpack.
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
        ret = srcBuf.readInt32(ref this.iMultiExpRemainTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iMultiExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iNormalExpStayTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iLastUpdateTime );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iMultiExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = srcBuf.readInt32(ref this.iNormalExpStayTimeOnce );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }



    /// <summary>
    /// Returns the text through buffer even on a print error, so the string may stop at the field
    /// that failed.
    /// </summary>
    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Each field is printed under its bracketed name with the {0:d} decimal format, in declaration
    /// order, stopping at the first error from printVariable.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iMultiExpRemainTime]", "{0:d}", this.iMultiExpRemainTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iMultiExpStayTime]", "{0:d}", this.iMultiExpStayTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iNormalExpStayTime]", "{0:d}", this.iNormalExpStayTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLastUpdateTime]", "{0:d}", this.iLastUpdateTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iMultiExpStayTimeOnce]", "{0:d}", this.iMultiExpStayTimeOnce);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iNormalExpStayTimeOnce]", "{0:d}", this.iNormalExpStayTimeOnce);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Rejects an empty array or a size past its end, then wraps the array and delegates.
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
