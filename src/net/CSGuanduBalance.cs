/*
 * Serializes three message structures to and from byte buffers, and renders them as indented text
 * for inspection. Each class exposes the same method set. The pack, unpack and load methods taking
 * a raw byte[] check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the
 * overload of the same name that takes that buffer. The buffer-level overloads read or write
 * fields in declaration order and return the first non-success error code. CSNotifyGuandubalance
 * nests an award structure and two CSGuanduBalanceRankInfo instances and passes the same buffer
 * and cutver down to each, so the nested encodings sit back to back in one stream.
 */
using System;
using System.Security.Cryptography;

using tdr_date = System.UInt32;
using tdr_time = System.UInt32;
using tdr_ip = System.UInt32;
using tdr_longlong = System.Int64;
using tdr_ulonglong = System.UInt64;
#pragma warning disable 650

namespace net
{
/// <summary>
/// Holds a one-byte bWin, a signed 16-bit count, and up to 15 rank units, of which only the first
/// nTeamMemCount are encoded by pack and unpack.
/// </summary>
public class CSGuanduBalanceRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bWin;
	/// <summary>
	/// Number of leading astRankInfo entries that pack, unpack and visualize use; those methods
	/// reject values below 0 or above 15.
	/// </summary>
	public Int16 nTeamMemCount;
	public CSGuanduBalanceRankUnit[] astRankInfo;
	public CSGuanduBalanceRankInfo()
	{
		// Pre-filling all 15 slots means pack, load and visualize can index any entry up to the
		// limit without hitting null on a freshly constructed object.
		astRankInfo=new CSGuanduBalanceRankUnit[15];
		for(int i=0; i<15; ++i) 
		{
			astRankInfo[i] = new CSGuanduBalanceRankUnit();
		}
	}

