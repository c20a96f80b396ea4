/*
 * Defines two small records keyed by 64-bit IDs, plus PlayerTickNode, a union that holds one of
 * them chosen by a selector: 1 for WarAwardTickData and 2 for TimerOutReviveData. The records
 * serialize like the other TDR types: byte-array overloads wrap the array and call the buffer
 * overloads, which normalize cutVer and then read or write the fields in declaration order.
 * PlayerTickNode stores no selector itself. Callers pass it to every method and must use the same
 * value when packing and when reading, because the bytes pack writes contain only the chosen
 * member's fields.
 */
using System;
using System;



namespace net
{
/// <summary>
/// Two unsigned 64-bit IDs; construct leaves both at zero and reports success.
/// </summary>
[Serializable]
public class WarAwardTickData : IPackable, IUnpackable,tsf4g_csharp_interface
{
	public ulong ullRoleID;
	public ulong ullWarID;
	public WarAwardTickData()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		return Ret;
	}

	/// <summary>
	/// Rejects a null or empty array or a size beyond its length; buffer and usedSize change only
	/// when every write succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType Ret = pack(ref destBuf, cutVer);

		if(Ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return Ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, so with both versions at
		// 1 any input ends up as 1.
		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// ullRoleID is written before ullWarID; unpack and load depend on this order.
		Ret = destBuf.writeUInt64(ullRoleID); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeUInt64(ullWarID); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		return Ret;
	}

	/// <summary>
	/// usedSize is reported whether or not unpacking succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = srcBuf.readUInt64(ref ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt64(ref ullWarID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	/// <summary>
	/// Reads the same two fields in the same order as unpack, after calling disableEndian on the
	/// reader; that call comes before the version check, so it runs even when that check fails.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = srcBuf.readUInt64(ref ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt64(ref ullWarID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType Ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return Ret;
	}

	/// <summary>
	/// Prints each ID as a bracketed name with its decimal value and stops at the first error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullWarID]", "{0:d}", ullWarID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

			return Ret;
	}
	/// <summary>
	/// Wraps the array and defers to the overload below, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never writes sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = getSizeInfo(srcBuf, ref sizeInfo);

		return Ret;

	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
/// <summary>
/// Carries a single 64-bit role ID and serializes it the same way WarAwardTickData does, but with
/// one field.
/// </summary>
[Serializable]
public class TimerOutReviveData : IPackable, IUnpackable,tsf4g_csharp_interface
{
	public ulong ullRoleID;
	public TimerOutReviveData()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		return Ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType Ret = pack(ref destBuf, cutVer);

		if(Ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return Ret;
	}

	/// <summary>
	/// With one field, only ullRoleID reaches the buffer after cutVer is normalized, and a write
	/// error is returned unchanged.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = destBuf.writeUInt64(ullRoleID); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		return Ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = srcBuf.readUInt64(ref ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	/// <summary>
	/// Same as unpack, except that disableEndian is called on the reader first.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = srcBuf.readUInt64(ref ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType Ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return Ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

			return Ret;
	}
	/// <summary>
	/// Checks and wraps the array only; sizeInfo is never set, because the overload below always
	/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = getSizeInfo(srcBuf, ref sizeInfo);

		return Ret;

	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
/// <summary>
/// Does not implement the TDR interfaces itself; every method takes the selector and forwards to
/// the member it picks. Both members can be non-null at once, because choosing one never clears the
/// other.
/// </summary>
[Serializable]
public class PlayerTickNode
{
	/// <summary>
	/// Version bounds for the union's own cutVer check; the chosen member repeats its own check
	/// with the cutVer passed on.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
		public WarAwardTickData stWarAwardTickData;
		public TimerOutReviveData stTimerOutReviveData;
	public PlayerTickNode()
	{
	}
	/// <summary>
	/// Returns the member for selector 1 or 2 and creates it on first use, so later calls with the
	/// same selector return the same object. Any other selector, such as 0 or 3, returns null and
	/// creates nothing.
	/// </summary>
	public tsf4g_csharp_interface select(Int64 selector)
	{
		if( selector == 1 )
		{
			if( stWarAwardTickData == null ) {stWarAwardTickData = new WarAwardTickData();}

			return stWarAwardTickData;
		}
		if( selector == 2 )
		{
			if( stTimerOutReviveData == null ) {stTimerOutReviveData = new TimerOutReviveData();}

			return stTimerOutReviveData;
		}	
		return null;
	}

