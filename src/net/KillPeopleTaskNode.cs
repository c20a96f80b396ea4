/*
 * Declares two records for the TDR serialization library: a per-kill entry with two byte fields
 * and two 32-bit counters, and a node holding a count byte followed by up to two such entries.
 * Each class can pack into a TdrWriteBuf and can unpack or load from a TdrReadBuf; load first
 * switches endian handling off on the reader. Each class also offers visualize, for an indented
 * text dump, and a size query that reports no size information. The node passes its buffer and
 * version straight to each entry, so entries follow the count byte in the stream.
 */
namespace net
{
/// <summary>
/// Element of KillPeopleTaskNode.astPeopleInfo. It is serialized as bCountry and bMinLevel as
/// unsigned 8-bit values, then iNeedKillNum and iKillNum as 32-bit integers, with no header.
/// </summary>
public class TaskPeopleData:IPackable, IUnpackable, tsf4g_csharp_interface 
{
	/// <summary>
	/// Both bounds are 1, so every requested cutVer ends up as 1 after clamping.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public byte bCountry;
	public byte bMinLevel;
	public int iNeedKillNum;
	public int iKillNum;

			
	/// <summary>
	/// A no-op that reports TDR_NO_ERROR; fields stay at their zero defaults.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
								return iRet;
	}

			
	/// <summary>
	/// Requires a non-null, non-empty array at least size long. The write buffer's start and the
	/// bytes used are copied back only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
                TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
	
                TdrError.ErrorType iRet = this.pack(ref  srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    buffer = srcBuf.getBeginPtr();
                    usedSize= srcBuf.getUsedSize();
                }
	
	        return iRet;
	}
			
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// 0 means "current", and anything newer than CURRVERSION is lowered to it; for example, 3
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The two bytes come before the two integers. unpack and load depend on this exact order,
		// and the first failed write returns without writing the rest.
		iRet = destBuf.writeUInt8(this.bCountry);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(this.bMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iNeedKillNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iKillNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// usedSize is set from the reader whether or not the read succeeded, unlike pack, which
	/// reports only on success.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize=srcBuf.getUsedSize();
	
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

		// Reads in the same order pack writes. A failure leaves this and later fields holding
		// their old values.
		iRet = srcBuf.readUInt8(ref this.bCountry);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bMinLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iNeedKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// Same checks and usedSize handling as unpack, but routes through load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize=srcBuf.getUsedSize();
	
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Switches the reader's endian handling off before anything else, even when the version
		// check then fails; the setting stays on the shared reader afterwards.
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

		iRet = srcBuf.readUInt8(ref this.bCountry);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bMinLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iNeedKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// The dump is copied into buffer even on failure, so a partial text can come back together
	/// with an error code.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
	
	
		TdrVisualBuf srcVisual = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref srcVisual, indent, separator);
		buffer = srcVisual.getVisualBuf();
		return iRet;
	}



	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Prints each field as its bracketed name and decimal value, stopping at the first
		// printVariable error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountry]","{0:d}", this.bCountry);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMinLevel]","{0:d}", this.bMinLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedKillNum]","{0:d}", this.iNeedKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillNum]","{0:d}", this.iKillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}


	/// <summary>
	/// Validates that the array is non-empty and covers size bytes, then defers to the stream
	/// overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
	
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	} 
}