	/// <summary>
	/// Both versions are 1, so after the clamp in pack, unpack and load every accepted cutver ends
	/// up as 1 and the BASEVERSION check cannot reject it.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref byte[] destbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		// A null or empty array, or a bufsize larger than the array, is refused before any buffer
		// object is built.
		if(null == destbuf || 0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref destbuf, bufsize);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// Only on success are destbuf and usedsize updated; on any error both keep the values
			// the caller passed in.
			destbuf = destBuf.getBeginPtr();
			usedsize = destBuf.getUsedSize();
		}
		return ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutver of 0 means "use the current version", and anything newer than this class knows
		// is cut down to it; for example 0 becomes 1 and 5 becomes 1.
		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Wire order is bWin (1 byte), nTeamMemCount (2 bytes), then nTeamMemCount rank units;
		// unpack reads in the same order, so the two must change together.
		ret = destBuf.writeUInt8(bWin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt16(nTeamMemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The range checks come after the count is written, so an out-of-range count still leaves
		// the three header bytes in the write buffer when the error is returned.
		if (0 > nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (15 < nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Guards against astRankInfo having been replaced by a shorter array; for example a count
		// of 5 with a 3-element array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past
		// the end.
		if (astRankInfo.Length < nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for(int i = 0; i < nTeamMemCount; ++i)
		{
			// Each unit appends its own encoding at the buffer's current position, so units follow
			// each other with no separators or per-unit lengths.
			ret = astRankInfo[i].pack(ref destBuf, cutver);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;

	}
	public TdrError.ErrorType unpack(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutver);
		// usedsize is assigned even when unpacking fails, so it then reports how far reading got
		// before the error.
		usedsize = srcBuf.getUsedSize();

		return ret;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt8(ref bWin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt16(ref nTeamMemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if (0 > nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (15 < nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is replaced only when it is too short for the incoming count; with the default
		// 15-slot array and a count of 4, the array is kept and entries 4 to 14 keep whatever
		// values they held before.
		if (astRankInfo.Length < nTeamMemCount)
		{
			// A replacement array is sized exactly to the count, so a later pack with a larger
			// count on this object will hit the TDR_ERR_VAR_ARRAY_CONFLICT check.
			astRankInfo=new CSGuanduBalanceRankUnit[(int)nTeamMemCount];
			for(int i=0; i<(int)nTeamMemCount; ++i) 
			{
				astRankInfo[i] = new CSGuanduBalanceRankUnit();
			}
		}
		for(int i = 0; i < nTeamMemCount; ++i)
		{
			ret = astRankInfo[i].unpack(ref srcBuf, cutver);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;

	}
	public TdrError.ErrorType load(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);
		
		TdrError.ErrorType ret = load(ref srcBuf, cutver);
		usedsize = srcBuf.getUsedSize();
		
		return ret;
	}   
	/// <summary>
	/// Differs from unpack in calling disableEndian on the buffer before reading, in skipping the
	/// count range checks, and in always reading 15 rank units whatever nTeamMemCount holds.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt8(ref bWin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt16(ref nTeamMemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Restores a full 15-slot array if an earlier unpack shrank it, because the loop below
		// indexes all 15 entries.
		if (astRankInfo.Length < 15)
		{
			astRankInfo=new CSGuanduBalanceRankUnit[15];
			for(int i=0; i<15; ++i) 
			{
				astRankInfo[i] = new CSGuanduBalanceRankUnit();
			}
		}
		for(int i = 0; i < 15; ++i)
		{
			// Every slot is read, so the input must hold 15 unit encodings after the 3-byte
			// header; the first failing unit stops the loop and its error is returned.
			ret = astRankInfo[i].load(ref srcBuf, cutver);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}
	/// <summary>
	/// Builds a fresh TdrVisualBuf, renders into it, and hands back its text even when rendering
	/// stopped with an error, so a partial dump can still be returned.
	/// </summary>
	public TdrError.ErrorType visualize(ref string destbuf, int indent, char sep)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent, sep);
		destbuf = destBuf.getVisualBuf();

		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char sep)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[bWin]", "{0:d}", bWin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[nTeamMemCount]", "{0:d}", nTeamMemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Unlike pack, visualize has no check against astRankInfo.Length, so the count is only
		// limited to 0 through 15 here.
		if (0 > nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (15 < nTeamMemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i=0; i<nTeamMemCount; ++i)
		{
			// Null entries are skipped, without printing a header line for them.
			if (null == astRankInfo[i])
			{
				continue;
			}
			// Prints a header line for element i before the element's own fields are rendered
			// beneath it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[astRankInfo]", i, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative indent is passed down unchanged, while a non-negative one grows by 1 per
			// nesting level; for example indent 0 renders the units at 1.
			if (0 > indent)
			{
				ret = astRankInfo[i].visualize(ref destBuf, indent, sep);
			}
			else
			{
				ret = astRankInfo[i].visualize(ref destBuf, indent + 1, sep);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] destbuf, int bufsize, ref UInt32 sizeInfo)
	{
		// Does not test destbuf for null before reading its length, unlike the pack, unpack and
		// load wrappers.
		if(0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref destbuf, bufsize);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so callers
		// cannot take a size prefix from this type.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
};
/// <summary>
/// Combines two 32-bit values, one CSGuanduAwardInfo, and two CSGuanduBalanceRankInfo blocks
/// (stCaoRank then stYuanRank) into one message encoding.
/// </summary>
public class CSNotifyGuandubalance : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public Int32 iBattleJunGong;
	public Int32 iWeekRongYu;
	public CSGuanduAwardInfo stAwardInfo;
	public CSGuanduBalanceRankInfo stCaoRank;
	public CSGuanduBalanceRankInfo stYuanRank;
	/// <summary>
	/// All three nested members are created here, because pack, unpack, load and visualize call
	/// them without null checks.
	/// </summary>
	public CSNotifyGuandubalance()
	{
		stAwardInfo = new CSGuanduAwardInfo();
		stCaoRank = new CSGuanduBalanceRankInfo();
		stYuanRank = new CSGuanduBalanceRankInfo();
	}

	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref byte[] destbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == destbuf || 0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref destbuf, bufsize);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			destbuf = destBuf.getBeginPtr();
			usedsize = destBuf.getUsedSize();
		}
		return ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Field order on the wire is iBattleJunGong, iWeekRongYu, stAwardInfo, stCaoRank,
		// stYuanRank; reordering these calls changes the encoding for every reader.
		ret = destBuf.writeInt32(iBattleJunGong);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt32(iWeekRongYu);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Nested structures write through the same destBuf and receive the already-clamped cutver,
		// so their bytes follow directly after the two integers.
		ret = stAwardInfo.pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Each rank block contributes 3 header bytes plus its nTeamMemCount units; for example
		// counts of 2 and 0 give two blocks whose sizes differ by two unit encodings.
		ret = stCaoRank.pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stYuanRank.pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;

	}
	public TdrError.ErrorType unpack(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutver);
		usedsize = srcBuf.getUsedSize();

		return ret;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iBattleJunGong);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iWeekRongYu);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Nested unpack calls read from the same cursor in pack order; an error in stAwardInfo
		// stops the method before either rank block is touched.
		ret = stAwardInfo.unpack(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stCaoRank.unpack(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stYuanRank.unpack(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;

	}
	public TdrError.ErrorType load(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);
		
		TdrError.ErrorType ret = load(ref srcBuf, cutver);
		usedsize = srcBuf.getUsedSize();
		
		return ret;
	}   
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		// disableEndian is called on the shared buffer here and again inside each nested load,
		// before that load reads its own fields.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iBattleJunGong);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iWeekRongYu);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stAwardInfo.load(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Through CSGuanduBalanceRankInfo.load, each rank block consumes 3 header bytes plus 15
		// units, whatever its count field says.
		ret = stCaoRank.load(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stYuanRank.load(ref srcBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref string destbuf, int indent, char sep)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent, sep);
		destbuf = destBuf.getVisualBuf();

		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char sep)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[iBattleJunGong]", "{0:d}", iBattleJunGong);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[iWeekRongYu]", "{0:d}", iWeekRongYu);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Each nested structure gets a header line at the current indent, and its fields are then
		// rendered one level deeper unless indent is negative.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[stAwardInfo]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if (0 > indent)
		{
			ret = stAwardInfo.visualize(ref destBuf, indent, sep);
		}
		else
		{
			ret = stAwardInfo.visualize(ref destBuf, indent + 1, sep);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[stCaoRank]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if (0 > indent)
		{
			ret = stCaoRank.visualize(ref destBuf, indent, sep);
		}
		else
		{
			ret = stCaoRank.visualize(ref destBuf, indent + 1, sep);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[stYuanRank]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if (0 > indent)
		{
			ret = stYuanRank.visualize(ref destBuf, indent, sep);
		}
		else
		{
			ret = stYuanRank.visualize(ref destBuf, indent + 1, sep);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] destbuf, int bufsize, ref UInt32 sizeInfo)
	{
		if(0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref destbuf, bufsize);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
};
/// <summary>
/// Holds two 64-bit HP values and a 32-bit percentage with no nested members, so pack writes
/// exactly 8 + 8 + 4 = 20 bytes for any field values.
/// </summary>
public class CSGuanduBattleFieldCarriage : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public Int64 llCurHP;
	public Int64 llMaxHP;
	public Int32 iBloodPercent;
	/// <summary>
	/// No setup is needed because every field is a value type that starts at zero.
	/// </summary>
	public CSGuanduBattleFieldCarriage()
	{
	}

	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref byte[] destbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == destbuf || 0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref destbuf, bufsize);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			destbuf = destBuf.getBeginPtr();
			usedsize = destBuf.getUsedSize();
		}
		return ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are written in the order llCurHP, llMaxHP, iBloodPercent, and unpack and load
		// read them back in that same order.
		ret = destBuf.writeInt64(llCurHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt64(llMaxHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt32(iBloodPercent);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;

	}
	public TdrError.ErrorType unpack(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutver);
		usedsize = srcBuf.getUsedSize();

		return ret;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// No relationship between llCurHP, llMaxHP and iBloodPercent is checked; each value is
		// read as it stands.
		ret = srcBuf.readInt64(ref llCurHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt64(ref llMaxHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iBloodPercent);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;

	}
	public TdrError.ErrorType load(ref byte[] srcbuf, int bufsize, ref int usedsize, UInt32 cutver)
	{
		if(null == srcbuf || 0 == srcbuf.GetLength(0) || bufsize > srcbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref srcbuf, bufsize);
		
		TdrError.ErrorType ret = load(ref srcBuf, cutver);
		usedsize = srcBuf.getUsedSize();
		
		return ret;
	}   
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutver)
	{
		// Apart from the disableEndian call before reading, this reads the same three fields in
		// the same order as unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt64(ref llCurHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt64(ref llMaxHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iBloodPercent);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref string destbuf, int indent, char sep)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent, sep);
		destbuf = destBuf.getVisualBuf();

		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char sep)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field prints on its own line at the given indent, using the "{0:d}" decimal format
		// for all three.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[llCurHP]", "{0:d}", llCurHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[llMaxHP]", "{0:d}", llMaxHP);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, sep, "[iBloodPercent]", "{0:d}", iBloodPercent);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] destbuf, int bufsize, ref UInt32 sizeInfo)
	{
		// Like the other getSizeInfo wrappers, this checks only the length and bufsize, not null,
		// before building a read buffer that the delegated overload ignores.
		if(0 == destbuf.GetLength(0) || bufsize > destbuf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref destbuf, bufsize);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}
	/// <summary>
	/// Returns the not-set error in every case, matching the other two types in this file.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
};
#pragma warning restore 
}
