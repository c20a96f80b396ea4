/*
 * Serializes five small flat message types to and from TDR byte buffers, and each type exposes the
 * same set of operations. Each byte[] overload of pack, unpack and load checks the array and size,
 * wraps the array in a TdrWriteBuf or TdrReadBuf, and delegates to the buffer overload. The buffer
 * overload clamps the requested cut version and then writes or reads every field in declaration
 * order, returning the first error code that is not TDR_NO_ERROR. Because pack, unpack and load
 * share that field order, sender and receiver must agree on it. load differs from unpack only in
 * first calling disableEndian on the reader, visualize turns the fields into labelled text, and
 * getSizeInfo reports that no size information is set.
 */
using System;
using System.Runtime.CompilerServices;

// TSF4G TDR数据类型： ?指针 []数组 #自定义引用类型 $结构体类型 @宏,常量引用
// c++ 类型:            char(unsigned_char) short(unsigned_short) int(unsigned_int) long(unsigned_long) float double unit64_t int64_t
// C# 类型:             sbyte byte            Int16 UInt16          Int32 UInt32    Int64 UInt64    float double UInt64  Int64
//pap_common/common/protocol/const/InstanceTowerDef.xml




namespace net
{
/// <summary>
/// Carries two int values, iLeftPower and iTotalPower, in that order on the wire; nothing here
/// relates them, so iLeftPower above iTotalPower is neither rejected on pack nor flagged on unpack.
/// </summary>
public class CSNotifyPWorldPowerInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// BASEVERSION is the lowest cut version this type accepts and CURRVERSION the newest it knows;
	/// pack, unpack and load all clamp the caller's version against this pair before touching any
	/// field.
	/// </summary>
	public static readonly  uint BASEVERSION = (uint)1;
	public static readonly  uint CURRVERSION = (uint)1;
	public int iLeftPower;
	public int iTotalPower;
	/// <summary>
	/// Reports success without touching either field, so a reused instance keeps whatever values it
	/// last held until unpack or load overwrites them.
	/// </summary>
	public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret_sz__ ;
    }
	
	
	
	/// <summary>
	/// Packs into a caller-supplied array where only the first size bytes may be used; on success
	/// buffer is reassigned from the write buffer and usedSize receives the bytes written, and on
	/// any error both keep the values the caller passed in.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    // Rejects a null or empty array, or a size larger than the array, before any write buffer
	    // is built; a size of zero with a non-empty array passes this check and is left to the
	    // write calls.
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
        
        TdrError.ErrorType ret_sz__ = pack( ref destBuf, cutVer );
        // buffer and usedSize are only updated on success, so a caller must check the returned
        // code before trusting usedSize.
        if ( ret_sz__ == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret_sz__;
	}
	
	
	

	/// <summary>
	/// Writes into an existing write buffer at its current position, so several structs can be
	/// packed back to back into one buffer; the first failed write aborts and returns, and fields
	/// written before it stay in the buffer.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cut version of 0 means "use the newest", and anything newer than CURRVERSION is
		// lowered to it; with both constants at 1, inputs of 0, 1 or 7 all end as 1, so the check
		// below passes for any input.
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// iLeftPower goes out before iTotalPower; unpack and load read in the same order, so
		// swapping these two writes would swap the values seen by the receiver.
		ret_sz__ = destBuf.writeInt32( iLeftPower );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		ret_sz__ = destBuf.writeInt32( iTotalPower );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		
        return ret_sz__ ;
    }
	

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = unpack(ref srcBuf, cutVer);
		// Unlike pack, usedSize is assigned from the reader whether or not unpacking succeeded, so
		// after an error it reflects the reader's position rather than a full message.
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	
	/// <summary>
	/// Reads from the reader's current position and overwrites this instance's fields one at a
	/// time; if the second read fails, iLeftPower already holds the new value while iTotalPower
	/// keeps its old one.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readInt32( ref iLeftPower );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readInt32( ref iTotalPower );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	
	

	
	/// <summary>
	/// Same argument checks and usedSize handling as the byte[] unpack, but routes through load,
	/// which changes the reader's endian setting before reading.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	

	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The endian setting is switched off on the caller's reader before anything else,
		// including the version check, so the change is made even when this call then returns
		// TDR_ERR_CUTVER_TOO_SMALL.
		srcBuf.disableEndian();
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readInt32( ref iLeftPower );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readInt32( ref iTotalPower );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	

    /// <summary>
    /// Builds the text in a fresh visual buffer and hands back its contents; buffer is assigned
    /// even when a field fails to print, so it may then hold only the fields printed before the
    /// error.
    /// </summary>
    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret_sz__ = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret_sz__;
    }
    

    /// <summary>
    /// Appends one entry per field in wire order and stops at the first print error, returning that
    /// code.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
        // indent and separator pass straight through to each printVariable call; the label is the
        // field name in brackets, and the standard {0:d} format prints the value as a decimal
        // integer, e.g. -5 as -5.
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftPower]", "{0:d}", iLeftPower  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalPower]", "{0:d}", iTotalPower  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        
        return ret_sz__;
    }
    
    
    
	
	
    //该方法建议不要调用，使用getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)方法来获取
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks only the array length against size, then delegates; whatever passes here, the
		// result comes from the overload below.
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret_sz__ = getSizeInfo(srcBuf, ref sizeInfo);

		return ret_sz__;
	}
	
	
    

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never reads srcBuf or assigns
    /// sizeInfo, so sizeInfo keeps the caller's value and must not be read as a size.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		return ret_sz__;
    }
	
}