/// <summary>
/// Wire form is bPeopleTypeNum followed by that many TaskPeopleData entries, up to 2. load reads
/// two entries no matter the count.
/// </summary>
public class KillPeopleTaskNode:IPackable, IUnpackable, tsf4g_csharp_interface 
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public byte bPeopleTypeNum;
	public TaskPeopleData[] astPeopleInfo;
			
	/// <summary>
	/// Both slots start with fresh entries, so the serializers can dereference astPeopleInfo[i]
	/// directly.
	/// </summary>
	public KillPeopleTaskNode()
	{
				astPeopleInfo = new TaskPeopleData[2];
			for (int i = 0; i < 2; i ++)
		{
				astPeopleInfo[i] = new TaskPeopleData();
		}
	
	}
			
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
								return iRet;
	}

			
	/// <summary>
	/// Buffer and usedSize are updated only when the stream pack returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
                TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
	
                TdrError.ErrorType iRet = this.pack(ref  srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    buffer = srcBuf.getBeginPtr();
                    usedSize= srcBuf.getUsedSize();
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

		// The count goes out before validation, so a rejected count of 3 or more still leaves its
		// byte in destBuf.
		iRet = destBuf.writeUInt8(this.bPeopleTypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Capacity is 2: counts 0, 1 and 2 pass, and 3 returns TDR_ERR_REFER_SURPASS_COUNT.
		if (2 < this.bPeopleTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}


		// Rejects a replaced array that is shorter than the count; for example, length 1 with
		// count 2 gives TDR_ERR_VAR_ARRAY_CONFLICT.
		if (this.astPeopleInfo.Length < this.bPeopleTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}


		// Writes entries 0 up to count minus 1, so count 1 sends only astPeopleInfo[0]. Each of
		// those slots must be non-null.
		for (int i = 0; i < this.bPeopleTypeNum; i++)
		{
			iRet = this.astPeopleInfo[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

	
		return iRet;
	}

			
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize=srcBuf.getUsedSize();
	
		return iRet;
	}
	
	/// <summary>
	/// Reads a count of at most 2, then that many entries. Slots past the count keep their earlier
	/// contents rather than being reset.
	/// </summary>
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



		iRet = srcBuf.readUInt8(ref this.bPeopleTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (2 < this.bPeopleTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}


		// Grows a too-short array to exactly the count, with fresh entries. An array already long
		// enough is kept, so its existing objects are overwritten in place.
		if (this.astPeopleInfo.Length < this.bPeopleTypeNum)
		{
						this.astPeopleInfo = new TaskPeopleData[this.bPeopleTypeNum];
						for (int i = 0; i < this.bPeopleTypeNum; i ++)
			{
							this.astPeopleInfo[i] = new TaskPeopleData();
			}
		
		}


		for (int i = 0; i < this.bPeopleTypeNum; i++)
		{
			iRet = this.astPeopleInfo[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

	
		return iRet;
	}

			
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	                if (null == buffer || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize=srcBuf.getUsedSize();
	
		return iRet;
	}
	
	/// <summary>
	/// Differs from unpack in reading both entries unconditionally and never range-checking
	/// bPeopleTypeNum. Count 0 still consumes the count byte plus two full entries.
	/// </summary>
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



		iRet = srcBuf.readUInt8(ref this.bPeopleTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Two slots must exist because the fixed loop below reads indexes 0 and 1.
		if (this.astPeopleInfo.Length < 2)
		{
						this.astPeopleInfo = new TaskPeopleData[2];
						for (int i = 0; i < 2; i ++)
			{
							this.astPeopleInfo[i] = new TaskPeopleData();
			}
		
		}


		for (int i = 0; i < 2; i++)
		{
			iRet = this.astPeopleInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

	
		return iRet;
	}

			
	/// <summary>
	/// The text is returned through buffer even if visualizing fails partway.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
	
	
		TdrVisualBuf srcVisual = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref srcVisual, indent, separator);
		buffer = srcVisual.getVisualBuf();
		return iRet;
	}



	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPeopleTypeNum]","{0:d}", this.bPeopleTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// An out-of-range count aborts after its own line is printed but before any entry is
		// printed.
		if (2 < this.bPeopleTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.bPeopleTypeNum; i++)
		{
	
			// Empty slots print nothing; each non-null slot prints an index header, then its
			// fields.
			if (this.astPeopleInfo[i] != null)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPeopleInfo]",  i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// Entry fields print one level deeper than the node when indent is 0 or more, for
				// example 2 becomes 3. A negative indent is passed through as it is.
				if (0 > indent)
				{
					iRet = this.astPeopleInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astPeopleInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	
		}
	
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
	
	}
	
	/// <summary>
	/// No size information is defined for this node, so this always reports
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	} 
}


}
