/*
 * Serializes a list of up to three award entries: a 32-bit count followed by CSExpWishAwardItem
 * records. Each record is handled by the item's own wrapper overloads, so all of them share one
 * TdrWriteBuf or TdrReadBuf and one position. pack and unpack are compact and carry only the first
 * iItemCnt entries, while load always reads three entries whatever the count says. For pack and
 * visualize to succeed, the count must stay between 0 and 3, and pack also needs it not to exceed
 * the array length.
 */
namespace net
{
public class CSExpWishAwardList : IPackable, IUnpackable, tsf4g_csharp_interface //EXP_WISH_AWARD_LIST
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iItemCnt;
	public CSExpWishAwardItem[] astItemInfo;

	public CSExpWishAwardList()
	{
		// Three item objects are created up front, so callers can fill astItemInfo[0] to [2]
		// directly and the loops have objects to work on without the caller allocating them.
		astItemInfo = new CSExpWishAwardItem[3];

		for (int i = 0; i < 3; ++i)
		{
			astItemInfo[i] = new CSExpWishAwardItem();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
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

		// The count is written before it is checked. If the checks below fail, the count is
		// already in destBuf, and the byte-array pack wrapper then leaves buffer and usedSize as
		// passed in.
		iRet = destBuf.writeInt32( iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Valid counts are 0 to 3: a count of -1 gives TDR_ERR_MINUS_REFER_VALUE and 4 gives
		// TDR_ERR_REFER_SURPASS_COUNT.
		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// astItemInfo may have been replaced with a shorter array. With a count of 2 and a
		// one-element array, pack returns TDR_ERR_VAR_ARRAY_CONFLICT here instead of indexing past
		// the end.
		if (astItemInfo.Length < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for (int i = 0; i < iItemCnt; ++i)
		{
			// The normalized cutVer is passed down, so the items are packed at the same version as
			// the list.
			iRet = astItemInfo[i].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

    // 在cutver版本下报文总长
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32( ref iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is only ever grown, never shrunk, and with the default three slots no new
		// array is made. Slots beyond iItemCnt keep whatever they held before: after reading a
		// count of 1, slots 1 and 2 still hold earlier values.
		if (astItemInfo.Length < iItemCnt)
		{
			astItemInfo = new CSExpWishAwardItem[iItemCnt];

			for (int i = 0; i < iItemCnt; ++i)
			{
				astItemInfo[i] = new CSExpWishAwardItem();
			}
		}
		// Each item continues from the shared read position, so item i starts right after the
		// bytes of item i-1.
		for (int i = 0; i < iItemCnt; ++i)
		{
			iRet = astItemInfo[i].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

    // 以非紧凑方式按输入缓冲内容载入，在cutver版本下报文总长
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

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

		iRet = srcBuf.readInt32( ref iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// load ignores iItemCnt for layout and always reads exactly three entries. The input must
		// therefore contain all three even when the count is smaller, and a count outside 0 to 3
		// is not rejected here.
		if (astItemInfo.Length < 3)
		{
			astItemInfo = new CSExpWishAwardItem[3];

			for (int i = 0; i < 3; ++i)
			{
				astItemInfo[i] = new CSExpWishAwardItem();
			}
		}
		for (int i = 0; i < 3; ++i)
		{
			// Each item's load calls disableEndian again on the same buffer before its own reads.
			iRet = astItemInfo[i].load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

    // 获取一个可视化版本的信息，缓冲区不要求以'\0'结尾
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The range check comes after the count has been printed, so an out-of-range count still
		// appears in the text before the error is returned.
		if (0 > iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < iItemCnt; ++i)
		{
			if (null != astItemInfo[i])
			{
				// Prints a header for entry i before its fields; a null slot is skipped without a
				// header.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged. Zero or more is increased by one,
				// so each entry's fields nest one level under the list.
				if (0 > indent)
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent,  separator);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
				else
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent+1,  separator);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
			}
		}


		return iRet;
	}


	/**获取sizeinfo值*/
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

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
		// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
