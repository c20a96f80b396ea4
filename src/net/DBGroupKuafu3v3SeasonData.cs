/*
 * Converts one cross-server 3v3 season record to and from TDR buffers: a fixed run of season and
 * group scalars, then a counted list of normal-stage matches (at most 300) and a counted list of
 * knockout matches (at most 8), each match handled by its own DBGroupKuafu3v3MatchData methods.
 * pack and unpack write and read the same field order and move only as many matches as the counts
 * say. load reads the same scalars after calling disableEndian, but always reads all 300 and 8
 * match slots whatever the counts hold. The byte-array overloads wrap the buffer and forward to
 * the buffer overloads, and visualize prints the same fields as indented text.
 */
namespace net
{
/// <summary>
/// The match arrays are public and are replaced or grown by unpack and load, so their length can
/// differ from the 300 and 8 set up here; every method re-checks lengths or counts before indexing.
/// </summary>
public class DBGroupKuafu3v3SeasonData : IPackable , IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// Fills every slot of both arrays up front, so pack and load can index any slot up to the
	/// fixed capacities without a null check.
	/// </summary>
	public DBGroupKuafu3v3SeasonData()
	{
		astNormalMatch = new DBGroupKuafu3v3MatchData[300];
		for ( int i=0; i<300; ++i)
		{
			astNormalMatch[i] = new DBGroupKuafu3v3MatchData();
		}
		astKnockoutMatch = new DBGroupKuafu3v3MatchData[8];
		for ( int i=0; i<8; ++i)
		{
			astKnockoutMatch[i] = new DBGroupKuafu3v3MatchData();
		}
	}

	/// <summary>
	/// cutVer values are clamped against these two constants: 0 or anything above 21 is treated as
	/// 21.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 21;

