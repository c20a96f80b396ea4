/*
 * Serializes one award entry (an item ID, a count and three single-byte attributes) to and from a
 * byte buffer, and renders it as text. Each byte-array entry point validates the array, wraps it
 * in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to the overload that takes that
 * wrapper. A containing message calls the same wrapper overload to nest this entry. pack, unpack
 * and load all walk the five fields in one fixed order and stop at the first non-success code. Any
 * field that is added or reordered must therefore change all three and visualize together.
 */
namespace net
{
/// <summary>
/// CSExpWishAwardList holds up to three of these in astItemInfo. It packs, unpacks, loads and
/// visualizes them one after another through the wrapper overloads.
/// </summary>
public class CSExpWishAwardItem : IPackable, IUnpackable, tsf4g_csharp_interface //EXP_WISH_AWARD_ITEM
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iItemID;
	public int iItemCnt;
	public byte bColor;
	public byte bBindAttr;
	public byte bIsImportant;

	public CSExpWishAwardItem()
	{
	}

	/// <summary>
	/// Only reports success. No field is reset, so a reused instance keeps its previous values.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or zero-length array, or a size claiming more bytes than the array holds.
		// In those cases buffer and usedSize stay as passed in.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are overwritten only on success: the array comes from
			// destBuf.getBeginPtr and the count from destBuf.getUsedSize. A failed field write
			// leaves the caller's usedSize untouched.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Normalizes the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION.
		// With both constants at 1, a cutVer of 0 or 5 is packed as version 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Values go out in declaration order with nothing between them, so this sequence must stay
		// identical to the reads in unpack and load.
		iRet = destBuf.writeInt32( iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8( bColor);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8( bBindAttr);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8( bIsImportant);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
		// usedSize is set even when unpack fails, telling the caller how far reading got before
		// the error.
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

		// Fields are filled in place as they are read. A failure partway leaves the earlier fields
		// updated and the later ones holding their old values.
		iRet = srcBuf.readInt32( ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bColor);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bBindAttr);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bIsImportant);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
		// load differs from unpack only in calling disableEndian on the read buffer first; the
		// fields are read in the same order.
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

		iRet = srcBuf.readInt32( ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bColor);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bBindAttr);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bIsImportant);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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

		// Integers print in decimal. The three byte fields use the format 0x{0:x2}, so a bColor of
		// 10 shows as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "0x{0:x2}", bColor);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindAttr]", "0x{0:x2}", bBindAttr);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsImportant]", "0x{0:x2}", bIsImportant);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The
		// byte-array overload above can therefore only return this code or the buffer-parameter
		// error.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
