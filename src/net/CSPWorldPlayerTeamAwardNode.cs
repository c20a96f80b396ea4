/*
 * Serializes a record of silver, bound silver, experience and a list of up to 10 PWorldItemInfo
 * entries to and from the TDR binary format, and renders it as text. pack and unpack write and
 * read iItemCnt followed by only that many items, each through the item's own pack or unpack. load
 * instead reads a fixed block of all 10 items, whatever the count says. The array the constructor
 * allocates is reused across calls, and unpack and load grow it when it is too short.
 */
namespace net
{
public class MACROS_PWORLD_CS_PROTO
{
    public const int MAX_PWORLD_PLAYER_VIP_AWARD_NUM = 3;
    public const int MAX_AUTO_CHALLENGE_CLIMB_TOWER_ITEM_NUM = 32;
}

public class CSPWorldPlayerTeamAwardNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSPWorldPlayerTeamAwardNode()
	{

        // Ten entries are created up front so that pack, load and visualize can index any slot
        // from 0 to 9 without a null check.
        astItemInfo = new PWorldItemInfo[10];
        for (int i = 0; i < 10; ++i)
        {
            astItemInfo[i] = new PWorldItemInfo();
        }
	}

	static public readonly uint BASEVERSION = 1;
	static public readonly uint CURRVERSION = 1;
	public int iSilver;
	public int iBindSilver;
	public long llExp;
	/// <summary>
	/// The number of entries in astItemInfo that are in use; pack, unpack and visualize accept only
	/// 0 to 10.
	/// </summary>
	public int iItemCnt;
          public PWorldItemInfo[] astItemInfo;

	#region tsf4g_csharp_interface
	/// <summary>
	/// 初始化只能由tsf引擎调用
	/// 其他因为想初始化对象直接调用构造函数即可
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
	
	/// <summary>
	/// Layout: int32 iSilver, int32 iBindSilver, int64 llExp, int32 iItemCnt, and then iItemCnt
	/// packed items.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeInt32(iSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt64(llExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		// The count is written before it is checked, so when the checks below fail, destBuf
		// already holds the count.
		iRet = destBuf.writeInt32(iItemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

        
		if (10 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array must hold at least iItemCnt entries; with a count of 3, only entries 0, 1 and
		// 2 are packed and the rest are ignored.
		if (astItemInfo.Length < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		
		for (int i0 = 0; i0 < iItemCnt; ++i0)
		{
			iRet = astItemInfo[i0].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt64(ref llExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iItemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The count is checked before any item is read, so a negative value or one above 10 stops
		// unpacking.
		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

        
		if (10 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

        
        // The array is replaced only when it is too short, and then by exactly iItemCnt new
        // entries: a 2-entry array with a count of 5 becomes a new 5-entry array. A longer array
        // is kept, and its slots past the count are left as they were.
        if ( astItemInfo.Length < iItemCnt)
        {
            astItemInfo = new PWorldItemInfo[iItemCnt];
            for (int i = 0; i < iItemCnt; ++i)
            {
                astItemInfo[i] = new PWorldItemInfo();
            }

        }

		for (int i0 = 0; i0 < iItemCnt; ++i0)
		{
			iRet = astItemInfo[i0].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads a fixed layout in which all 10 item slots are always present, so the loaded iItemCnt
	/// is not checked and does not limit how many items are read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt64(ref llExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iItemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

        // This restores the 10-slot size if an earlier unpack replaced the array with a shorter
        // one.
        if (astItemInfo.Length < 10)
        {
            astItemInfo = new PWorldItemInfo[10];
            for (int i = 0; i < 10; ++i)
            {
                astItemInfo[i] = new PWorldItemInfo();
            }

        }

		for (int i = 0; i < 10; ++i )
		{
			iRet = astItemInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		
		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();


		return iRet;
	}

	/// <summary>
	/// Prints the scalar fields, then the count, then each item nested one indent level deeper.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", iSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}", iBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llExp]", "{0:d}", llExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The same 0 to 10 range as pack and unpack is enforced, so an out-of-range count stops
		// the output after the count line.
		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (10 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		
		for (int i0 = 0; i0 < iItemCnt; ++i0)
		{
                // Null slots are skipped without any output rather than failing the whole
                // visualization.
                if (null == astItemInfo[i0]) {
                    continue;
                }
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i0, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// A negative indent is passed to the item unchanged, while a non-negative indent goes
			// up by one level for the nested item.
			if (0 > indent)
			{
				iRet = astItemInfo[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astItemInfo[i0].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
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
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// This type defines no size information, so the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// and sizeInfo is not set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



	#endregion
}
}
