/*
 * Describes one ranking record. It has a fixed header (rank type, a country byte, a 64-bit id,
 * rank and time), then a count bCnt, then up to 10 RankValueDB entries. pack and unpack handle the
 * header fields in the same order and then the first bCnt entries, each entry carrying its own tag
 * and body. load reads the same header but then always reads 10 entries in fixed-width form.
 * visualize prints the header and the first bCnt entries, each one level deeper. pack and unpack
 * must keep the same field order for one to read what the other wrote.
 */
namespace net {
public class tbRankData:IPackable,IUnpackable,tsf4g_csharp_interface {
	public uint dwRankType;
	public byte bCountryID;
	public ulong ullGID;
	public uint dwRank;
	public uint dwTime;
	public byte bCnt;
	public RankValueDB[] astRankValueList;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 4;
	
	/// <summary>
	/// All 10 slots are filled so pack, load and visualize can index them without null checks.
	/// </summary>
	public tbRankData()
	{
		astRankValueList = new RankValueDB[10];
		for(int i = 0; i < 10; ++i)
		{
			astRankValueList[i] = new RankValueDB();
		}
	}
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// A null, empty or too-short buffer is rejected. buffer and usedSize change only on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutver)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// The header takes 22 bytes: 4 + 1 + 8 + 4 + 4 + 1. Example: bCnt 2 with two entries of
		// tag 2, each 1 tag byte plus 1 value byte, packs to 22 + 1 + 2 + 2 = 27 bytes.
		iRet = destBuf.writeUInt32(dwRankType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		iRet = destBuf.writeUInt8(bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		iRet = destBuf.writeUInt64(ullGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		iRet = destBuf.writeUInt32(dwRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		iRet = destBuf.writeUInt32(dwTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		iRet = destBuf.writeUInt8(bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		// These checks run after bCnt is already written, so a count above 10, or above the array
		// length, fails with the header bytes already in the buffer. The byte[] overload then
		// leaves usedSize unchanged.
		if (10 < bCnt)
		{return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
		if(astRankValueList.Length < bCnt)
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		// Only the first bCnt entries are written; later slots are ignored.
		for (int i = 0; i < bCnt; i++)
		{
			iRet = astRankValueList[i].pack(ref destBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize ,uint cutver)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutver);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutver)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = srcBuf.readUInt32(ref dwRankType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref ullGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Counts above 10 are rejected before any entry is read.
		if (10 < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// A shorter array, such as one a caller assigned, is replaced by exactly bCnt fresh
		// entries. A longer array is reused, and slots past bCnt keep their earlier contents.
		if (astRankValueList.Length < bCnt)
		{
			astRankValueList = new RankValueDB[bCnt];
			for(int i = 0; i < bCnt; ++i)
			{
				astRankValueList[i] = new RankValueDB();
			}
		}
		for (int i = 0; i < bCnt; i++)
		{
			iRet = astRankValueList[i].unpack(ref srcBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}
		
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize ,uint cutver)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);		
		TdrError.ErrorType iRet = load(ref srcBuf, cutver);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
	{
		// After disableEndian, the header is read in the same order as unpack, but here bCnt does
		// not limit how many entries follow.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = srcBuf.readUInt32(ref dwRankType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref ullGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The array is grown to 10 if needed because all 10 entries are read below, whatever bCnt
		// says. For example, bCnt 2 still consumes ten encoded entries.
		if (astRankValueList.Length < 10)
		{
			astRankValueList = new RankValueDB[10];
			for(int i = 0; i < 10; ++i)
			{
				astRankValueList[i] = new RankValueDB();
			}
		}
		for (int i = 0; i < 10; i++)
		{
			iRet = astRankValueList[i].load(ref srcBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", dwRankType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}" ,bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGID]", "{0:d}", ullGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRank]", "{0:d}", dwRank);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}" ,bCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The count check comes after the header has been printed, so a count above 10 leaves
		// partial output in destBuf.
		if (10 < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0; i < bCnt; i++)
		{
			// Null slots are skipped without output. Each printed entry gets an indexed header
			// line, then its own fields one level deeper unless indent is negative.
			if(astRankValueList[i]!= null){
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankValueList]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if( 0 > indent)
				{
					iRet = astRankValueList[i].visualize(ref destBuf, indent, separator);
				}else{
					iRet = astRankValueList[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		}
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);		
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
