/*
 * Declares two records for the TDR serialization library: a per-monster entry holding a country
 * byte and three 32-bit counters, and a node holding a count byte followed by up to three such
 * entries. Each class can pack into a TdrWriteBuf and can unpack or load from a TdrReadBuf; load
 * differs by switching endian handling off on the reader. Each class also offers visualize, for a
 * text dump, and a size query that reports no size information. The node hands each entry the same
 * buffer and version, so entry fields follow the count byte in the stream, in declaration order.
 */
namespace net
{
/// <summary>
/// One element of KillMonsterTaskNode.astMonsterInfo. Its wire form is bCountry as an unsigned
/// 8-bit value, then iMonsterID, iNeedMonsterNum and iMonsterNum as 32-bit integers, with no length
/// or tag.
/// </summary>
public class TaskMonsterData:IPackable, IUnpackable, tsf4g_csharp_interface 
{
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both at
	/// 1, any requested version is normalised to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public byte bCountry;
	public int iMonsterID;
	public int iNeedMonsterNum;
	public int iMonsterNum;

			
	/// <summary>
	/// Performs no initialisation and always reports TDR_NO_ERROR; the fields keep their C# zero
	/// defaults.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
								return iRet;
	}

			
	/// <summary>
	/// Wraps a raw array in a TdrWriteBuf limited to size bytes and delegates to the stream
	/// overload. The array must be non-null, non-empty and at least size long. On success, buffer
	/// is replaced by the write buffer's start and usedSize gets the bytes written; on any error
	/// both keep the values the caller passed.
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
		
		// Clamps the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION, so
		// cutVer 0 gives 1 and cutVer 7 gives 1; a value in range is kept.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are written in a fixed order that unpack and load read back in the same order, so
		// reordering them breaks existing data. The first failing write returns at once and later
		// fields are not written.
		iRet = destBuf.writeUInt8(this.bCountry);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iMonsterID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iNeedMonsterNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iMonsterNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// Reads through a TdrReadBuf limited to size bytes. Unlike pack, usedSize is assigned even
	/// when the read fails, reporting how far the reader got.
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

		// Read order mirrors pack: bCountry, iMonsterID, iNeedMonsterNum, iMonsterNum. A failure
		// stops reading and leaves the later fields with their previous values.
		iRet = srcBuf.readUInt8(ref this.bCountry);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMonsterID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iNeedMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// Same argument checks and usedSize handling as unpack, but routes through load.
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
		// Runs before the version check, so the reader's endian setting is changed even if load
		// then returns TDR_ERR_CUTVER_TOO_SMALL. The node's load calls it on the same reader
		// before reading each entry.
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

		iRet = srcBuf.readInt32(ref this.iMonsterID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iNeedMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}

			
	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when a print fails,
	/// so buffer can hold a partial dump.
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
		
		// Each field prints as its bracketed name and decimal value, with the given indent and
		// separator; the first error skips the remaining fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountry]","{0:d}", this.bCountry);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterID]","{0:d}", this.iMonsterID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedMonsterNum]","{0:d}", this.iNeedMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterNum]","{0:d}", this.iMonsterNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

	
		return iRet;
	}


	/// <summary>
	/// Checks that buffer is non-empty and at least size long, then asks the stream overload.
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, because this
	/// record defines no size information.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	} 
}



/// <summary>
/// The packed form is bMonsterTypeNum followed by that many TaskMonsterData entries. load instead
/// reads a fixed three entries after the count.
/// </summary>
public class KillMonsterTaskNode:IPackable, IUnpackable, tsf4g_csharp_interface 
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public byte bMonsterTypeNum;
	public TaskMonsterData[] astMonsterInfo;
			
	/// <summary>
	/// Fills all three slots with fresh entries, so pack, unpack and load can call methods on
	/// astMonsterInfo[i] without null checks.
	/// </summary>
	public KillMonsterTaskNode()
	{
				astMonsterInfo = new TaskMonsterData[3];
			for (int i = 0; i < 3; i ++)
		{
				astMonsterInfo[i] = new TaskMonsterData();
		}
	
	}
			
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
								return iRet;
	}

			
	/// <summary>
	/// Same wrapper contract as the entry's pack: buffer and usedSize change only on TDR_NO_ERROR.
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

		// The count byte is written before it is range-checked, so a count above 3 fails with that
		// byte already in destBuf.
		iRet = destBuf.writeUInt8(this.bMonsterTypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// 3 is the array capacity; a count of 4 or more returns TDR_ERR_REFER_SURPASS_COUNT before
		// any entry is written.
		if (3 < this.bMonsterTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}


		// Covers a caller-assigned array shorter than the count. For example, an array of length 1
		// with count 2 returns TDR_ERR_VAR_ARRAY_CONFLICT rather than indexing past the end.
		if (this.astMonsterInfo.Length < this.bMonsterTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}


		// Only the first bMonsterTypeNum entries are written. With count 2, the stream holds the
		// count byte, then entries 0 and 1, and entry 2 is skipped. Each written slot must be
		// non-null.
		for (int i = 0; i < this.bMonsterTypeNum; i++)
		{
			iRet = this.astMonsterInfo[i].pack(ref destBuf, cutVer);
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
	/// Reads the count, bounds it by 3, then reads exactly that many entries. Slots at or beyond
	/// the count are neither read nor cleared. With a three-slot array and count 1, slots 1 and 2
	/// keep whatever they held before.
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



		iRet = srcBuf.readUInt8(ref this.bMonsterTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (3 < this.bMonsterTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}


		// Only a too-short array is replaced, by one sized exactly to the count and filled with
		// fresh entries; a longer array is reused as it is.
		if (this.astMonsterInfo.Length < this.bMonsterTypeNum)
		{
						this.astMonsterInfo = new TaskMonsterData[this.bMonsterTypeNum];
						for (int i = 0; i < this.bMonsterTypeNum; i ++)
			{
							this.astMonsterInfo[i] = new TaskMonsterData();
			}
		
		}


		for (int i = 0; i < this.bMonsterTypeNum; i++)
		{
			iRet = this.astMonsterInfo[i].unpack(ref srcBuf, cutVer);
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
	/// Unlike unpack, this reads three entries whatever bMonsterTypeNum says, and does not
	/// range-check the count. For example, count 1 still consumes the count byte plus three full
	/// entries.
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



		iRet = srcBuf.readUInt8(ref this.bMonsterTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Guarantees three slots, because the loop below indexes 0 to 2 unconditionally.
		if (this.astMonsterInfo.Length < 3)
		{
						this.astMonsterInfo = new TaskMonsterData[3];
						for (int i = 0; i < 3; i ++)
			{
							this.astMonsterInfo[i] = new TaskMonsterData();
			}
		
		}


		for (int i = 0; i < 3; i++)
		{
			iRet = this.astMonsterInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

	
		return iRet;
	}

			
	/// <summary>
	/// Returns the dump text even when the node's visualize fails partway.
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
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonsterTypeNum]","{0:d}", this.bMonsterTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// When the count is above 3, the count line has already been printed before the error
		// return.
		if (3 < this.bMonsterTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.bMonsterTypeNum; i++)
		{
	
			// Null slots are skipped silently; each non-null slot gets an index header line before
			// its fields.
			if (this.astMonsterInfo[i] != null)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonsterInfo]",  i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed through unchanged. A non-negative one goes up by 1,
				// so entry fields print one level deeper than the node: indent 0 gives entries
				// indent 1.
				if (0 > indent)
				{
					iRet = this.astMonsterInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astMonsterInfo[i].visualize(ref destBuf, indent + 1, separator);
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
	/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO, the same as for the entries.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	} 
}


}
