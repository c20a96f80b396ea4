/*
 * Serializes two role records to and from byte buffers: RoleExpWishData holds three counters, and
 * NormalData holds a single byte followed by four nested records. Each class offers pack to write,
 * unpack and load to read, visualize to render text, and getSizeInfo. Each has byte-array
 * overloads that wrap the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegate to a
 * buffer-based overload. Every pack, unpack and load clamps the requested cut version into its own
 * range, and NormalData handles each nested record only when that version reaches the record's
 * VERSION_ constant, passing the same cutVer down. Readers must consume fields in exactly the
 * order writers emit them, and each chain stops at the first non-success code.
 */
namespace net
{
/// <summary>
/// A fixed eight-byte record at every accepted version: two 16-bit fields, then one 32-bit field,
/// in declaration order.
/// </summary>
public class RoleExpWishData: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public short nMaxCfgRoleLevel; //角色配置表最高等级
	public short nDailyWishCount; //每天可以许愿的次数
	public int iTotalWishCount; //总消耗的钻石次数
	public RoleExpWishData ()
	{
	}

	/// <summary>
	/// Both version bounds are 1, so after clamping in pack, unpack and load every cut version
	/// becomes 1; for example, a parent passing 28 is treated as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns success without touching any field, so when NormalData calls it instead of reading,
	/// the counters keep whatever values the object already held.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
	/// and usedSize are assigned only on success, so on failure the caller's values stay as they
	/// were.
	/// </summary>
	public TdrError.ErrorType pack( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// The write buffer is built over the caller's array and size, and on success the array is
		// taken back from getBeginPtr, which is why buffer is passed by ref.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(/*in,out*/ref TdrWriteBuf destBuf, /*in*/uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cut version of 0 or one above CURRVERSION means the newest layout; for example, 5
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// This order defines the wire layout: bytes 0-1, then 2-3, then 4-7. unpack and load must
		// read the fields in the same order.
		iRet = destBuf.writeInt16(nMaxCfgRoleLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt16(nDailyWishCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iTotalWishCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is assigned even when unpack fails, so it then reports how far reading got
		// before the error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Mirrors pack field for field; a failing read returns at once, so earlier fields are already
	/// overwritten and later ones keep their old values.
	/// </summary>
	public TdrError.ErrorType unpack(/*in,out*/ref TdrReadBuf srcBuf, /*in*/uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt16( ref nMaxCfgRoleLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt16( ref nDailyWishCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iTotalWishCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(/*in,out*/ref TdrReadBuf srcBuf, /*in*/uint cutVer)
	{
		// Called on the source buffer before any read; apart from this, load follows the same
		// steps as unpack.
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt16( ref nMaxCfgRoleLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt16( ref nDailyWishCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iTotalWishCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType visualize(/*in,out*/ref string buffer, /*in*/int indent, /*in*/char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		// The text is copied out even when a field fails to print, so buffer may hold partial
		// output.
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(/*in,out*/ref TdrVisualBuf destBuf, /*in*/int indent, /*in*/char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
	    // Each counter is printed at the same indent with the integer format {0:d}; the first
	    // failing print ends the method.
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMaxCfgRoleLevel]", "{0:d}", nMaxCfgRoleLevel);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
	        return iRet;
	    }
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDailyWishCount]", "{0:d}", nDailyWishCount);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
	        return iRet;
	    }
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalWishCount]", "{0:d}", iTotalWishCount );
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
	        return iRet;
	    }
	    return iRet;
	}

	public TdrError.ErrorType getSizeInfo( /*in */byte[] buffer, /*in */int size, /*out*/ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);				
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo( /*in*/ TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
	{		
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, so the byte-array
		// overload above yields the same code whenever the buffer passes its checks.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// The layout grows with the cut version: one byte is always present, then each nested record is
/// included only when cutVer is at or above its VERSION_ constant.
/// </summary>
public class NormalData: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bReserve; //角色普通数据都保存这里
	public RoleSgzData stSgzData; //三国杀玩法相关数据
	public RoleTreasureMapData stTreasureMapData; //寻宝玩法数据
	public SgzShopLimitItemRecord stSgzShopLimitItemRecord; //限时道具记录
	public RoleExpWishData stExpWishData; //经验许愿数据
	/// <summary>
	/// Allocates every nested record up front, so pack, unpack, load and visualize can call into
	/// them without null checks.
	/// </summary>
	public NormalData ()
	{
		stSgzData = new RoleSgzData(  );
		stTreasureMapData = new RoleTreasureMapData(  );
		stSgzShopLimitItemRecord = new SgzShopLimitItemRecord(  );
		stExpWishData = new RoleExpWishData(  );
	}

	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Version table: below 27 only bReserve is written. At 27, stTreasureMapData follows it. At
	/// 28, all four nested records follow, in the order stSgzData, stTreasureMapData,
	/// stSgzShopLimitItemRecord, stExpWishData.
	/// </summary>
	public static readonly uint CURRVERSION = 28;
	public static readonly uint VERSION_stSgzData = 28;
	public static readonly uint VERSION_stTreasureMapData = 27;
	public static readonly uint VERSION_stSgzShopLimitItemRecord = 28;
	public static readonly uint VERSION_stExpWishData = 28;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(/*in,out*/ref TdrWriteBuf destBuf, /*in*/uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// The clamped value is forwarded to each nested pack, and children apply their own
		// clamping; stExpWishData, for example, receives 28 and narrows it to 1.
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// bReserve is written at every accepted version, so it always occupies the first byte.
		iRet = destBuf.writeUInt8(bReserve );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Example: cutVer 27 skips this block, so the stream is bReserve followed by
		// stTreasureMapData. With 28, stExpWishData adds its eight bytes at the end.
		if (cutVer >= VERSION_stSgzData)
		{
			iRet = stSgzData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stTreasureMapData)
		{
			iRet = stTreasureMapData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stSgzShopLimitItemRecord)
		{
			iRet = stSgzShopLimitItemRecord.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stExpWishData)
		{
			iRet = stExpWishData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	public TdrError.ErrorType unpack( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set whether or not unpacking succeeded, reporting the bytes consumed up to
		// the result.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Must check the same version thresholds in the same order as pack, or later records would be
	/// read from the wrong offsets.
	/// </summary>
	public TdrError.ErrorType unpack(/*in,out*/ref TdrReadBuf srcBuf, /*in*/uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8( ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// When the cut version predates a record, nothing is read for it and construct is called
		// instead. For stExpWishData that construct changes nothing, so values from an earlier
		// read remain.
		if (cutVer >= VERSION_stSgzData)
		{
			iRet = stSgzData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stSgzData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stTreasureMapData)
		{
			iRet = stTreasureMapData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stTreasureMapData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stSgzShopLimitItemRecord)
		{
			iRet = stSgzShopLimitItemRecord.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stSgzShopLimitItemRecord.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stExpWishData)
		{
			iRet = stExpWishData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stExpWishData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	public TdrError.ErrorType load( /*in,out*/ref byte[] buffer, /*in*/int size, /*out*/ref int usedSize, /*in*/uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(/*in,out*/ref TdrReadBuf srcBuf, /*in*/uint cutVer)
	{
		// Called once here before bReserve is read; stExpWishData.load calls it again on the same
		// buffer before reading its own fields.
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8( ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Uses the same thresholds and fallbacks to construct as unpack; only the nested call is
		// load rather than unpack.
		if (cutVer >= VERSION_stSgzData)
		{
			iRet = stSgzData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stSgzData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stTreasureMapData)
		{
			iRet = stTreasureMapData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stTreasureMapData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stSgzShopLimitItemRecord)
		{
			iRet = stSgzShopLimitItemRecord.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stSgzShopLimitItemRecord.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		if (cutVer >= VERSION_stExpWishData)
		{
			iRet = stExpWishData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stExpWishData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	public TdrError.ErrorType visualize(/*in,out*/ref string buffer, /*in*/int indent, /*in*/char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(/*in,out*/ref TdrVisualBuf destBuf, /*in*/int indent, /*in*/char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve );
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
	        return iRet;
	    }
		// Unlike pack, visualize ignores the version constants and always prints all four nested
		// records. Each gets a header line at the current indent, followed by its own fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzData]", true );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed through unchanged rather than incremented. Example: indent 0
		// prints this header at 0 and stSgzData's fields at 1, while indent -1 prints both at -1.
		if (0 > indent)
		{
			iRet = stSgzData.visualize(ref destBuf, indent, separator );
		}
		else
		{
			iRet = stSgzData.visualize(ref destBuf, indent + 1, separator );
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTreasureMapData]", true );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > indent)
		{
			iRet = stTreasureMapData.visualize(ref destBuf, indent, separator );
		}
		else
		{
			iRet = stTreasureMapData.visualize(ref destBuf, indent + 1, separator );
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzShopLimitItemRecord]", true );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > indent)
		{
			iRet = stSgzShopLimitItemRecord.visualize(ref destBuf, indent, separator );
		}
		else
		{
			iRet = stSgzShopLimitItemRecord.visualize(ref destBuf, indent + 1, separator );
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExpWishData]", true );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > indent)
		{
			iRet = stExpWishData.visualize(ref destBuf, indent, separator );
		}
		else
		{
			iRet = stExpWishData.visualize(ref destBuf, indent + 1, separator );
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo( /*in */byte[] buffer, /*in */int size, /*out*/ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);				
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	/// <summary>
	/// Same fixed result as RoleExpWishData.getSizeInfo: the error code is returned and sizeInfo is
	/// left as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( /*in*/ TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
	{		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}

}