/// <summary>
/// Request whose whole payload is the single byte bReserve; pack, unpack, load and visualize each
/// handle just that one field.
/// </summary>
public class CSReqStoryPWorldInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly  uint BASEVERSION = (uint)1;
	public static readonly  uint CURRVERSION = (uint)1;
	public byte bReserve;
	/// <summary>
	/// Returns success and leaves bReserve unchanged, so a reused instance keeps its last value.
	/// </summary>
	public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret_sz__ ;
    }
	
	
	
	/// <summary>
	/// Same wrapper contract as the other types: reject a bad array or size, delegate, and update
	/// buffer and usedSize only on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
        
        TdrError.ErrorType ret_sz__ = pack( ref destBuf, cutVer );
        if ( ret_sz__ == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret_sz__;
	}
	
	
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		// With both constants at 1, any requested version becomes 1 here, so the smallness check
		// that follows never returns an error for this type.
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// bReserve is the only field, so whatever writeUInt8 writes is the whole packed message.
		ret_sz__ = destBuf.writeUInt8( bReserve );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		
        return ret_sz__ ;
    }
	

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = unpack(ref srcBuf, cutVer);
		// usedSize is set even if the read failed, matching the other unpack wrappers.
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	
	/// <summary>
	/// Reads bReserve from the reader's current position; on failure the field keeps its previous
	/// value, because it is the first and only read.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt8( ref bReserve );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	
	

	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	

	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian runs before the version check, as in every load here; for a single byte
		// the visible result is the same as unpack apart from that reader setting.
		srcBuf.disableEndian();
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt8( ref bReserve );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	

    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret_sz__ = visualize( ref destBuf, indent, separator);
        // Assigned even after a print error, so a failed call can return a partial or empty
        // string.
        buffer = destBuf.getVisualBuf();

        return ret_sz__;
    }
    

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
        // bReserve is a byte but is boxed and printed with {0:d}, so a value of 65 appears as 65
        // and not as a character.
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        
        return ret_sz__;
    }
    
    
    
	
	
    //该方法建议不要调用，使用getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)方法来获取
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Delegates to the overload below, which ignores both the buffer and sizeInfo.
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret_sz__ = getSizeInfo(srcBuf, ref sizeInfo);

		return ret_sz__;
	}
	
	
    

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		// Always returns this error code; no size field exists in this struct's layout.
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		return ret_sz__;
    }
	
}

