/*
 * Serializes one page of money consignment entries: a page count, a page number, a list count and
 * up to five ClientConsignmentMoneyInfo entries. pack and unpack handle the three header bytes and
 * then exactly bListSize entries, passing the same cutVer to each entry's own pack or unpack. load
 * calls disableEndian, reads the header and then loads all five entries whatever bListSize says.
 * visualize prints the header and then the first bListSize non-null entries with nested
 * indentation. The byte[] overloads validate the array and wrap it in a Tdr buffer object before
 * delegating.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace net
{
/// <summary>
/// The packed sequential layout only matters when the object is marshaled; the entries behind
/// astList are a referenced array and are serialized one by one by the methods below.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public class CSRspFilterMoneyConsignment : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSRspFilterMoneyConsignment()
	{
		// The constructor fills all five slots with fresh entries, so the loops below find no null
		// slot as long as astList is not replaced.
		astList = new ClientConsignmentMoneyInfo[5];
		for(int i = 0; i < 5; ++i)
		{
			astList[i] = new ClientConsignmentMoneyInfo();
		}
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bTotalPage;
	public byte bPageNO;
	/// <summary>
	/// bListSize counts the used entries in astList. pack and unpack refuse values above 5 and
	/// write or read only the first bListSize entries.
	/// </summary>
	public byte bListSize;
	/// <summary>
	/// The default array has five entries; unpack replaces it with an array of exactly bListSize
	/// entries when the current one is too short.
	/// </summary>
	public ClientConsignmentMoneyInfo[] astList;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		return _error;
	}
	/// <summary>
	/// pack into buffer
	/// </summary>
	/// <param name="buffer"> [out] </param>
	/// <param name="size"> [in] expected buf size </param>
	/// <param name="usedSize"> [out] write actual used buf size</param>
	/// <param name="cutVer"> cut version</param>
	/// <returns>error code</returns>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		//param's validity check
		if (buffer == null
			|| buffer.GetLength(0) == 0
			|| size > buffer.GetLength(0))
		{
			// A null or empty array, or a size beyond its length, fails before a TdrWriteBuf is
			// created.
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		};

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
		_error = pack(ref dstBuf, cutVer);
		if (_error == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success; if any header byte or entry fails, the
			// caller keeps its old values.
			buffer = dstBuf.getBeginPtr();
			usedSize =  dstBuf.getUsedSize();
		}
		return _error;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one below BASEVERSION is
		// refused; the resulting cutVer is the one passed to every entry.
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		//check the param
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		else if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The three header bytes go out before the count is checked, so when bListSize is out of
		// range they are already in destBuf even though the call fails.
		_error = destBuf.writeUInt8(this.bTotalPage);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = destBuf.writeUInt8(this.bPageNO);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = destBuf.writeUInt8(this.bListSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		// bListSize over 5 gives TDR_ERR_REFER_SURPASS_COUNT. An astList shorter than bListSize,
		// which can only happen if the caller replaced the array, gives
		// TDR_ERR_VAR_ARRAY_CONFLICT. With bListSize 3 and the default array, entries 0 to 2 are
		// packed and entries 3 and 4 are not written.
		if (5 < this.bListSize)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (this.astList.Length < this.bListSize)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for(int i = 0; i < this.bListSize; ++i)
		{
			// Each entry writes itself into the same destBuf, and the first failing entry ends the
			// pack with its code.
			_error = astList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}
		return _error;
	}

	// unpack from buffer
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		//param's validity check
		if (buffer == null
			|| buffer.GetLength(0) == 0
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		_error = unpack(ref srcBuf, cutVer);
		// usedSize is set even when the inner unpack fails partway through the entries.
		usedSize = srcBuf.getUsedSize();

		return _error;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		else if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_error = srcBuf.readUInt8(ref this.bTotalPage);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readUInt8(ref this.bPageNO);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readUInt8(ref this.bListSize);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		// A count above 5 read from the stream is refused before any entry is read, so the array
		// is never sized from an out-of-range value.
		if (5 < this.bListSize)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// An array too short for the count is replaced with exactly bListSize fresh entries: a
		// caller-supplied array of 2 with a count of 4 becomes a new array of 4. A longer array is
		// reused, and its entries past bListSize keep their earlier contents.
		if (this.astList.Length < this.bListSize)
		{
			this.astList = new ClientConsignmentMoneyInfo[this.bListSize];
			for(int i = 0; i < this.bListSize; ++i)
			{
				this.astList[i] = new ClientConsignmentMoneyInfo();
			}
		}
		for(int i = 0; i < this.bListSize; ++i)
		{
			// Entries are filled in place and in stream order, stopping at the first entry that
			// fails.
			_error = astList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}

		return _error;
	}

	/// <summary>
	/// 从缓冲区载入内存（变长无需字节序转换）
	/// </summary>
	/// <param name="buffer">缓冲区</param>
	/// <param name="size">缓冲区长度</param>
	/// <param name="usedSize">已使用的缓冲区长度</param>
	/// <param name="cutVer">需要处理最小版本号</param>
	/// <returns>线缆错误码 TdrError::ErrorType::TDR_NO_ERROR：成功</returns>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		//param's validity check
		if (buffer == null
			|| buffer.GetLength(0) == 0
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		_error = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return _error;
	}

	/// <summary>
	/// 从二进制流导入主机序（变长无需字节序转换）
	/// </summary>
	/// <param name="srcBuf">二进制流</param>
	/// <param name="cutVer">需要处理最小版本号</param>
	/// <returns>线缆错误码 TdrError::ErrorType::TDR_NO_ERROR：成功</returns>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		// disableEndian is set on srcBuf before anything is read, and the same srcBuf is then
		// passed to each entry's load.
		srcBuf.disableEndian();
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		else if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_error = srcBuf.readUInt8(ref this.bTotalPage);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readUInt8(ref this.bPageNO);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readUInt8(ref this.bListSize);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		// Unlike unpack, load makes sure five slots exist and then loads all five, so the stream
		// must hold five entries even when bListSize is smaller; with bListSize 2, entries 2 to 4
		// are still consumed. bListSize is not range-checked on this path.
		if (this.astList.Length < 5)
		{
			this.astList = new ClientConsignmentMoneyInfo[5];
			for(int i = 0; i < 5; ++i)
			{
				this.astList[i] = new ClientConsignmentMoneyInfo();
			}
		}
		for(int i = 0; i < 5; ++i)
		{
			_error = astList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}

		return _error;
	}


	/// <summary>
	/// 用于调试信息输出
	/// </summary>
	/// <param name="buffer">输出的调试信息缓冲区</param>
	/// <param name="indent">输出时缩进量</param>
	/// <returns>TSS线缆层错误码 TdrError::ErrorType::TDR_NO_ERROR：成功</returns>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
		// The text is returned even when the inner visualize stops with an error.
		buffer = destBuf.getVisualBuf();
		return _error;
	}

	/// <summary>
	/// 用于调试信息输出
	/// </summary>
	/// <param name="destBuf">输出的调试信息缓冲区</param>
	/// <param name="indent">输出时缩进量</param>
	/// <param name="separator">分隔符</param>
	/// <returns>TSS线缆层错误码 TdrError::ErrorType::TDR_NO_ERROR：成功</returns>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalPage]", "{0:d}", bTotalPage);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListSize]", "{0:d}", bListSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		// The same limit of 5 as in pack and unpack applies here, but only after the three header
		// fields have been printed.
		if (5 < this.bListSize)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i = 0; i < this.bListSize; ++i)
		{
			// Null slots are skipped without output rather than ending the loop.
			if (null == astList[i])
			{
				continue;
			}
			// Prints an [astList] label carrying index i before the entry's own fields.
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// A negative indent is passed to the entries unchanged, while zero or more grows by
			// one level: indent 0 renders entries at 1, and indent -1 keeps them at -1.
			if (0 > indent)
			{
				_error = astList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = astList[i].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks emptiness and size against the array length only, then returns the result of the
		// TdrReadBuf overload.
		if (buffer.GetLength(0) == 0
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
