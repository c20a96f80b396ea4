/*
 * Holds one item record (item number, item count and a one-byte bind attribute) and converts it to
 * and from a byte stream and text. TjbdExchangeInfo calls pack, unpack, load and visualize on each
 * list entry with a shared reader or writer, so records sit back to back in one stream. The three
 * fields always travel in declaration order, with no count or tag, so the reader must already know
 * that a record comes next. The byte[] overloads wrap a caller's array and defer to the buffer
 * overloads.
 */
namespace net
{
public class TjbdItemConf : IPackable, IUnpackable ,tsf4g_csharp_interface
{
	/// <summary>
	/// Both constants are 1, so any cutVer, including the one passed down from TjbdExchangeInfo,
	/// settles at version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The first of the record's two signed 32-bit values.
	/// </summary>
	public int iItemNo;

	public int iItemNum;

	/// <summary>
	/// An unsigned byte that closes each record in the stream.
	/// </summary>
	public byte bBindAttr;

	public TjbdItemConf()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than its length, before any writer is
		// created.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _ret = this.pack(ref _destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
		{
			// Copied back to the caller only on success, so usedSize keeps its old value after an
			// error.
			buffer = _destBuf.getBeginPtr();
			usedSize = _destBuf.getUsedSize();
		}

		return _ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. For example, 4
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write returns at once on error, leaving the earlier fields already in destBuf and
		// the later ones unwritten.
		_ret = destBuf.writeInt32(this.iItemNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = destBuf.writeInt32(this.iItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = destBuf.writeUInt8(this.bBindAttr);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.unpack(ref _srcBuf, cutVer);

		// Assigned even after a failure, so it reports how many bytes were read before decoding
		// stopped.
		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are assigned as they are read. A failure on iItemNum leaves iItemNo holding the
		// new value and bBindAttr the old one.
		_ret = srcBuf.readInt32(ref this.iItemNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readInt32(ref this.iItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readUInt8(ref this.bBindAttr);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.load(ref _srcBuf, cutVer);

		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// When the record is loaded as part of TjbdExchangeInfo.load, this runs once per record on
		// the shared reader.
		srcBuf.disableEndian();
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// load reads the same three fields in the same order as unpack, so both share one record
		// layout.
		_ret = srcBuf.readInt32(ref this.iItemNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readInt32(ref this.iItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readUInt8(ref this.bBindAttr);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		    TdrVisualBuf _visualBuf = new TdrVisualBuf();

        	TdrError.ErrorType _ret = this.visualize(ref _visualBuf, indent, separator);

		buffer = _visualBuf.getVisualBuf();

		return _ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// The two item counts print in decimal under their field labels.
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNo]", "{0:d}", this.iItemNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNum]", "{0:d}", this.iItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// bBindAttr prints as two hex digits, for example 1 as 0x01 and 255 as 0xff.
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindAttr]", "0x{0:x2}", this.bBindAttr);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never writes sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