	/// <summary>
	/// Returns success and leaves every field as it is; it sets nothing to defaults.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	  	return ret;
	}

	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
	/// assigned only when packing succeeds; after an error the caller's usedSize keeps its old
	/// value.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	TdrError.ErrorType ret = pack(ref destBuf,cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
	  	}

	  	return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Worked example: cutVer 0 or 30 becomes 21, and cutVer 10 stays 10; the resulting value
		// is passed unchanged to every match entry.
		if (0 == cutVer || CURRVERSION < cutVer){ cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Scalars are written in declaration order, and unpack and load read them back in exactly
		// this order, so any new field must be added at the same position in all three methods.
		ret = destBuf.writeUInt64(ullSeasonGID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeUInt64(ullGroupID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt32(iGenGroupTime);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt32(iGroupLevel);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt16(iCurrPeriod);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt16(iCurrStatus);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt16(iCurrNormalRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = destBuf.writeInt16(iCurrKnockoutRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// The count is written ahead of the entries it describes, and only the first
		// iNormalMatchCount entries are packed. With a count of 12, astNormalMatch[0] to [11] are
		// written and the other slots are ignored.
		ret = destBuf.writeInt32(iNormalMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// A negative count, a count above 300, or a count larger than the current array all stop
		// packing with an error. The array can be shorter than the count only if a caller has
		// replaced it with a smaller array.
		if (iNormalMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (300 < iNormalMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astNormalMatch.Length < iNormalMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for ( int i = 0; i < iNormalMatchCount; ++i)
		{
			ret = astNormalMatch[i].pack( ref destBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
	  			return ret;
			}
		}
		// Knockout matches follow the same count-then-entries layout as the normal matches, with a
		// cap of 8.
		ret = destBuf.writeInt32(iKnockoutMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		if (iKnockoutMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < iKnockoutMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astKnockoutMatch.Length < iKnockoutMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for ( int i = 0; i < iKnockoutMatchCount; ++i)
		{
			ret = astKnockoutMatch[i].pack( ref destBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
	  			return ret;
			}
		}
	  	return ret;
	}

	/// <summary>
	/// usedSize is set even when unpacking fails. It then holds how far reading got, which differs
	/// from pack, where usedSize is set only on success.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

	  	return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Same cutVer clamping as pack, so a record packed and unpacked with the same cutVer sees
		// the same layout.
		if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readUInt64(ref ullGroupID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt32(ref iGenGroupTime);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt32(ref iGroupLevel);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrPeriod);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrStatus);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrNormalRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrKnockoutRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// The stored count is range-checked the same way as in pack before any entries are read.
		ret = srcBuf.readInt32(ref iNormalMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		if (iNormalMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (300 < iNormalMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is replaced only when it is too short for the count. A longer array is kept,
		// so with the default length of 300 and a count of 5, slots 0 to 4 are overwritten and
		// slots 5 to 299 keep their earlier contents.
		if (astNormalMatch.Length < iNormalMatchCount)
		{
			astNormalMatch = new DBGroupKuafu3v3MatchData[iNormalMatchCount];
			for ( int i=0; i<iNormalMatchCount; ++i)
			{
				astNormalMatch[i] = new DBGroupKuafu3v3MatchData();
			}
		}
		for ( int i = 0; i < iNormalMatchCount; ++i)
		{
			ret = astNormalMatch[i].unpack( ref srcBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		ret = srcBuf.readInt32(ref iKnockoutMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		if (iKnockoutMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < iKnockoutMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Same grow-only rule as the normal matches, bounded by 8.
		if (astKnockoutMatch.Length < iKnockoutMatchCount)
		{
			astKnockoutMatch = new DBGroupKuafu3v3MatchData[iKnockoutMatchCount];
			for ( int i=0; i<iKnockoutMatchCount; ++i)
			{
				astKnockoutMatch[i] = new DBGroupKuafu3v3MatchData();
			}
		}
		for ( int i = 0; i < iKnockoutMatchCount; ++i)
		{
			ret = astKnockoutMatch[i].unpack( ref srcBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	  	return ret;
	}

	/// <summary>
	/// Like unpack, this sets usedSize from the read buffer whether or not loading succeeded.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType ret = load(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

	  	return ret;
	}

	/// <summary>
	/// Reads the fixed-capacity layout rather than the counted one. The counts are read but neither
	/// checked nor used to limit the loops, so every one of the 300 normal and 8 knockout slots is
	/// read from the buffer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called on the buffer before any field is read, so the whole record is
		// read under that setting.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer){ cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readUInt64(ref ullGroupID);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt32(ref iGenGroupTime);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt32(ref iGroupLevel);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrPeriod);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrStatus);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrNormalRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt16(ref iCurrKnockoutRound);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = srcBuf.readInt32(ref iNormalMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// The array is widened to 300 whenever it is shorter, so the loop below can index every
		// slot. An array that is already longer keeps its extra slots untouched.
		if (astNormalMatch.Length < 300)
		{
			astNormalMatch = new DBGroupKuafu3v3MatchData[300];
			for ( int i=0; i<300; ++i)
			{
				astNormalMatch[i] = new DBGroupKuafu3v3MatchData();
			}
		}
		// Even if iNormalMatchCount is 5, this loop still reads 300 entries, because the loaded
		// layout stores every slot.
		for ( int i = 0; i < 300; ++i)
		{
			ret = astNormalMatch[i].load( ref srcBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		ret = srcBuf.readInt32(ref iKnockoutMatchCount);
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// Knockout slots are handled the same way: the array is widened to at least 8 and all 8
		// entries are read.
		if (astKnockoutMatch.Length < 8)
		{
			astKnockoutMatch = new DBGroupKuafu3v3MatchData[8];
			for ( int i=0; i<8; ++i)
			{
				astKnockoutMatch[i] = new DBGroupKuafu3v3MatchData();
			}
		}
		for ( int i = 0; i < 8; ++i)
		{
			ret = astKnockoutMatch[i].load( ref srcBuf, (uint)cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	  	return ret;
	}

	/// <summary>
	/// A fresh text buffer is used on each call, and its contents are handed back even when an
	/// error occurs partway, so the string may be partial.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize( ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
	  	return ret;
	}

	/// <summary>
	/// Each scalar is printed as its bracketed name and a decimal value. The first failing print
	/// ends the output.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}", ullSeasonGID); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullGroupID]", "{0:d}", ullGroupID); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iGenGroupTime]", "{0:d}", iGenGroupTime); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iGroupLevel]", "{0:d}", iGroupLevel); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCurrPeriod]", "{0:d}", iCurrPeriod); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCurrStatus]", "{0:d}", iCurrStatus); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCurrNormalRound]", "{0:d}", iCurrNormalRound); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCurrKnockoutRound]", "{0:d}", iCurrKnockoutRound); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iNormalMatchCount]", "{0:d}", iNormalMatchCount); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// The count is range-checked only after it has been printed, so an out-of-range count
		// still appears in the text before the error is returned. Unlike pack, the array length is
		// not compared with the count here.
		if (iNormalMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (300 < iNormalMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for ( int i = 0; i < iNormalMatchCount; ++i)
		{
			// Null slots are skipped without any output, so printed indices can have gaps.
			if (null != astNormalMatch[i])
			{
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astNormalMatch]", i, true); 
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed through unchanged; otherwise the entry is printed
				// one level deeper than its index header.
				if (0 > indent)
				{
					ret = astNormalMatch[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					ret = astNormalMatch[i].visualize( ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iKnockoutMatchCount]", "{0:d}", iKnockoutMatchCount); 
		if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	  		return ret;
		}
		// Same print-then-check order and null skipping as the normal matches, with a cap of 8.
		if (iKnockoutMatchCount < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < iKnockoutMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for ( int i = 0; i < iKnockoutMatchCount; ++i)
		{
			if (null != astKnockoutMatch[i])
			{
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astKnockoutMatch]", i, true); 
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = astKnockoutMatch[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					ret = astKnockoutMatch[i].visualize( ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	  	return ret;
	}

	/// <summary>
	/// Wraps the byte array and forwards to the buffer overload, which always reports
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

	  return ret;
	}

	/// <summary>
	/// sizeInfo is never written, so the caller's value stays as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
 		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public ulong ullSeasonGID;	/* 赛季ID */
	public ulong ullGroupID;	/* 分组ID */
	public int iGenGroupTime;	/* 生成分组的时间 */
	public int iGroupLevel;	/* 分组等级 */
	public short iCurrPeriod;	/* 当前赛季周期 */
	public short iCurrStatus;	/* 当前赛季状态 */
	public short iCurrNormalRound;	/* 当前常规赛轮次 */
	public short iCurrKnockoutRound;	/* 当前淘汰赛轮次 */
	/// <summary>
	/// This count controls pack, unpack and visualize, and must stay between 0 and 300. load reads
	/// it but does not use it.
	/// </summary>
	public int iNormalMatchCount;	/* 常规赛阶段对局个数 */
	public DBGroupKuafu3v3MatchData[] astNormalMatch;	/* 常规赛阶段所有对局信息 */
	/// <summary>
	/// This count controls pack, unpack and visualize, and must stay between 0 and 8. load reads it
	/// but does not use it.
	/// </summary>
	public int iKnockoutMatchCount;	/* 淘汰赛阶段对局个数 */
	public DBGroupKuafu3v3MatchData[] astKnockoutMatch;	/* 淘汰赛阶段所有对局信息 */
}
}
