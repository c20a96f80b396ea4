/*
 * Carries a buy request made of a 64-bit consignment GID and a 32-bit buy count between this
 * object and Tdr byte buffers. pack writes the two fields into a TdrWriteBuf, and unpack and load
 * read them back from a TdrReadBuf in the same order. load also calls disableEndian on the buffer
 * before reading. Each byte[] overload checks the array, wraps it in a buffer object and hands off
 * to the matching buffer overload. visualize renders both fields as text, and getSizeInfo reports
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace net
{
/// <summary>
/// Sequential layout with Pack = 1 keeps the instance fields in declaration order with no padding
/// when the object is marshaled; the static version fields are not part of that layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public class CSReqBuyMoneyConsignment : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSReqBuyMoneyConsignment()
	{
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both at
	/// 1, a cutVer of 0 or of 5 is treated as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public UInt64 ullConsignmentGID;
	public int iBuyCnt;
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
			// A null or empty array, or a size larger than the array, is refused before any write
			// buffer is created, and buffer and usedSize are left as they were.
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		};

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
		_error = pack(ref dstBuf, cutVer);
		if (_error == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only after a successful write are buffer and usedSize replaced from the write
			// buffer; after any error from the inner pack the caller keeps its old values.
			buffer = dstBuf.getBeginPtr();
			usedSize =  dstBuf.getUsedSize();
		}
		return _error;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		// A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION, and only a value below
		// BASEVERSION fails with TDR_ERR_CUTVER_TOO_SMALL.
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

		// The GID is written before the count, and unpack and load read in this same order, so
		// reordering either side shifts every field after it. Writing stops at the first
		// non-success code, which is returned as is.
		_error = destBuf.writeUInt64(this.ullConsignmentGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = destBuf.writeInt32(this.iBuyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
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
		// usedSize is assigned even when the inner unpack fails, whereas pack leaves usedSize
		// untouched on error.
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

		_error = srcBuf.readUInt64(ref this.ullConsignmentGID);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readInt32(ref this.iBuyCnt);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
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
		// disableEndian runs before the version check and before the reads; it is the only step
		// that sets load apart from unpack, whose field reads are otherwise identical.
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

		_error = srcBuf.readUInt64(ref this.ullConsignmentGID);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
	 	}
		_error = srcBuf.readInt32(ref this.iBuyCnt);
	 	if (TdrError.ErrorType.TDR_NO_ERROR != _error)
	 	{
		 	return _error;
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
		// The text is copied out of destBuf even when the inner visualize returned an error, so
		// the caller gets whatever was rendered up to that point.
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

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentGID]", "{0:d}", ullConsignmentGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks only that the array is non-empty and that size fits in it, then returns whatever
		// the TdrReadBuf overload returns.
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
		// Reads nothing from srcBuf, leaves sizeInfo unchanged and returns
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
