/*
 * Converts a 3v3 season record and its knockout matches to and from binary buffers through the TDR
 * reader and writer, and renders both as indented text. The byte[] overloads check the array, wrap
 * it in a reader or writer, and pass it to the buffer overloads. Those overloads clamp the cut
 * version, then handle fields in one fixed order and return at the first failed step. The season
 * record hands the same buffer and cut version to each knockout match, and each match hands them
 * to its host and guest teams. pack and unpack carry only iMatchCount matches, while load always
 * reads eight.
 */
namespace net
{
/// <summary>
/// Knockout match record: two nested teams followed by five scalars. The order used in pack, unpack
/// and load is the wire layout, so any field added or moved must be changed in all three together.
/// </summary>
public class Battle3v3KnockoutMatch : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public SS3v3Team	stHost;
	public SS3v3Team	stGuest;
	public int	iRound;
	public int	iMatchCount;
	public int	iMatchResult;
	public ulong	ullCurrMatchGID;
	public ulong	ullBettingID;
	
	/// <summary>
	/// Both teams are created here because every serializer and visualize call into them without a
	/// null check.
	/// </summary>
	public Battle3v3KnockoutMatch()
	{
		stHost = new SS3v3Team();
		stGuest = new SS3v3Team();
	}
	
	/// <summary>
	/// Any cutVer of 0 or above 22 becomes 22, and any below 8 is rejected. No field in this record
	/// depends on the version, so every accepted cutVer gives the same layout here; the value is
	/// only passed on to the teams.
	/// </summary>
	public static readonly uint BASEVERSION = 8;
	public static readonly uint CURRVERSION = 22;

	/// <summary>
	/// Does no work and always reports success; the constructor has already built the nested teams.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret;
	}

	/// <summary>
	/// buffer and usedSize are assigned only when packing succeeds, so after a failure usedSize
	/// keeps whatever value the caller passed in.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is refused before a writer is
		// built.
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// The result is handed back through the ref argument, so callers should use the
			// returned reference rather than keep their own.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: cutVer 0 or 30 becomes 22, while cutVer 5 returns TDR_ERR_CUTVER_TOO_SMALL
		// before anything is written.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Each step returns at its first error, so the fields written before it stay in the
		// writer.
		ret = stHost.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// After the two teams come three 32-bit signed ints and then two unsigned 64-bit values,
		// in declaration order.
		ret = destBuf.writeInt32(iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iMatchResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt64(ullCurrMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt64(ullBettingID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		

		return ret;
	}

	/// <summary>
	/// usedSize is taken from the reader whether or not the read succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
			
		return ret;
	}

	/// <summary>
	/// Reads in exactly the order pack writes; any mismatch between the two shifts every later
	/// field.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// A failure here leaves the guest team and all five scalars holding their previous values.
		ret = stHost.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullCurrMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullBettingID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
			
		return ret;
	}
	
	/// <summary>
	/// Reads the same layout as unpack. It differs in calling disableEndian on the reader first and
	/// in using the teams' load.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = stHost.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullCurrMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullBettingID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;

	}


	/// <summary>
	/// Each scalar is printed on its own labelled line; each team gets a header line followed by
	/// its own fields.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHost]", true);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}			
		// A negative indent is passed to the nested team unchanged. A non-negative one grows by
		// one per level: indent 0 here prints the team's fields at 1.
		if(0 > indent)
		{
			ret = stHost.visualize(ref destBuf, indent, separator);
		}	
		else
		{
			ret = stHost.visualize(ref destBuf, indent + 1, separator);
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuest]", true);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}			
		if(0 > indent)
		{
			ret = stGuest.visualize(ref destBuf, indent, separator);
		}	
		else
		{
			ret = stGuest.visualize(ref destBuf, indent + 1, separator);
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRound]", "{0:d}", iRound);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchCount]", "{0:d}", iMatchCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchResult]", "{0:d}", iMatchResult);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCurrMatchGID]", "{0:d}", ullCurrMatchGID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBettingID]", "{0:d}", ullBettingID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Checks the length, then delegates. The delegate always fails, so this overload never reports
	/// a size.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		
	}
}