/// <summary>
/// Response pairing a uint dwCurChallengePWorldID with a byte bProgress; nothing bounds bProgress
/// beyond the byte range 0 to 255.
/// </summary>
public class CSResStoryPWorldINfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly  uint BASEVERSION = (uint)1;
	public static readonly  uint CURRVERSION = (uint)1;
	public uint dwCurChallengePWorldID;
	public byte bProgress;
	public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret_sz__ ;
    }
	
	
	
	/// <summary>
	/// Packs into the caller's array; on failure usedSize is not written, so a stale value from an
	/// earlier call may remain in the caller's variable.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
        
        TdrError.ErrorType ret_sz__ = pack( ref destBuf, cutVer );
        if ( ret_sz__ == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret_sz__;
	}
	
	
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The order is uint then byte; reading the byte first on the other side would misplace
		// both values, so unpack and load mirror this order exactly.
		ret_sz__ = destBuf.writeUInt32( dwCurChallengePWorldID );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		// If this second write fails, the uint has already been written to the buffer, and the
		// error is returned without undoing it.
		ret_sz__ = destBuf.writeUInt8( bProgress );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		
        return ret_sz__ ;
    }
	

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = unpack(ref srcBuf, cutVer);
		// Set regardless of the outcome, as in the other unpack wrappers.
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	
	/// <summary>
	/// If readUInt8 fails after readUInt32 succeeds, dwCurChallengePWorldID already holds the newly
	/// read value while bProgress keeps its old one.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt32( ref dwCurChallengePWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readUInt8( ref bProgress );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	
	

	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	

	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Changes the caller's reader before reading, so a reader that continues on to other
		// structs keeps this setting.
		srcBuf.disableEndian();
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Same field order as pack and unpack: the uint first, then the byte.
		ret_sz__ = srcBuf.readUInt32( ref dwCurChallengePWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readUInt8( ref bProgress );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	

    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret_sz__ = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret_sz__;
    }
    

    /// <summary>
    /// Prints the uint and then the byte, both with the decimal format, in wire order.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurChallengePWorldID]", "{0:d}", dwCurChallengePWorldID  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bProgress]", "{0:d}", bProgress  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        
        return ret_sz__;
    }
    
    
    
	
	
    //该方法建议不要调用，使用getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)方法来获取
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// No null check comes before GetLength here, unlike the pack, unpack and load wrappers;
		// the result comes from the overload below either way.
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret_sz__ = getSizeInfo(srcBuf, ref sizeInfo);

		return ret_sz__;
	}
	
	
    

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		// Always reports that size info is not set and leaves sizeInfo as the caller passed it.
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		return ret_sz__;
    }
	
}

/// <summary>
/// Request carrying only dwPWorldID, so the packed message is that one uint.
/// </summary>
public class CSReqPWorldCntInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly  uint BASEVERSION = (uint)1;
	public static readonly  uint CURRVERSION = (uint)1;
	public uint dwPWorldID;
	/// <summary>
	/// Returns success without clearing dwPWorldID.
	/// </summary>
	public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret_sz__ ;
    }
	
	
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
        
        TdrError.ErrorType ret_sz__ = pack( ref destBuf, cutVer );
        // As elsewhere, buffer and usedSize change only when pack returns TDR_NO_ERROR.
        if ( ret_sz__ == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret_sz__;
	}
	
	
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Any requested version collapses to 1 here while both constants are 1.
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The single write; its result is returned as the result of the whole pack.
		ret_sz__ = destBuf.writeUInt32( dwPWorldID );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		
        return ret_sz__ ;
    }
	

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = unpack(ref srcBuf, cutVer);
		// usedSize reflects the reader's position even after a failed read.
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// On failure dwPWorldID keeps its previous value, since this is the first and only read.
		ret_sz__ = srcBuf.readUInt32( ref dwPWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	
	

	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	

	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// As in the other load methods, the reader's endian handling is switched off first and
		// stays off for the caller afterwards.
		srcBuf.disableEndian();
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt32( ref dwPWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	

    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret_sz__ = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret_sz__;
    }
    

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
        // One entry for the single field; the status of this print is the method's result.
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPWorldID]", "{0:d}", dwPWorldID  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        
        return ret_sz__;
    }
    
    
    
	
	
    //该方法建议不要调用，使用getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)方法来获取
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Passes straight through to the overload below.
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret_sz__ = getSizeInfo(srcBuf, ref sizeInfo);

		return ret_sz__;
	}
	
	
    

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		// Always this error code; sizeInfo is never written.
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		return ret_sz__;
    }
	
}