	/// <summary>
	/// An unknown selector yields TDR_NO_ERROR with nothing constructed; a known one creates the
	/// member if needed and returns that member's construct result.
	/// </summary>
	public TdrError.ErrorType construct(Int64 selector)
	{
      TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

      tsf4g_csharp_interface curVal =  select(selector);
      if( null != curVal )
      {
         return curVal.construct();
      }

      return Ret;
   }

   /// <summary>
   /// Checks and wraps the array like the member types do, but passes the selector through; buffer
   /// and usedSize are updated only on success.
   /// </summary>
   public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType Ret = pack(selector, ref destBuf, cutVer);

      if(Ret == TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return Ret;
   }

   /// <summary>
   /// Unlike unpack and load, pack never creates a member: selector 1 or 2 with a null member fails
   /// with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. A selector other than 1 or 2 writes nothing and
   /// still returns TDR_NO_ERROR.
   /// </summary>
   public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
   {
      if(cutVer == 0 || CURRVERSION < cutVer) 
      {
         cutVer = CURRVERSION;
      }
      if(cutVer<BASEVERSION)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

   	  TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
      
      // Only the chosen member's fields go into the buffer: two IDs for selector 1 and one for
      // selector 2.
      if( selector == 1 )
      {
	if( null == stWarAwardTickData )   
	{
		return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
	}

     Ret = stWarAwardTickData.pack(ref destBuf, cutVer);
     if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
     {
         return Ret;
     }
	}
	else
	if( selector == 2 )
	{
	if( null == stTimerOutReviveData )   
	{
		return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
	}

     Ret = stTimerOutReviveData.pack(ref destBuf, cutVer);
     if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
     {
         return Ret;
     }
	}
      
      return Ret;
   }

   /// <summary>
   /// Sets usedSize from the reader whatever the result, including when the selector matches no
   /// member and nothing is read.
   /// </summary>
   public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

     TdrError.ErrorType Ret = unpack(selector, ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();
      return Ret;

   }

   /// <summary>
   /// Creates the chosen member if it is null before reading into it; an unknown selector reads
   /// nothing and reports success.
   /// </summary>
   public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
   {
      if(cutVer == 0 || CURRVERSION < cutVer) 
      {
         cutVer = CURRVERSION;
      }
      if(cutVer<BASEVERSION)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
      
      if( selector == 1 )
      {
	if( null == stWarAwardTickData )   
	{
		stWarAwardTickData = new WarAwardTickData();
	}

     Ret = stWarAwardTickData.unpack(ref srcBuf, cutVer);
      if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
      {
         return Ret;
      }
	}
	else
	if( selector == 2 )
	{
	if( null == stTimerOutReviveData )   
	{
		stTimerOutReviveData = new TimerOutReviveData();
	}

     Ret = stTimerOutReviveData.unpack(ref srcBuf, cutVer);
      if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
      {
         return Ret;
      }
	}
      
      return Ret;
   }

   public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType Ret = load(selector, ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();
      return Ret;

   }

   /// <summary>
   /// disableEndian runs on the reader first. The member from select is then created if absent and
   /// loads itself, while an unknown selector reads nothing and returns TDR_NO_ERROR.
   /// </summary>
   public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
   {
     srcBuf.disableEndian();
	
      if(cutVer == 0 || CURRVERSION < cutVer) 
      {
         cutVer = CURRVERSION;
      }
      if(cutVer<BASEVERSION)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

      tsf4g_csharp_interface curVal =  select(selector);
      if( null != curVal )
      {
         return curVal.load(ref srcBuf, cutVer);
      }

      return Ret;
   }

   public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType Ret = visualize(selector, ref destBuf, indent, separator);

      buffer = destBuf.getVisualBuf();

      return Ret;
   }

   /// <summary>
   /// Goes through select, so printing a selector whose member is null creates an empty member and
   /// prints its zero fields; an unknown selector prints nothing.
   /// </summary>
   public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
   {
      TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

      tsf4g_csharp_interface curVal =  select(selector);
      if( null != curVal )
      {
         return curVal.visualize(ref destBuf, indent, separator);
      }

      return Ret;
   }
}
}