/// <summary>
/// Season record: eight scalars, then knockout matches. iMatchCount is both a stored field and the
/// number of array entries that pack, unpack and visualize process.
/// </summary>
public class Battle3v3SeasonData : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ulong	ullSeasonGID;
	public int	iCurrPeriod;
	public uint	iLastMatchTime;
	public uint	iLastApplyTime;
	public uint	iLastRoundEndTime;
	public int	iRound;
	public int	iDailyMatchCount;
	public int	iMatchCount;
	/// <summary>
	/// Has 8 slots after construction. Only the first iMatchCount are packed, unpacked and printed,
	/// while load fills all 8.
	/// </summary>
	public Battle3v3KnockoutMatch[]	astKnockoutMatch;
	
	/// <summary>
	/// All 8 entries are created up front so that pack and load can index any slot below 8 without
	/// a null check.
	/// </summary>
	public Battle3v3SeasonData()
	{
		astKnockoutMatch = new Battle3v3KnockoutMatch[8];
		for(int i = 0; i < 8; i++)
		{
			astKnockoutMatch[i] = new Battle3v3KnockoutMatch();
		}
	}
	
	/// <summary>
	/// Same clamp as the match record: 0 or above 22 becomes 22, and below 8 is rejected.
	/// </summary>
	public static readonly uint BASEVERSION = 8;
	public static readonly uint CURRVERSION = 22;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		// The writer covers the first size bytes of the caller's array. On failure neither buffer
		// nor usedSize is reassigned.
		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Season id, period, three unsigned 32-bit values, round, daily count and match count come
		// first; unpack and load read them back in this order.
		ret = destBuf.writeUInt64(ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iCurrPeriod);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt32(iLastMatchTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt32(iLastApplyTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt32(iLastRoundEndTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iDailyMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// The count is checked only after it has been written, so a rejected count is already in
		// the writer. Example: 9 returns TDR_ERR_REFER_SURPASS_COUNT and -1 returns
		// TDR_ERR_MINUS_REFER_VALUE.
		if(0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// An array shorter than the count can only happen if the field was reassigned. It yields
		// TDR_ERR_VAR_ARRAY_CONFLICT instead of an index exception.
		if(astKnockoutMatch.Length < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first iMatchCount entries are written. With iMatchCount 3, slots 0 to 2 are
		// packed and slots 3 to 7 are left out of the buffer.
		for(int i = 0; i < iMatchCount; i++)
		{
			ret = astKnockoutMatch[i].pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize reflects the reader's position even when the read fails partway.
		usedSize = srcBuf.getUsedSize();
			
		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Mirrors pack's order; the count must be read before the matches because it decides how
		// many follow.
		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iCurrPeriod);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastMatchTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastApplyTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastRoundEndTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iDailyMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// pack's bounds are applied to the count just read, so an out-of-range count stops the
		// read before any match is touched, with iMatchCount already overwritten.
		if(0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// If the array is too short, it is replaced by exactly iMatchCount new entries. Otherwise
		// the existing entries are reused, and slots past the count keep whatever they held
		// before.
		if(astKnockoutMatch.Length < iMatchCount)
		{
			astKnockoutMatch = new Battle3v3KnockoutMatch[iMatchCount];
			for(int i = 0; i < iMatchCount; i++)
			{
				astKnockoutMatch[i] = new Battle3v3KnockoutMatch();
			}
		}
		// Reads one match record per counted slot, matching the variable-length sequence pack
		// produced.
		for(int i = 0; i < iMatchCount; i++)
		{
			ret = astKnockoutMatch[i].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize(); 
	
		return ret;
	}
	
	/// <summary>
	/// Reads the same eight leading fields, but then always reads 8 match records whatever
	/// iMatchCount holds, and never range-checks the count. Its input must therefore contain all 8
	/// records, unlike the variable-length sequence pack writes.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iCurrPeriod);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastMatchTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastApplyTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt32(ref iLastRoundEndTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iDailyMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// Guarantees 8 slots before the fixed loop; an existing array of 8 or more is reused as
		// is.
		if(astKnockoutMatch.Length < 8)
		{
			astKnockoutMatch = new Battle3v3KnockoutMatch[8];
			for(int j = 0; j < 8; j++)
			{
				astKnockoutMatch[j] = new Battle3v3KnockoutMatch();
			}
		}
		// Always 8 iterations. For example, with iMatchCount 2 the reader still consumes 8 full
		// match records.
		for(int i = 0; i < 8; i++)
		{
			ret = astKnockoutMatch[i].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;

	}


	/// <summary>
	/// Prints the scalars first, then a header carrying the index and the fields of each of the
	/// first iMatchCount matches.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}", ullSeasonGID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrPeriod]", "{0:d}", iCurrPeriod);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastMatchTime]", "{0:d}", iLastMatchTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastApplyTime]", "{0:d}", iLastApplyTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastRoundEndTime]", "{0:d}", iLastRoundEndTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRound]", "{0:d}", iRound);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyMatchCount]", "{0:d}", iDailyMatchCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchCount]", "{0:d}", iMatchCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// An out-of-range count ends the dump with an error, after the scalars have already been
		// printed.
		if(0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i = 0; i < iMatchCount; i++)
		{
			// Null slots are skipped without output, so the printed indexes can have gaps.
			if(null == astKnockoutMatch[i]) continue;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astKnockoutMatch]", i, true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			
			if(0 > indent)
			{
				// Negative indent is passed through unchanged; otherwise each match's fields print
				// one level deeper than its header.
				ret = astKnockoutMatch[i].visualize(ref destBuf, indent, separator);
			}	
			else
			{
				ret = astKnockoutMatch[i].visualize(ref destBuf, indent + 1, separator);
			}
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
		}

		return ret;
	}

	/// <summary>
	/// Checks the array length and delegates; the result is never success.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		
	}
}
}