/// <summary>
/// One counted entry keyed by dwPWorldID: a uint followed by two shorts, iCnt and iMaxCnt. Nothing
/// here checks that iCnt stays at or below iMaxCnt or that either value is non-negative.
/// </summary>
public class CSCommPWorldCntNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly  uint BASEVERSION = (uint)1;
	public static readonly  uint CURRVERSION = (uint)1;
	public uint dwPWorldID;
	public short iCnt;
	public short iMaxCnt;
	/// <summary>
	/// Returns success and leaves all three fields as they are.
	/// </summary>
	public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret_sz__ ;
    }
	
	
	
	/// <summary>
	/// Same contract as the other pack wrappers; the caller's array must have room for all three
	/// fields or pack returns the write buffer's error.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
        
        TdrError.ErrorType ret_sz__ = pack( ref destBuf, cutVer );
        if ( ret_sz__ == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret_sz__;
	}
	
	
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// dwPWorldID is written first and the two shorts follow; unpack and load depend on this
		// exact order.
		ret_sz__ = destBuf.writeUInt32( dwPWorldID );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		// iCnt and iMaxCnt are signed 16-bit fields, so values must fit in -32768 to 32767; a
		// caller narrowing an int must check first, since an unchecked C# cast turns 40000 into
		// -25536.
		ret_sz__ = destBuf.writeInt16( iCnt );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		// A failure on this last write still leaves dwPWorldID and iCnt in the buffer.
		ret_sz__ = destBuf.writeInt16( iMaxCnt );		
        if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return ret_sz__;
        }
		
		
		
        return ret_sz__ ;
    }
	

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = unpack(ref srcBuf, cutVer);
		// Assigned even on failure, so it shows where reading stopped rather than the full entry
		// size.
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	
	/// <summary>
	/// Fields are overwritten in order, so a failure on iMaxCnt leaves dwPWorldID and iCnt holding
	/// new values next to the old iMaxCnt.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt32( ref dwPWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readInt16( ref iCnt );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readInt16( ref iMaxCnt );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	
	

	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
	{
		if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
        TdrError.ErrorType ret_sz__ = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

        return ret_sz__;
	}
	
	
	
	

	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The endian change comes before the version check and is not undone, just as in the other
		// load methods.
		srcBuf.disableEndian();
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer || CURRVERSION < cutVer )
		{
			 cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret_sz__ = srcBuf.readUInt32( ref dwPWorldID );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		// Signed reads, so a negative count sent by the peer arrives unchanged and is not rejected
		// here.
		ret_sz__ = srcBuf.readInt16( ref iCnt );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		ret_sz__ = srcBuf.readInt16( ref iMaxCnt );		
		if ( ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret_sz__;
		}
		
		
		
		return ret_sz__ ;
	}
	
	

    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret_sz__ = visualize( ref destBuf, indent, separator);
        // Returned even after a print error, possibly with only some of the three fields present.
        buffer = destBuf.getVisualBuf();

        return ret_sz__;
    }
    

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_NO_ERROR;
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPWorldID]", "{0:d}", dwPWorldID  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        // The shorts are printed as signed decimals, so -1 shows as -1.
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        ret_sz__ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxCnt]", "{0:d}", iMaxCnt  );
        if (ret_sz__ != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret_sz__;
        }
        
        
        
        return ret_sz__;
    }
    
    
    
	
	
    //该方法建议不要调用，使用getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)方法来获取
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Delegates without reading the buffer; the overload below fixes the result.
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret_sz__ = getSizeInfo(srcBuf, ref sizeInfo);

		return ret_sz__;
	}
	
	
    

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		// Always returns this code and never assigns sizeInfo, the same as for every type in this
		// file.
		TdrError.ErrorType ret_sz__ = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		return ret_sz__;
    }
	
}
}
